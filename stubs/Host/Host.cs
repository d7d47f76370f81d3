// Host stand-in: a plain in-process IL2CPP runtime in place of the game's, which is not on these
// machines. It holds the native classes of ApexShared.dll and SoldeVan.dll and the few mscorlib and
// UnityEngine classes they touch, by (assembly file name, namespace, name). Objects live in
// unmanaged memory: a 16-byte header naming the class, then the instance fields. Statics live in
// one block per class. Method bodies are plain C#. Nothing is ever freed: there is no collector.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace StandIn;

/// <summary>
/// A method body. A value-type argument slot holds a pointer to the value, any other slot the
/// object; a value-type result is returned boxed, a void one as zero.
/// </summary>
internal unsafe delegate IntPtr Body(NativeMethod method, IntPtr self, IntPtr* args);

internal unsafe delegate void VoidBody(NativeMethod method, IntPtr self, IntPtr* args);

internal abstract class Handled
{
    /// <summary>The pointer the interop functions hand around for this class, field or method.</summary>
    public readonly IntPtr Handle;

    protected Handled() => Handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));

    public static T From<T>(IntPtr handle) where T : Handled => handle == IntPtr.Zero ? null : (T)GCHandle.FromIntPtr(handle).Target;
}

internal sealed class NativeAssembly : Handled
{
    public string Name;
    public readonly List<NativeClass> Classes = new();
    /// <summary>The attribute classes that the assembly carries.</summary>
    public readonly List<NativeClass> Attributes = new();
    public IntPtr Object;
}

internal sealed unsafe class NativeField : Handled
{
    public string Name;
    public NativeClass Owner;
    /// <summary>A class, or the index of the owner's generic argument that gives the class.</summary>
    public object Spec;
    public bool IsStatic;
    public NativeClass Type;
    public int Offset;

    /// <summary>The address of the field in obj, or in the owner's statics.</summary>
    public IntPtr Address(IntPtr obj) => (IsStatic ? Host.Init(Owner).Statics : obj) + Offset;
}

internal sealed unsafe class NativeMethod : Handled
{
    public string Name;
    public int Token;
    public NativeClass Owner;
    public Body Body;
    /// <summary>The arguments of a closed generic method.</summary>
    public NativeClass[] Arguments = Array.Empty<NativeClass>();
    readonly Dictionary<string, NativeMethod> closed = new();

    public IntPtr Invoke(IntPtr self, IntPtr* args) =>
        (Body ?? throw new MissingMethodException($"{Owner}.{Name} has no body here"))(this, self, args);

    public NativeMethod Close(NativeClass[] arguments)
    {
        string key = NativeClass.Key(arguments);
        if (!closed.TryGetValue(key, out NativeMethod method))
            closed[key] = method = new NativeMethod { Name = Name, Token = Token, Owner = Owner, Body = Body, Arguments = arguments };
        return method;
    }
}

internal sealed unsafe class NativeClass : Handled
{
    public string Assembly, Namespace, Name;
    public NativeClass Parent, DeclaringType, Definition, Element;
    public NativeClass[] Arguments = Array.Empty<NativeClass>();
    public int Arity;
    /// <summary>Above zero for a value type: the size of its value.</summary>
    public int ValueSize;
    public readonly List<NativeField> Fields = new();
    public readonly List<NativeMethod> Methods = new();
    public readonly List<NativeClass> Nested = new();
    /// <summary>The static initialiser, run once per class (per closed class of a generic one).</summary>
    public Action<NativeClass> Initialiser;
    /// <summary>Il2CppType: a block that holds the class pointer.</summary>
    public readonly IntPtr TypeHandle;
    public IntPtr Statics, TypeObject;
    public int Size;
    public bool LaidOut, Initialised;
    public NativeClass ArrayClass;
    public readonly Dictionary<string, NativeClass> Closed = new();

    public NativeClass()
    {
        TypeHandle = (IntPtr)NativeMemory.Alloc((nuint)IntPtr.Size);
        *(IntPtr*)TypeHandle = Handle;
    }

