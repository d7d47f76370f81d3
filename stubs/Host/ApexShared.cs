// Host stand-in: the native classes of ApexShared.dll that the wrappers reach, at the tokens the
// wrappers name. The tokens of SharedExtensions and SharedUnityExtensions are the stand-in's own
// pick: the free range after 100663316, in the wrappers' field declaration order.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using static StandIn.Mscorlib;
using static StandIn.Host;
using static StandIn.UnityEngineNative;

namespace StandIn;

internal static unsafe class ApexShared
{
    const string Dll = "ApexShared.dll";

    public static NativeClass Relevant, BinaryHeapBase;

    /// <summary>The generic argument of the class that holds m.</summary>
    static NativeClass T(NativeMethod m) => m.Owner.Arguments[0];

    static bool Same(IntPtr a, IntPtr b) => a == b || a != IntPtr.Zero && b != IntPtr.Zero && IsTrue(CallVirtual(a, "Equals", b));

    static int Hash(IntPtr value) => value == IntPtr.Zero ? 0 : *(int*)Unbox(CallVirtual(value, "GetHashCode"));

    static string Text(IntPtr value) => value == IntPtr.Zero ? "" : ReadString(CallVirtual(value, "ToString"));

    static void Swap(IntPtr array, int i, int j)
    {
        byte* x = (byte*)Element(array, i), y = (byte*)Element(array, j);
        for (int b = 0; b < ClassOf(array).Element.SlotSize; b++)
            (x[b], y[b]) = (y[b], x[b]);
    }

    // The top of a heap is its least item: the one the comparer, or the default order, puts first.
    static bool Above(NativeMethod m, IntPtr heap, int i, int j)
    {
        IntPtr items = F<IntPtr>(heap, "_heap");
        return Order(T(m), F<IntPtr>(heap, "_comparer"), Load(T(m), Element(items, i)), Load(T(m), Element(items, j))) < 0;
    }

    static IntPtr NotEmpty(IntPtr heap) =>
        F<int>(heap, "_used") > 0 ? F<IntPtr>(heap, "_heap") : throw new InvalidOperationException("The heap is empty.");

