// Host stand-in: the few mscorlib native classes that ApexShared.dll and SoldeVan.dll touch, and
// those the interop proxies forward to.
using System;
using System.Linq;
using static StandIn.Host;

namespace StandIn;

internal static unsafe class Mscorlib
{
    const string Dll = "mscorlib.dll";

    public static NativeClass Object, Boolean, Int32, Pointer, String, Exception, Attribute, Type, Assembly, MethodInfo;
    public static NativeClass Func2, Func3, IEnumerable, List;

    /// <summary>The managed value of a boxed number or bool, or of a string; null for other objects.</summary>
    public static object Value(IntPtr obj)
    {
        if (obj == IntPtr.Zero)
            return null;
        IntPtr value = Unbox(obj);
        return ClassOf(obj).FullName switch
        {
            "System.String" => ReadString(obj),
            "System.Boolean" => *(bool*)value,
            "System.Int32" => *(int*)value,
            "System.Int64" => *(long*)value,
            "System.Single" => *(float*)value,
            "System.Double" => *(double*)value,
            _ => null,
        };
    }

    public static IntPtr TypeOf(NativeClass k)
    {
        if (k.TypeObject == IntPtr.Zero)
        {
            k.TypeObject = New(Type);
            F<IntPtr>(k.TypeObject, "_handle") = k.TypeHandle;
        }
        return k.TypeObject;
    }

    public static NativeClass ClassOfType(IntPtr type) => Handled.From<NativeClass>(*(IntPtr*)F<IntPtr>(type, "_handle"));

    public static NativeClass[] ClassesOfTypes(IntPtr types) =>
        Enumerable.Range(0, Length(types)).Select(i => ClassOfType(*(IntPtr*)Element(types, i))).ToArray();

    public static IntPtr AssemblyObject(NativeAssembly assembly)
    {
        if (assembly.Object == IntPtr.Zero)
        {
            assembly.Object = New(Assembly);
            F<IntPtr>(assembly.Object, "_handle") = assembly.Handle;
        }
        return assembly.Object;
    }

    public static NativeAssembly AssemblyOf(IntPtr assembly) => Handled.From<NativeAssembly>(F<IntPtr>(assembly, "_handle"));

    public static IntPtr NewMethodInfo(IntPtr method)
    {
        IntPtr info = New(MethodInfo);
        F<IntPtr>(info, "_method") = method;
        return info;
    }

    /// <summary>A delegate of the closed class k that invokes method on target.</summary>
    public static IntPtr NewDelegate(NativeClass k, IntPtr target, NativeMethod method)
    {
        IntPtr d = New(k);
        F<IntPtr>(d, "m_target") = target;
        F<IntPtr>(d, "method") = method.Handle;
        return d;
    }

    public static IntPtr NewList(NativeClass element)
    {
        IntPtr list = New(Close(List, element));
        CallVirtual(list, ".ctor");
        return list;
    }