    public bool IsValueType => ValueSize > 0;

    /// <summary>The bytes that a field or array element of this class takes.</summary>
    public int SlotSize => IsValueType ? ValueSize : IntPtr.Size;

    public NativeClass Field(string name, object spec) => Add(name, spec, false);

    public NativeClass Static(string name, object spec) => Add(name, spec, true);

    NativeClass Add(string name, object spec, bool isStatic)
    {
        Fields.Add(new NativeField { Name = name, Owner = this, Spec = spec, IsStatic = isStatic });
        return this;
    }

    public NativeClass Method(int token, string name, Body body)
    {
        Methods.Add(new NativeMethod { Name = name, Token = token, Owner = this, Body = body });
        return this;
    }

    public NativeClass VoidMethod(int token, string name, VoidBody body) => Method(token, name, (m, self, a) =>
    {
        body(m, self, a);
        return IntPtr.Zero;
    });

    public bool Is(NativeClass other) => this == other || Parent != null && Parent.Is(other);

    /// <summary>Places the fields: instance ones after the parent's, statics in their own block.</summary>
    public NativeClass Layout()
    {
        if (LaidOut)
            return this;
        LaidOut = true;
        int size = IsValueType ? Host.HeaderSize + ValueSize : Parent?.Layout().Size ?? Host.HeaderSize, statics = 0;
        foreach (NativeField field in Fields)
        {
            field.Type = field.Spec as NativeClass ?? Arguments[(int)field.Spec];
            int slot = (field.Type.SlotSize + 7) & ~7;
            if (field.IsStatic)
                (field.Offset, statics) = (statics, statics + slot);
            else
                (field.Offset, size) = (size, size + slot);
        }
        Size = size;
        Statics = (IntPtr)NativeMemory.AllocZeroed((nuint)Math.Max(statics, 1));
        return this;
    }

    public string FullName =>
        (DeclaringType != null ? DeclaringType.FullName + "+" : Namespace.Length > 0 ? Namespace + "." : "") + Name +
        (Arguments.Length > 0 ? "[" + string.Join(",", Arguments.Select(a => a.FullName)) + "]" : "");

    public override string ToString() => FullName;

    /// <summary>What tells one closed generic from another: its arguments.</summary>
    public static string Key(NativeClass[] arguments) => string.Join(",", arguments.Select(a => a.Handle));
}

internal static unsafe class Host
{
    public const int HeaderSize = 16;
    /// <summary>An array: the header, a bounds pointer, the length, then the elements.</summary>
    public const int ArrayHeaderSize = 32;

    public static readonly List<NativeAssembly> Assemblies = new();
    static readonly Dictionary<(string, string, string), NativeClass> classes = new();

    static Host()
    {
        Mscorlib.Define();
        UnityEngineNative.Define();
        ApexShared.Define();
        SoldeVan.Define();
    }

    public static NativeClass Class(string assembly, string ns, string name, NativeClass parent, int arity = 0, int valueSize = 0)
    {
        NativeAssembly owner = Assemblies.FirstOrDefault(a => a.Name == assembly);
        if (owner == null)
            Assemblies.Add(owner = new NativeAssembly { Name = assembly });
        var k = new NativeClass { Assembly = assembly, Namespace = ns, Name = name, Parent = parent, Arity = arity, ValueSize = valueSize };
        owner.Classes.Add(k);
        classes[(assembly, ns, name)] = k;
        return k;
    }

    /// <summary>A nested class; it takes the generic parameters of the class around it.</summary>
    public static NativeClass Nested(NativeClass outer, string name, NativeClass parent)
    {
        var k = new NativeClass { Assembly = outer.Assembly, Namespace = "", Name = name, Parent = parent, Arity = outer.Arity, DeclaringType = outer };
        outer.Nested.Add(k);
        Assemblies.First(a => a.Name == outer.Assembly).Classes.Add(k);
        return k;
    }

    public static NativeClass Find(string assembly, string ns, string name) => classes.GetValueOrDefault((assembly, ns, name));

