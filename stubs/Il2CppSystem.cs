// Replacement of outside code: the Il2CppSystem proxy types that src/ names, over the stand-in's
// mscorlib classes. They hold the members src/ calls, and the few that the game's part needs to
// hand in what the game would hand in or to read a result back.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        static Object()
        {
            Il2CppClassPointerStore<Object>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Object");
        }

        public Object(IntPtr pointer) : base(pointer)
        {
        }

        public override string ToString() => IL2CPP.Il2CppStringToManaged(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "ToString"));

        public virtual unsafe bool Equals(Object other) =>
            *(bool*)IL2CPP.il2cpp_object_unbox(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "Equals", IL2CPP.Il2CppObjectBaseToPtr(other)));
    }

    public class Attribute : Object
    {
        public Attribute(IntPtr pointer) : base(pointer)
        {
        }
    }

    public struct RuntimeTypeHandle
    {
        public IntPtr value;
    }

    public class Type : Object
    {
        static Type()
        {
            Il2CppClassPointerStore<Type>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Type");
        }

        public Type(IntPtr pointer) : base(pointer)
        {
        }

        public static unsafe Type internal_from_handle(IntPtr handle) =>
            new(Native.CallStatic(Il2CppClassPointerStore<Type>.NativeClassPtr, "internal_from_handle", (IntPtr)(&handle)));

        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments) =>
            new(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "MakeGenericType", IL2CPP.Il2CppObjectBaseToPtr(typeArguments)));

        public unsafe RuntimeTypeHandle TypeHandle =>
            *(RuntimeTypeHandle*)IL2CPP.il2cpp_object_unbox(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "get_TypeHandle"));

        public Reflection.Assembly Assembly => new(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "get_Assembly"));
    }

    public class Action<T> : Object
    {
        public Action(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>A native delegate whose Invoke runs the managed one.</summary>
        public static unsafe implicit operator Action<T>(System.Action<T> action) =>
            new(Native.Delegate(Native.Close("mscorlib.dll", "System", "Action`1", Il2CppClassPointerStore<T>.NativeClassPtr),
                (m, self, args) => action(IL2CPP.PointerToValueGeneric<T>(args[0], false, false))));
    }

    public class Func<T, TResult> : Object
    {
        public Func(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Func<T1, T2, TResult> : Object
    {
        public Func(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Reflection
{
    public class Assembly : Object
    {
        public Assembly(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class MethodInfo : Object
    {
        public MethodInfo(IntPtr pointer) : base(pointer)
        {
        }

        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments) =>
            new(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "MakeGenericMethod", IL2CPP.Il2CppObjectBaseToPtr(typeArguments)));
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class IEnumerable<T> : Object
    {
        public IEnumerable(IntPtr pointer) : base(pointer)
        {
        }

        public IEnumerator<T> GetEnumerator() => new(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "GetEnumerator"));
    }

    public class IEnumerator<T> : Object
    {
        public IEnumerator(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe bool MoveNext() => *(bool*)IL2CPP.il2cpp_object_unbox(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "MoveNext"));

        public T Current => IL2CPP.PointerToValueGeneric<T>(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "get_Current"), false, true);
    }

    public class ICollection<T> : Object
    {
        public ICollection(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class IComparer<T> : Object
    {
        public IComparer(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class List<T> : Object
    {
        static List()
        {
            Il2CppClassPointerStore<List<T>>.NativeClassPtr = Native.Close("mscorlib.dll", "System.Collections.Generic", "List`1", Il2CppClassPointerStore<T>.NativeClassPtr);
        }

        public List(IntPtr pointer) : base(pointer)
        {
        }

        public List() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<List<T>>.NativeClassPtr))
        {
            Native.Call(Pointer, ".ctor");
        }

        public unsafe int Count => *(int*)IL2CPP.il2cpp_object_unbox(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "get_Count"));

        /// <summary>
        /// This stub's indexer only reads, through get_Item. The List&lt;T&gt; proxy that
        /// Il2CppInterop generates also has a setter, which calls set_Item.
        /// </summary>
        public unsafe T this[int index] =>
            IL2CPP.PointerToValueGeneric<T>(Native.Call(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), "get_Item", (IntPtr)(&index)), false, true);
    }

    public class Comparer<T> : Object
    {
        static Comparer()
        {
            Il2CppClassPointerStore<Comparer<T>>.NativeClassPtr = Native.Close("mscorlib.dll", "System.Collections.Generic", "Comparer`1", Il2CppClassPointerStore<T>.NativeClassPtr);
        }

        public Comparer(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>The native comparer of T in its default order.</summary>
        public static Comparer<T> Default => new(Native.CallStatic(Il2CppClassPointerStore<Comparer<T>>.NativeClassPtr, "get_Default"));
    }
}