    public static void Define()
    {
        Object = Class(Dll, "System", "Object", null)
            .Method(0, "ToString", (m, self, a) => NewString(Value(self)?.ToString() ?? ClassOf(self).FullName))
            .Method(0, "Equals", (m, self, a) => Box(self == a[0] || Value(self) is { } v && v.Equals(Value(a[0]))))
            .Method(0, "GetHashCode", (m, self, a) => Box(Value(self)?.GetHashCode() ?? self.GetHashCode()));
        Boolean = Class(Dll, "System", "Boolean", Object, valueSize: 1);
        Int32 = Class(Dll, "System", "Int32", Object, valueSize: 4);
        Class(Dll, "System", "Int64", Object, valueSize: 8);
        Class(Dll, "System", "Single", Object, valueSize: 4);
        Class(Dll, "System", "Double", Object, valueSize: 8);
        Pointer = Class(Dll, "System", "IntPtr", Object, valueSize: IntPtr.Size);
        String = Class(Dll, "System", "String", Object);
        // Exception.ToString here gives only the _message string, unlike .NET, whose
        // Exception.ToString also gives the class name and the stack trace.
        Exception = Class(Dll, "System", "Exception", Object).Field("_message", String)
            .Method(0, "ToString", (m, self, a) => F<IntPtr>(self, "_message"));
        Attribute = Class(Dll, "System", "Attribute", Object);

        NativeClass typeHandle = Class(Dll, "System", "RuntimeTypeHandle", Object, valueSize: IntPtr.Size);
        Type = Class(Dll, "System", "Type", Object).Field("_handle", Pointer)
            .Method(0, "internal_from_handle", (m, self, a) => TypeOf(Handled.From<NativeClass>(*(IntPtr*)*(IntPtr*)a[0])))
            .Method(0, "MakeGenericType", (m, self, a) => TypeOf(Close(ClassOfType(self), ClassesOfTypes(a[0]))))
            .Method(0, "get_TypeHandle", (m, self, a) => Box(typeHandle, (void*)FieldOf(Type, "_handle").Address(self)))
            .Method(0, "get_Assembly", (m, self, a) => AssemblyObject(Assemblies.First(x => x.Name == ClassOfType(self).Assembly)))
            .Method(0, "ToString", (m, self, a) => NewString(ClassOfType(self).FullName));
        // ToString gives only the assembly's name in this stub, unlike .NET, where
        // Assembly.ToString gives the full display name with version, culture and public key
        // token.
        Assembly = Class(Dll, "System.Reflection", "Assembly", Object).Field("_handle", Pointer)
            .Method(0, "ToString", (m, self, a) => NewString(AssemblyOf(self).Name));
        MethodInfo = Class(Dll, "System.Reflection", "MethodInfo", Object).Field("_method", Pointer)
            .Method(0, "MakeGenericMethod", (m, self, a) =>
                NewMethodInfo(Handled.From<NativeMethod>(F<IntPtr>(self, "_method")).Close(ClassesOfTypes(a[0])).Handle));

        // A delegate calls its method on its target with the arguments it is given.
        NativeClass multicast = Class(Dll, "System", "MulticastDelegate", Object).Field("m_target", Object).Field("method", Pointer)
            .Method(0, "Invoke", (m, self, a) => Handled.From<NativeMethod>(F<IntPtr>(self, "method")).Invoke(F<IntPtr>(self, "m_target"), a));
        Class(Dll, "System", "Action`1", multicast, arity: 1);
        Func2 = Class(Dll, "System", "Func`2", multicast, arity: 2);
        Func3 = Class(Dll, "System", "Func`3", multicast, arity: 3);
        IEnumerable = Class(Dll, "System.Collections.Generic", "IEnumerable`1", null, arity: 1);

        // The constructor here allocates room for four items at once, unlike .NET, whose
        // parameterless List constructor starts with an empty array and allocates on the first
        // Add.
        List = Class(Dll, "System.Collections.Generic", "List`1", Object, arity: 1).Field("_items", Object).Field("_size", Int32)
            .VoidMethod(0, ".ctor", (m, self, a) => F<IntPtr>(self, "_items") = NewArray(m.Owner.Arguments[0], 4))
            .Method(0, "get_Count", (m, self, a) => Box(F<int>(self, "_size")))
            .Method(0, "get_Item", (m, self, a) =>
            {
                int index = *(int*)a[0];
                if ((uint)index >= (uint)F<int>(self, "_size"))
                    throw new ArgumentOutOfRangeException("index");
                return Load(m.Owner.Arguments[0], Element(F<IntPtr>(self, "_items"), index));
            })
            .VoidMethod(0, "Add", (m, self, a) =>
            {
                NativeClass t = m.Owner.Arguments[0];
                ref IntPtr items = ref F<IntPtr>(self, "_items");
                ref int size = ref F<int>(self, "_size");
                if (size == Length(items))
                    items = Grow(t, items, 2 * size, size);
                Store(t, Element(items, size++), FromArg(t, a[0]));
            });
        // This enumerator keeps no version check, so changing the list while enumerating goes on
        // without notice, unlike .NET, whose List enumerator's MoveNext then throws
        // InvalidOperationException.
        NativeClass listEnumerator = Nested(List, "Enumerator", Object).Field("_list", Object).Field("_index", Int32)
            .Method(0, "MoveNext", (m, self, a) => Box(++F<int>(self, "_index") < F<int>(F<IntPtr>(self, "_list"), "_size")))
            .Method(0, "get_Current", (m, self, a) => Load(m.Owner.Arguments[0], Element(F<IntPtr>(F<IntPtr>(self, "_list"), "_items"), F<int>(self, "_index"))));
        List.Method(0, "GetEnumerator", (m, self, a) =>
        {
            IntPtr enumerator = New(Close(listEnumerator, m.Owner.Arguments));
            F<IntPtr>(enumerator, "_list") = self;
            F<int>(enumerator, "_index") = -1;
            return enumerator;
        });

        Class(Dll, "System.Collections.Generic", "Comparer`1", Object, arity: 1).Static("_default", Object)
            .Method(0, "get_Default", (m, self, a) =>
            {
                ref IntPtr comparer = ref S<IntPtr>(m.Owner, "_default");
                return comparer != IntPtr.Zero ? comparer : comparer = New(m.Owner);
            })
            .Method(0, "Compare", (m, self, a) =>
                Box(Order(m.Owner.Arguments[0], IntPtr.Zero, FromArg(m.Owner.Arguments[0], a[0]), FromArg(m.Owner.Arguments[0], a[1]))));
    }
}