    public static void Define()
    {
        foreach ((int index, string first, string second, int token) in new[] { (0, "asm", "t", 100663297), (1, "t", "p", 100663302), (2, "t", "f", 100663307) })
        {
            string field0 = $"<{first}>i__Field", field1 = $"<{second}>i__Field";
            // These anonymous types get no constructor in this stub, unlike the C# compiler's,
            // which takes both values. GetHashCode here combines the two field hashes with
            // HashCode.Combine, whereas the compiler-generated one uses its own fixed formula. The
            // hash values therefore differ from compiled code, though equal pairs still hash
            // alike.
            Class(Dll, "", $"<>f__AnonymousType{index}`2", Mscorlib.Object, arity: 2).Field(field0, 0).Field(field1, 1)
                .Method(token, "get_" + second, (m, self, a) => Get(self, field1))
                .Method(token + 1, "get_" + first, (m, self, a) => Get(self, field0))
                .Method(token + 2, "Equals", (m, self, a) => Box(a[0] != IntPtr.Zero && ClassOf(a[0]) == m.Owner
                    && Same(Get(self, field0), Get(a[0], field0)) && Same(Get(self, field1), Get(a[0], field1))))
                .Method(token + 3, "GetHashCode", (m, self, a) => Box(HashCode.Combine(Hash(Get(self, field0)), Hash(Get(self, field1)))))
                .Method(token + 4, "ToString", (m, self, a) =>
                    NewString($"{{ {first} = {Text(Get(self, field0))}, {second} = {Text(Get(self, field1))} }}"));
        }

        Class(Dll, "Apex", "ApexQuickStartComponent", MonoBehaviour).Method(100663313, ".ctor", Construct);
        Relevant = Class(Dll, "Apex", "ApexRelevantAssemblyAttribute", Mscorlib.Attribute).VoidMethod(100663314, ".ctor", (m, self, a) => { });
        Class(Dll, "Apex", "ApexComponentAttribute", Mscorlib.Attribute).Field("<category>k__BackingField", Mscorlib.String)
            .VoidMethod(100663315, ".ctor", (m, self, a) => Token(m.Owner, 100663316).Invoke(self, a))
            .VoidMethod(100663316, "set_category", (m, self, a) => F<IntPtr>(self, "<category>k__BackingField") = a[0]);

        Class(Dll, "Apex", "SharedExtensions", Mscorlib.Object)
            .VoidMethod(100663317, "Apply", (m, self, a) =>
            {
                foreach (IntPtr item in Enumerate(a[0]))
                    CallVirtual(a[1], "Invoke", ToArg(m.Arguments[0], item));
            })
            .VoidMethod(100663318, "AddRange", (m, self, a) =>
            {
                foreach (IntPtr item in Enumerate(a[1]))
                    CallVirtual(a[0], "Add", ToArg(m.Arguments[0], item));
            })
            .Method(100663322, "ExpandFromPascal", (m, self, a) => NewString(Regex.Replace(ReadString(a[0]), @"(?<=\p{Ll})(?=\p{Lu})", " ")));
        NativeClass unity = Class(Dll, "Apex", "SharedUnityExtensions", Mscorlib.Object).Static("_xzPlane", Plane)
            .Method(100663326, "AddIfMissing", (m, self, a) =>
            {
                if (GetComponent(a[0], m.Arguments[0]) != IntPtr.Zero)
                    return Box(false);
                AddComponent(a[0], m.Arguments[0]);
                return Box(true);
            });
        // The XZ plane: normal (0, 1, 0), distance 0.
        unity.Initialiser = k => ((float*)FieldOf(k, "_xzPlane").Address(IntPtr.Zero))[1] = 1f;

        // _instanceMark holds the instance id of the instance that woke first, until it is destroyed.
        Class(Dll, "Apex", "SingleInstanceComponent`1", MonoBehaviour, arity: 1).Static("_instanceMark", Mscorlib.Int32)
            .VoidMethod(100663355, "Awake", (m, self, a) =>
            {
                ref int mark = ref S<int>(m.Owner, "_instanceMark");
                if (mark != 0)
                    return;
                mark = F<int>(self, "m_InstanceID");
                CallVirtual(self, "OnAwake");
            })
            .VoidMethod(100663356, "OnDestroy", (m, self, a) =>
            {
                ref int mark = ref S<int>(m.Owner, "_instanceMark");
                if (mark == F<int>(self, "m_InstanceID"))
                    mark = 0;
            })
            .VoidMethod(100663357, "OnAwake", (m, self, a) => { })
            .Method(100663358, ".ctor", Construct);

        NativeClass reflection = Class(Dll, "Apex.Utilities", "ApexReflection", Mscorlib.Object);
        NativeClass lambdas = Nested(reflection, "<>c", Mscorlib.Object)
            .Static("<>9", Mscorlib.Object).Static("<>9__0_0", Mscorlib.Object).Static("<>9__0_1", Mscorlib.Object).Static("<>9__0_2", Mscorlib.Object)
            .VoidMethod(100663366, ".ctor", (m, self, a) => { })
            .Method(100663367, "<GetRelevantTypes>b__0_0", (m, self, a) => Box(AssemblyOf(a[0]).Attributes.Contains(Relevant)))
            .Method(100663368, "<GetRelevantTypes>b__0_1", (m, self, a) =>
            {
                IntPtr types = NewList(Mscorlib.Type);
                foreach (NativeClass k in AssemblyOf(a[0]).Classes)
                    CallVirtual(types, "Add", TypeOf(k));
                return types;
            })
            .Method(100663369, "<GetRelevantTypes>b__0_2", (m, self, a) => a[1]);
        lambdas.Initialiser = k =>
        {
            IntPtr instance = New(k);
            Call(Token(k, 100663366), instance);
            S<IntPtr>(k, "<>9") = instance;
        };
        reflection.Method(100663364, "GetRelevantTypes", (m, self, a) =>
        {
            IntPtr Cached(string name, NativeClass k, int token)
            {
                ref IntPtr cache = ref S<IntPtr>(lambdas, name);
                return cache != IntPtr.Zero ? cache : cache = NewDelegate(k, S<IntPtr>(lambdas, "<>9"), Token(lambdas, token));
            }
            IntPtr relevant = Cached("<>9__0_0", Close(Func2, Assembly, Mscorlib.Boolean), 100663367);
            IntPtr types = Cached("<>9__0_1", Close(Func2, Assembly, Close(IEnumerable, Mscorlib.Type)), 100663368);
            IntPtr select = Cached("<>9__0_2", Close(Func3, Assembly, Mscorlib.Type, Mscorlib.Type), 100663369);
            IntPtr result = NewList(Mscorlib.Type);
            foreach (IntPtr assembly in Assemblies.Select(AssemblyObject).ToList())
                if (IsTrue(CallVirtual(relevant, "Invoke", assembly)))
                    foreach (IntPtr type in Enumerate(CallVirtual(types, "Invoke", assembly)))
                        CallVirtual(result, "Add", CallVirtual(select, "Invoke", assembly, type));
            return result;
        });
        Class(Dll, "Apex.Utilities", "ComponentHelper", Mscorlib.Object).Method(100663370, "FindFirstComponentInScene",
            (m, self, a) => Scene.Select(gameObject => GetComponent(gameObject, m.Arguments[0])).FirstOrDefault(c => c != IntPtr.Zero));
        Class(Dll, "Apex.Utilities", "Empty`1", Mscorlib.Object, arity: 1).Static("array", Mscorlib.Object)
            .Initialiser = k => S<IntPtr>(k, "array") = NewArray(k.Arguments[0], 0);

        Class(Dll, "Apex.LoadBalancing", "LoadBalancer", Mscorlib.Object)
            .Static("defaultBalancer", Mscorlib.Object).Static("<marshaller>k__BackingField", Mscorlib.Object)
            .VoidMethod(100663414, ".ctor", (m, self, a) => { })
            .VoidMethod(100663415, "set_marshaller", (m, self, a) => S<IntPtr>(m.Owner, "<marshaller>k__BackingField") = a[0])
            .Initialiser = k => S<IntPtr>(k, "defaultBalancer") = New(Find("SoldeVan.dll", "Apex.LoadBalancing", "StandInLoadBalancer"));

        BinaryHeapBase = Class(Dll, "Apex.DataStructures", "BinaryHeapBase`1", Mscorlib.Object, arity: 1)
            .Field("_heap", Mscorlib.Object).Field("_used", Mscorlib.Int32).Field("_comparer", Mscorlib.Object)
            .VoidMethod(100663460, ".ctor", (m, self, a) =>
            {
                F<IntPtr>(self, "_heap") = NewArray(T(m), *(int*)a[0]);
                F<IntPtr>(self, "_comparer") = a[1];
            })
            .Method(100663461, "get_count", (m, self, a) => Box(F<int>(self, "_used")))
            .Method(100663462, "get_hasNext", (m, self, a) => Box(F<int>(self, "_used") > 0))
            .Method(100663463, "Peek", (m, self, a) => Load(T(m), Element(NotEmpty(self), 0)))
            .VoidMethod(100663468, "Resize", (m, self, a) =>
            {
                ref IntPtr heap = ref F<IntPtr>(self, "_heap");
                heap = Grow(T(m), heap, Math.Max(1, 2 * Length(heap)), F<int>(self, "_used"));
            })
            .VoidMethod(100663469, "AddInternal", (m, self, a) =>
            {
                if (F<int>(self, "_used") == Length(F<IntPtr>(self, "_heap")))
                    Call(Token(m.Owner, 100663468), self);
                int i = F<int>(self, "_used")++;
                Store(T(m), Element(F<IntPtr>(self, "_heap"), i), FromArg(T(m), a[0]));
                for (int parent; i > 0 && Above(m, self, i, parent = (i - 1) / 2); i = parent)
                    Swap(F<IntPtr>(self, "_heap"), i, parent);
            })
            .Method(100663470, "RemoveInternal", (m, self, a) =>
            {
                IntPtr heap = NotEmpty(self), top = Load(T(m), Element(heap, 0));
                int last = --F<int>(self, "_used");
                Swap(heap, 0, last);
                NativeMemory.Clear((void*)Element(heap, last), (nuint)T(m).SlotSize);
                for (int i = 0, child; (child = 2 * i + 1) < last; i = child)
                {
                    if (child + 1 < last && Above(m, self, child + 1, child))
                        child++;
                    if (!Above(m, self, child, i))
                        break;
                    Swap(heap, i, child);
                }
                return top;
            });

        NativeClass dynamicArray = Class(Dll, "Apex.DataStructures", "DynamicArray`1", Mscorlib.Object, arity: 1)
            .Static("_empty", Mscorlib.Object).Field("_items", Mscorlib.Object).Field("_capacity", Mscorlib.Int32).Field("_used", Mscorlib.Int32)
            .VoidMethod(100663474, ".ctor", (m, self, a) =>
            {
                F<IntPtr>(self, "_items") = NewArray(T(m), *(int*)a[0]);
                F<int>(self, "_capacity") = *(int*)a[0];
            })
            .Method(100663475, "get_count", (m, self, a) => Box(F<int>(self, "_used")))
            .VoidMethod(100663477, "Add", (m, self, a) =>
            {
                int used = F<int>(self, "_used"), capacity = Math.Max(1, 2 * used);
                if (used == F<int>(self, "_capacity"))
                    Call(Token(m.Owner, 100663484), self, (IntPtr)(&capacity));
                Store(T(m), Element(F<IntPtr>(self, "_items"), used), FromArg(T(m), a[0]));
                F<int>(self, "_used") = used + 1;
            })
            .VoidMethod(100663480, "Clear", (m, self, a) =>
            {
                NativeMemory.Clear((void*)Element(F<IntPtr>(self, "_items"), 0), (nuint)(F<int>(self, "_used") * T(m).SlotSize));
                F<int>(self, "_used") = 0;
            })
            .VoidMethod(100663481, "Sort", (m, self, a) =>
            {
                IntPtr items = F<IntPtr>(self, "_items"), comparer = a[0];
                var sorted = Enumerable.Range(0, F<int>(self, "_used")).Select(i => Load(T(m), Element(items, i))).ToList();
                sorted.Sort((x, y) => Order(T(m), comparer, x, y));
                for (int i = 0; i < sorted.Count; i++)
                    Store(T(m), Element(items, i), sorted[i]);
            })
            .Method(100663483, "ToString", (m, self, a) => NewString($"Count = {F<int>(self, "_used")}"))
            .VoidMethod(100663484, "Resize", (m, self, a) =>
            {
                F<IntPtr>(self, "_items") = Grow(T(m), F<IntPtr>(self, "_items"), *(int*)a[0], F<int>(self, "_used"));
                F<int>(self, "_capacity") = *(int*)a[0];
            });
        dynamicArray.Initialiser = k => S<IntPtr>(k, "_empty") = NewArray(k.Arguments[0], 0);

        // Both iterators walk <>4__this's first _used items, the count taken when they start.
        Body moveNext = (m, self, a) =>
        {
            ref int state = ref F<int>(self, "<>1__state"), i = ref F<int>(self, "<i>5__3"), count = ref F<int>(self, "<count>5__2");
            IntPtr owner = F<IntPtr>(self, "<>4__this");
            if (state == 0)
                (count, i) = (F<int>(owner, "_used"), 0);
            else if (state == 1)
                i++;
            else
                return Box(false);
            state = -1;
            if (i >= count)
                return Box(false);
            Set(self, "<>2__current", Load(T(m), Element(F<IntPtr>(owner, "_items"), i)));
            state = 1;
            return Box(true);
        };
        VoidBody start = (m, self, a) => F<int>(self, "<>1__state") = *(int*)a[0];
        NativeClass generic = Nested(dynamicArray, "<System-Collections-Generic-IEnumerable<T>-GetEnumerator>d__27", Mscorlib.Object)
            .Field("<>1__state", Mscorlib.Int32).Field("<>2__current", 0).Field("<>4__this", Mscorlib.Object).Field("<count>5__2", Mscorlib.Int32).Field("<i>5__3", Mscorlib.Int32)
            .VoidMethod(100663488, ".ctor", start).Method(100663490, "MoveNext", moveNext)
            .Method(0, "get_Current", (m, self, a) => Get(self, "<>2__current"));
        Nested(dynamicArray, "<System-Collections-IEnumerable-GetEnumerator>d__28", Mscorlib.Object)
            .Field("<>1__state", Mscorlib.Int32).Field("<>2__current", Mscorlib.Object).Field("<>4__this", Mscorlib.Object).Field("<count>5__2", Mscorlib.Int32).Field("<i>5__3", Mscorlib.Int32)
            .VoidMethod(100663494, ".ctor", start).Method(100663496, "MoveNext", moveNext);
        dynamicArray.Method(0, "GetEnumerator", (m, self, a) =>
        {
            IntPtr enumerator = New(Close(generic, m.Owner.Arguments));
            F<IntPtr>(enumerator, "<>4__this") = self;
            return enumerator;
        });

        Assemblies.First(x => x.Name == Dll).Attributes.Add(Relevant);
    }
}
