// Replacement of outside code: the part of the IL2CPP interop runtime's API that src/ calls, written
// from those calls. Where the interop runtime calls into the game's native runtime, this one calls
// the host stand-in (StandIn.Host) in the same process.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;
using StandIn;

namespace Il2CppInterop.Common.Attributes
{
    /// <summary>The native name of a class whose name is no C# identifier.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ObfuscatedNameAttribute : Attribute
    {
        public ObfuscatedNameAttribute(string obfuscatedName) => ObfuscatedName = obfuscatedName;

        public string ObfuscatedName { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    /// <summary>A managed proxy over a native object.</summary>
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) => Pointer = pointer;

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    /// <summary>A proxy over a native array: its length and its elements, read in place.</summary>
    public class Il2CppArrayBase<T> : Il2CppObjectBase
    {
        public Il2CppArrayBase(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe int Length => (int)*(long*)(Pointer + 3 * IntPtr.Size);

        public T this[int index] => (uint)index < (uint)Length
            ? IL2CPP.PointerToValueGeneric<T>(ElementAddress(index), true, false)
            : throw new IndexOutOfRangeException();

        /// <summary>The elements follow the header, a bounds pointer and the length.</summary>
        protected IntPtr ElementAddress(int index) =>
            Pointer + 4 * IntPtr.Size + index * (typeof(T).IsValueType ? Unsafe.SizeOf<T>() : IntPtr.Size);

        public static Il2CppArrayBase<T> WrapNativeGenericArrayPointer(IntPtr pointer) => pointer == IntPtr.Zero ? null : new Il2CppArrayBase<T>(pointer);
    }

    public class Il2CppReferenceArray<T> : Il2CppArrayBase<T> where T : Il2CppObjectBase
    {
        public unsafe Il2CppReferenceArray(T[] array)
            : base(IL2CPP.il2cpp_array_new(Il2CppClassPointerStore<T>.NativeClassPtr, (ulong)array.Length))
        {
            for (int i = 0; i < array.Length; i++)
                *(IntPtr*)ElementAddress(i) = IL2CPP.Il2CppObjectBaseToPtr(array[i]);
        }
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>
    /// The native class of T. A proxy type's static constructor stores it; int, bool, float, string
    /// and the like hold the stand-in's own mscorlib classes.
    /// </summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            if (typeof(T).IsPrimitive || typeof(T) == typeof(string))
                NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", typeof(T).Name);
            else
                RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    /// <summary>A native exception, thrown on the managed side with the native message.</summary>
    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(new Il2CppSystem.Object(exception).ToString())
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }

    public static unsafe class IL2CPP
    {
        static NativeClass Class(IntPtr klass) => Handled.From<NativeClass>(klass);

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            Host.Find(assemblyName, namespaze, className)?.Handle ?? IntPtr.Zero;

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName)
        {
            NativeClass outer = Class(enclosingType);
            return (outer.Definition ?? outer).Nested.Find(k => k.Name == nestedTypeName)?.Handle ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => Host.FieldOf(Class(clazz), fieldName)?.Handle ?? IntPtr.Zero;

        /// <summary>Zero for a token that the class does not hold.</summary>
        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => Host.Token(Class(clazz), token)?.Handle ?? IntPtr.Zero;

        public static IntPtr il2cpp_class_get_type(IntPtr klass) => Class(klass).TypeHandle;

        public static IntPtr il2cpp_class_from_type(IntPtr type) => *(IntPtr*)type;

        public static void il2cpp_runtime_class_init(IntPtr klass) => Host.Init(Class(klass));

        public static IntPtr il2cpp_object_new(IntPtr klass) => Host.New(Class(klass));

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => Host.Unbox(obj);

        public static IntPtr il2cpp_array_new(IntPtr elementTypeInfo, ulong length) => Host.NewArray(Class(elementTypeInfo), (int)length);

        /// <summary>
        /// Runs the method; an exception that its body throws comes back as a native exception in
        /// exc. Method zero fails the same way.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc)
        {
            exc = IntPtr.Zero;
            try
            {
                NativeMethod target = Handled.From<NativeMethod>(method) ?? throw new MissingMethodException("No native method at this pointer.");
                return target.Invoke(obj, (IntPtr*)param);
            }
            catch (Exception e)
            {
                exc = Host.NewException(e.Message);
                return IntPtr.Zero;
            }
        }

        /// <summary>The override of method in obj's class, or its implementation of the interface method.</summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) =>
            Host.Virtual(Host.ClassOf(obj), Handled.From<NativeMethod>(method).Name).Handle;

        public static uint il2cpp_field_get_offset(IntPtr field) => (uint)Handled.From<NativeField>(field).Offset;

        public static void il2cpp_field_static_get_value(IntPtr field, void* value)
        {
            NativeField f = Handled.From<NativeField>(field);
            Buffer.MemoryCopy((void*)f.Address(IntPtr.Zero), value, f.Type.SlotSize, f.Type.SlotSize);
        }

        /// <summary>A value type's value is copied from value; a reference is value itself.</summary>
        public static void il2cpp_field_static_set_value(IntPtr field, void* value)
        {
            NativeField f = Handled.From<NativeField>(field);
            if (f.Type.IsValueType)
                Buffer.MemoryCopy(value, (void*)f.Address(IntPtr.Zero), f.Type.ValueSize, f.Type.ValueSize);
            else
                *(IntPtr*)f.Address(IntPtr.Zero) = (IntPtr)value;
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value) => *(IntPtr*)targetAddress = value;

        /// <summary>A MethodInfo for the method; refclass may be zero.</summary>
        public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass) => Mscorlib.NewMethodInfo(method);

        public static IntPtr il2cpp_method_get_from_reflection(IntPtr method) => Host.F<IntPtr>(method, "_method");

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
            obj != null && obj.Pointer != IntPtr.Zero ? obj.Pointer : throw new NullReferenceException("The proxy holds no native object.");

        public static IntPtr ManagedStringToIl2Cpp(string str) => Host.NewString(str);

        public static string Il2CppStringToManaged(IntPtr il2CppString) => Host.ReadString(il2CppString);

        /// <summary>
        /// A native value as T: (field address, true, false) reads a field in place; (invoke result,
        /// false, true) reads a returned object, unboxing a value type. Zero gives default, a native
        /// string a managed one, any other object a new proxy over its pointer.
        /// </summary>
        public static T PointerToValueGeneric<T>(IntPtr objectPointer, bool isFieldPointer, bool valueTypeWouldBeBoxed)
        {
            if (isFieldPointer && !typeof(T).IsValueType)
                objectPointer = *(IntPtr*)objectPointer;
            if (objectPointer == IntPtr.Zero)
                return default;
            if (typeof(T).IsValueType)
                return Unsafe.Read<T>((void*)(valueTypeWouldBeBoxed ? il2cpp_object_unbox(objectPointer) : objectPointer));
            if (typeof(T) == typeof(string))
                return (T)(object)Il2CppStringToManaged(objectPointer);
            return (T)Activator.CreateInstance(typeof(T), objectPointer);
        }
    }

    /// <summary>What the proxies below use to reach a native method by name, as the interop's own proxies do by pointer.</summary>
    internal static unsafe class Native
    {
        /// <summary>The method of that name in obj's class or its parents, run on obj.</summary>
        internal static IntPtr Call(IntPtr obj, string name, params IntPtr[] args) => Invoke(Host.Virtual(Host.ClassOf(obj), name), obj, args);

        internal static IntPtr CallStatic(IntPtr klass, string name, params IntPtr[] args) => Invoke(Host.Virtual(Handled.From<NativeClass>(klass), name), IntPtr.Zero, args);

        static IntPtr Invoke(NativeMethod method, IntPtr obj, IntPtr[] args)
        {
            fixed (IntPtr* slots = args)
            {
                IntPtr result = IL2CPP.il2cpp_runtime_invoke(method.Handle, obj, (void**)slots, out IntPtr exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                return result;
            }
        }

        /// <summary>A native delegate of the closed class klass whose Invoke runs invoke.</summary>
        internal static IntPtr Delegate(IntPtr klass, VoidBody invoke) => Mscorlib.NewDelegate(Handled.From<NativeClass>(klass), IntPtr.Zero,
            new NativeMethod { Name = "Invoke", Body = (m, self, args) => { invoke(m, self, args); return IntPtr.Zero; } });

        /// <summary>The closed native class of a generic definition over the native classes of the arguments.</summary>
        internal static IntPtr Close(string assembly, string ns, string name, params IntPtr[] arguments) =>
            Host.Close(Host.Find(assembly, ns, name), Array.ConvertAll(arguments, Handled.From<NativeClass>)).Handle;
    }
}