    /// <summary>One closed class per argument list, with its own statics.</summary>
    public static NativeClass Close(NativeClass definition, params NativeClass[] arguments)
    {
        string key = NativeClass.Key(arguments);
        if (definition.Closed.TryGetValue(key, out NativeClass k))
            return k;
        definition.Closed[key] = k = new NativeClass
        {
            Assembly = definition.Assembly, Namespace = definition.Namespace, Name = definition.Name,
            DeclaringType = definition.DeclaringType, Definition = definition, Arguments = arguments,
            Parent = definition.Parent?.Arity > 0 ? Close(definition.Parent, arguments) : definition.Parent,
            Initialiser = definition.Initialiser, ValueSize = definition.ValueSize,
        };
        foreach (NativeField f in definition.Fields)
            k.Fields.Add(new NativeField { Name = f.Name, Owner = k, Spec = f.Spec, IsStatic = f.IsStatic });
        foreach (NativeMethod m in definition.Methods)
            k.Methods.Add(new NativeMethod { Name = m.Name, Token = m.Token, Owner = k, Body = m.Body });
        return k;
    }

    public static NativeClass Init(NativeClass k)
    {
        k.Layout();
        if (!k.Initialised)
        {
            k.Initialised = true;
            k.Initialiser?.Invoke(k);
        }
        return k;
    }

    public static NativeClass ClassOf(IntPtr obj) => Handled.From<NativeClass>(*(IntPtr*)obj);

    public static NativeField FieldOf(NativeClass k, string name)
    {
        for (; k != null; k = k.Parent)
        {
            NativeField field = k.Layout().Fields.FirstOrDefault(f => f.Name == name);
            if (field != null)
                return field;
        }
        return null;
    }

    public static NativeMethod Token(NativeClass k, int token) => k.Methods.FirstOrDefault(m => m.Token == token);

    /// <summary>The nearest method of that name with a body, from k up its parents.</summary>
    public static NativeMethod Virtual(NativeClass k, string name)
    {
        for (NativeClass c = k; c != null; c = c.Parent)
            if (c.Methods.FirstOrDefault(m => m.Name == name && m.Body != null) is { } method)
                return method;
        throw new MissingMethodException($"{k} has no method {name}");
    }

    public static IntPtr New(NativeClass k)
    {
        IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)k.Layout().Size);
        *(IntPtr*)obj = k.Handle;
        return obj;
    }

    public static IntPtr Unbox(IntPtr obj) => obj + HeaderSize;

    public static IntPtr Box(NativeClass k, void* value)
    {
        IntPtr obj = New(k);
        Buffer.MemoryCopy(value, (void*)Unbox(obj), k.ValueSize, k.ValueSize);
        return obj;
    }

    public static IntPtr Box(int value) => Box(Mscorlib.Int32, &value);

    public static IntPtr Box(bool value) => Box(Mscorlib.Boolean, &value);

    public static bool IsTrue(IntPtr boxed) => *(bool*)Unbox(boxed);

    public static IntPtr NewString(string s)
    {
        if (s == null)
            return IntPtr.Zero;
        IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(HeaderSize + 4 + 2 * s.Length));
        *(IntPtr*)obj = Mscorlib.String.Handle;
        *(int*)(obj + HeaderSize) = s.Length;
        s.AsSpan().CopyTo(new Span<char>((void*)(obj + HeaderSize + 4), s.Length));
        return obj;
    }

    public static string ReadString(IntPtr s) => s == IntPtr.Zero ? null : new string((char*)(s + HeaderSize + 4), 0, *(int*)(s + HeaderSize));

    public static IntPtr NewArray(NativeClass element, int length)
    {
        element.ArrayClass ??= new NativeClass { Assembly = "mscorlib.dll", Namespace = "", Name = element.FullName + "[]", Parent = Mscorlib.Object, Element = element };
        IntPtr array = (IntPtr)NativeMemory.AllocZeroed((nuint)(ArrayHeaderSize + length * element.SlotSize));
        *(IntPtr*)array = element.ArrayClass.Handle;
        *(long*)(array + 3 * IntPtr.Size) = length;
        return array;
    }

    /// <summary>A new array of the given capacity that holds the first count items of array.</summary>
    public static IntPtr Grow(NativeClass t, IntPtr array, int capacity, int count)
    {
        IntPtr larger = NewArray(t, capacity);
        Buffer.MemoryCopy((void*)Element(array, 0), (void*)Element(larger, 0), count * t.SlotSize, count * t.SlotSize);
        return larger;
    }

    public static int Length(IntPtr array) => (int)*(long*)(array + 3 * IntPtr.Size);

    public static IntPtr Element(IntPtr array, int index) => array + ArrayHeaderSize + index * ClassOf(array).Element.SlotSize;

    public static IntPtr NewException(string message)
    {
        IntPtr exception = New(Mscorlib.Exception);
        F<IntPtr>(exception, "_message") = NewString(message);
        return exception;
    }

    /// <summary>A field of obj's class, as its raw value.</summary>
    public static ref T F<T>(IntPtr obj, string name) where T : unmanaged => ref *(T*)FieldOf(ClassOf(obj), name).Address(obj);

    /// <summary>A static of k, as its raw value; k is initialised first.</summary>
    public static ref T S<T>(NativeClass k, string name) where T : unmanaged => ref *(T*)FieldOf(k, name).Address(IntPtr.Zero);

    /// <summary>
    /// A value of class t as the runtime hands it around: the object for a reference type, a box
    /// for a value type, read from the address where it is stored.
    /// </summary>
    public static IntPtr Load(NativeClass t, IntPtr address) => t.IsValueType ? Box(t, (void*)address) : *(IntPtr*)address;

    public static void Store(NativeClass t, IntPtr address, IntPtr value)
    {
        if (t.IsValueType)
            Buffer.MemoryCopy((void*)Unbox(value), (void*)address, t.ValueSize, t.ValueSize);
        else
            *(IntPtr*)address = value;
    }

    /// <summary>An argument slot of class t as a loaded value, and back.</summary>
    public static IntPtr FromArg(NativeClass t, IntPtr slot) => t.IsValueType ? Box(t, (void*)slot) : slot;

    public static IntPtr ToArg(NativeClass t, IntPtr value) => t.IsValueType ? Unbox(value) : value;

    public static IntPtr Get(IntPtr obj, string name)
    {
        NativeField field = FieldOf(ClassOf(obj), name);
        return Load(field.Type, field.Address(obj));
    }

    public static void Set(IntPtr obj, string name, IntPtr value)
    {
        NativeField field = FieldOf(ClassOf(obj), name);
        Store(field.Type, field.Address(obj), value);
    }

    public static IntPtr Call(NativeMethod method, IntPtr self, params IntPtr[] args)
    {
        fixed (IntPtr* slots = args)
            return method.Invoke(self, slots);
    }

    public static IntPtr CallVirtual(IntPtr obj, string name, params IntPtr[] args) => Call(Virtual(ClassOf(obj), name), obj, args);

    /// <summary>The items of a native enumerable, through its GetEnumerator, MoveNext and get_Current.</summary>
    public static IEnumerable<IntPtr> Enumerate(IntPtr enumerable)
    {
        IntPtr enumerator = CallVirtual(enumerable, "GetEnumerator");
        while (IsTrue(CallVirtual(enumerator, "MoveNext")))
            yield return CallVirtual(enumerator, "get_Current");
    }

    /// <summary>
    /// The order of two loaded values: through the comparer's Compare when there is one, else the
    /// default order of numbers and strings.
    /// </summary>
    public static int Order(NativeClass t, IntPtr comparer, IntPtr a, IntPtr b) => comparer != IntPtr.Zero
        ? *(int*)Unbox(CallVirtual(comparer, "Compare", ToArg(t, a), ToArg(t, b)))
        : Comparer<object>.Default.Compare(Comparable(a), Comparable(b));

    static object Comparable(IntPtr value) =>
        value == IntPtr.Zero ? null : Mscorlib.Value(value) ?? throw new InvalidOperationException($"{ClassOf(value)} has no default order.");
}
