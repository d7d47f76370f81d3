/*
 * Builds each Apex object either through its managed wrapper or, for types the wrappers can't
 * construct, through Game's helpers, which allocate the native object and run its constructor by
 * token before a wrapper is laid over the pointer. It then calls the members and prints one
 * console line per class. Each step reads its results into strings before the next call changes
 * the same object, so the printed values belong to the moment they were read. The word feeds
 * ExpandFromPascal, ApexComponentAttribute and the anonymous-type pairs; the numbers fill the
 * queue, the comparer sort, the array and the heap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Apex;
using Apex.DataStructures;
using Apex.LoadBalancing;
using Apex.Utilities;
using Il2CppInterop.Runtime;
using UnityEngine;
using GenericIterator = Apex.DataStructures.DynamicArray<int>.ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique;
using ObjectIterator = Apex.DataStructures.DynamicArray<int>.ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique;

/// <summary>
/// Usage: dotnet run --project example -- PascalCaseWord numbers...
/// Plays the game's part with the arguments and prints one line per job of the library.
/// </summary>
public static unsafe class Program
{
    public static void Main(string[] args)
    {
        // With fewer than two arguments there is no number to work with, so the program stops
        // here; past this check numbers holds at least one entry, which Pair relies on for
        // numbers[0].
        if (args.Length < 2)
        {
            Console.WriteLine("Usage: dotnet run --project example -- PascalCaseWord numbers...");
            return;
        }
        string word = args[0];
        // Every argument after the word must parse as an int, else int.Parse throws
        // FormatException and the run ends before any output.
        int[] numbers = args.Skip(1).Select(int.Parse).ToArray();
        string Join<T>(IEnumerable<T> items) => string.Join(" ", items);

        var queue = new SimpleQueue<int>(2);
        foreach (int number in numbers)
            queue.Enqueue(number);
        // Read before the dequeues below, so count and [0] show the filled queue.
        string queued = $"count {queue.count}, [0] {queue[0]}, foreach {Join(queue)}";
        // Calls Dequeue exactly as many times as numbers were enqueued; string.Join runs the lazy
        // Select at once, so the queue is drained before the Enqueue(7) that Clear then discards.
        string dequeued = Join(numbers.Select(_ => queue.Dequeue()));
        queue.Enqueue(7);
        queue.Clear();
        Console.WriteLine($"SimpleQueue: {queued}, dequeued {dequeued}, count after Clear {queue.count}");

        // Reversing the operands flips the order: for the numbers 3 1 2 the sort below gives 3 2
        // 1.
        var descending = new FunctionComparer<int>((a, b) => b.CompareTo(a));
        var sorted = numbers.ToList();
        sorted.Sort(descending._comparer);
        Console.WriteLine($"FunctionComparer: sorts with its comparison: {Join(sorted)}");

        var array = new DynamicArray<int>(Game.NewDynamicArray(numbers));
        // Only the first _used slots of _items are read, so the printed items skip any spare
        // capacity; _empty is read twice and compared by pointer to show the same native object
        // comes back each time.
        Console.WriteLine($"DynamicArray: count {array.count}, ToString \"{array}\", _capacity {array._capacity}, _used {array._used}, " +
            $"_items {Join(Enumerable.Range(0, array._used).Select(i => array._items[i]))}, _empty the same on each read {DynamicArray<int>._empty.Pointer == DynamicArray<int>._empty.Pointer}");
        int start = 0;
        // The iterators are built directly from their native constructors, with start as the
        // initial state 0, and the object initializer sets __4__this before the first MoveNext,
        // which walks that array.
        var generic = new GenericIterator(Game.New(Il2CppClassPointerStore<GenericIterator>.NativeClassPtr, 100663488, (IntPtr)(&start))) { __4__this = array };
        var boxed = new ObjectIterator(Game.New(Il2CppClassPointerStore<ObjectIterator>.NativeClassPtr, 100663494, (IntPtr)(&start))) { __4__this = array };
        var generics = new List<int>();
        var objects = new List<string>();
        while (generic.MoveNext())
            generics.Add(generic.__2__current);
        // The non-generic iterator's current value is an object, so it is turned into text with
        // ToString for printing.
        while (boxed.MoveNext())
            objects.Add(boxed.__2__current.ToString());
        Console.WriteLine($"DynamicArray iterators: generic {Join(generics)}, non-generic {Join(objects)}");

        var applied = new List<int>();
        // The same native pointer is rewrapped as an IEnumerable<int> to reach the extension; the
        // action adds each visited item to a managed list, so the printed list shows what Apply
        // walked.
        new Il2CppSystem.Collections.Generic.IEnumerable<int>(array.Pointer).Apply<int>(new Action<int>(applied.Add));
        Console.WriteLine($"Apply: the action ran on {Join(applied)}");
        var list = new Il2CppSystem.Collections.Generic.List<int>();
        new Il2CppSystem.Collections.Generic.ICollection<int>(list.Pointer).AddRange(new Il2CppSystem.Collections.Generic.IEnumerable<int>(array.Pointer));
        Console.WriteLine($"AddRange: List count {list.Count}, items {Join(Enumerable.Range(0, list.Count).Select(i => list[i]))}");
        // Sort gets no comparer, so the items come out in their default order; they are read
        // before Clear sets the count back to zero.
        array.Sort(null);
        string ascending = Join(Enumerable.Range(0, array.count).Select(i => array._items[i]));
        array.Clear();
        Console.WriteLine($"DynamicArray: Sort(null) {ascending}, count after Clear {array.count}");

        var heap = new BinaryHeap<int>(Game.NewBinaryHeap(numbers));
        // Taken before Resize so the two strings show the _heap length before and after the call.
        string filled = $"count {heap.count}, hasNext {heap.hasNext}, Peek {heap.Peek()}, _heap length {heap._heap.Length}";
        heap.Resize();
        string resized = $"_heap length after Resize {heap._heap.Length} with count {heap.count}";
        // A native default comparer is stored into _comparer and the pointer comparison confirms
        // the setter wrote that same object.
        var comparer = new Il2CppSystem.Collections.Generic.IComparer<int>(Il2CppSystem.Collections.Generic.Comparer<int>.Default.Pointer);
        heap._comparer = comparer;
        bool readBack = heap._comparer.Pointer == comparer.Pointer;
        var removed = new List<int>();
        // Alternates the two removal routes by position: with three items the calls are Remove,
        // RemoveInternal, Remove; the loop ends once hasNext is false.
        while (heap.hasNext)
            removed.Add(removed.Count % 2 == 0 ? heap.Remove() : heap.RemoveInternal());
        Console.WriteLine($"BinaryHeap: {filled}, {resized}, _comparer reads back {readBack}, Remove/RemoveInternal {Join(removed)}, hasNext {heap.hasNext}");
        // Only Il2CppException is caught; an exception of any other type from Peek would end the
        // program.
        try
        {
            heap.Peek();
        }
        catch (Il2CppException e)
        {
            Console.WriteLine($"BinaryHeap: Peek on the empty heap throws Il2CppException: {e.Message}");
        }

        var emptyInt = Empty<int>.array;
        // Comparing pointers shows a separate array for int and for string, and the same int array
        // on a second read.
        Console.WriteLine($"Empty<T>.array: int length {emptyInt.Length}, string length {Empty<string>.array.Length}, " +
            $"one per T {emptyInt.Pointer != Empty<string>.array.Pointer}, the same on each read {emptyInt.Pointer == Empty<int>.array.Pointer}");

        Console.WriteLine($"ExpandFromPascal: {word} -> {word.ExpandFromPascal()}");
        // Searched before the GameObject below exists, so found may be null, hence the "null"
        // fallback; the second search in the line that follows runs after the component is added.
        var found = ComponentHelper.FindFirstComponentInScene<ApexQuickStartComponent>();
        var gameObject = new GameObject();
        bool added = gameObject.AddIfMissing<ApexQuickStartComponent>();
        // The second AddIfMissing runs on the same object inside the string, after the first has
        // already added the component.
        Console.WriteLine($"AddIfMissing<ApexQuickStartComponent>: {added}, then {gameObject.AddIfMissing<ApexQuickStartComponent>()}; " +
            $"FindFirstComponentInScene: {found?.ToString() ?? "null"} before, {ComponentHelper.FindFirstComponentInScene<ApexQuickStartComponent>()} after");
        Plane plane = SharedUnityExtensions._xzPlane;
        Console.WriteLine($"_xzPlane: normal ({plane.normal.x}, {plane.normal.y}, {plane.normal.z}), distance {plane.distance}");

        var first = new SingleInstanceComponent<ApexQuickStartComponent>();
        var second = new SingleInstanceComponent<ApexQuickStartComponent>();
        // The mark is read after each Awake and OnDestroy in turn, so the line shows which
        // instance holds it at every step; OnAwake is called directly last and adds nothing to the
        // output.
        first.Awake();
        int marked = SingleInstanceComponent<ApexQuickStartComponent>._instanceMark;
        second.Awake();
        int kept = SingleInstanceComponent<ApexQuickStartComponent>._instanceMark;
        second.OnDestroy();
        int stillKept = SingleInstanceComponent<ApexQuickStartComponent>._instanceMark;
        first.OnDestroy();
        first.OnAwake();
        Console.WriteLine($"SingleInstanceComponent: first Awake marks {marked}, second Awake leaves {kept}, second OnDestroy leaves {stillKept}, " +
            $"first OnDestroy clears to {SingleInstanceComponent<ApexQuickStartComponent>._instanceMark}");
        Console.WriteLine($"ApexQuickStartComponent: new makes a native {new ApexQuickStartComponent()}");

        var attribute = new ApexComponentAttribute(word);
        // The three reads show the value from the constructor, from the category setter and from a
        // direct write to the backing field, in that order.
        string category = attribute._category_k__BackingField;
        attribute.category = "Set";
        string set = attribute._category_k__BackingField;
        attribute._category_k__BackingField = "Backing";
        Console.WriteLine($"ApexComponentAttribute: category {category}, after set_category {set}, after the backing-field setter {attribute._category_k__BackingField}; " +
            $"new ApexRelevantAssemblyAttribute() makes a native {new ApexRelevantAssemblyAttribute()}");

        var types = new List<Il2CppSystem.Type>();
        // The native enumerator is walked by hand into a managed list so that LINQ can group the
        // types by assembly below.
        var relevant = ApexReflection.GetRelevantTypes().GetEnumerator();
        while (relevant.MoveNext())
            types.Add(relevant.Current);
        // The three cached delegates are checked only after GetRelevantTypes has run above.
        Console.WriteLine($"GetRelevantTypes: {string.Join(", ", types.GroupBy(t => t.Assembly.ToString()).Select(g => $"{g.Key} {g.Count()} types"))}, " +
            $"<>9__0_0 to <>9__0_2 cached {ApexReflection.__c.__9__0_0 != null && ApexReflection.__c.__9__0_1 != null && ApexReflection.__c.__9__0_2 != null}");
        // The assembly of int's class is used as a second assembly to contrast with
        // types[0].Assembly; types[0] assumes GetRelevantTypes found at least one type, else
        // indexing throws ArgumentOutOfRangeException.
        var mscorlib = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<int>.NativeClassPtr)).Assembly;
        // __9 is the lambdas' shared instance, through which the three lambdas are called directly
        // here, one by one.
        var lambdas = ApexReflection.__c.__9;
        var ownTypes = new List<Il2CppSystem.Type>();
        var own = lambdas._GetRelevantTypes_b__0_1(types[0].Assembly).GetEnumerator();
        while (own.MoveNext())
            ownTypes.Add(lambdas._GetRelevantTypes_b__0_2(types[0].Assembly, own.Current));
        Console.WriteLine($"ApexReflection.<>c: b__0_0 {types[0].Assembly} {lambdas._GetRelevantTypes_b__0_0(types[0].Assembly)}, {mscorlib} {lambdas._GetRelevantTypes_b__0_0(mscorlib)}; " +
            $"b__0_1 and b__0_2 give {ownTypes.Count} types of {types[0].Assembly}");

        // Kept so the default can be restored at the end of this step after another balancer is
        // set.
        var balancer = LoadBalancer.defaultBalancer;
        Console.WriteLine($"LoadBalancer: new makes a native {new LoadBalancer()}, defaultBalancer is a native {new Il2CppSystem.Object(balancer.Pointer)}");
        // Made with il2cpp_object_new alone, so no constructor runs on this object.
        var other = new ILoadBalancer(IL2CPP.il2cpp_object_new(Game.StandIn("StandInLoadBalancer")));
        LoadBalancer.defaultBalancer = other;
        bool balancerSet = LoadBalancer.defaultBalancer.Pointer == other.Pointer;
        LoadBalancer.defaultBalancer = balancer;
        var marshaller = new IMarshaller(IL2CPP.il2cpp_object_new(Game.StandIn("StandInMarshaller")));
        LoadBalancer.marshaller = marshaller;
        // Read through the backing field so the setter's write is checked directly.
        bool marshallerSet = LoadBalancer._marshaller_k__BackingField.Pointer == marshaller.Pointer;
        LoadBalancer.marshaller = null;
        Console.WriteLine($"LoadBalancer: defaultBalancer set reads back {balancerSet}; marshaller set reads back {marshallerSet}, null clears it {LoadBalancer._marshaller_k__BackingField == null}");

        IntPtr itemClass = Game.StandIn("StandInLoadBalanced"), handleClass = Game.StandIn("StandInLoadBalancedHandle");
        IntPtr repeating = IL2CPP.il2cpp_object_new(itemClass), once = IL2CPP.il2cpp_object_new(itemClass);
        *(bool*)Game.Field(repeating, itemClass, "_repeat") = true;
        Console.WriteLine($"ILoadBalanced.repeat: {new ILoadBalanced(repeating).repeat} for an item made repeating, {new ILoadBalanced(once).repeat} for one made not");
        float interval = 0.5f, delay = 0f;
        // Resolves the ILoadBalancer method at that token to the balancer's own override, then
        // calls it with the repeating item and pointers to interval 0.5 and delay 0, as Game.Call
        // takes value arguments.
        IntPtr add = IL2CPP.il2cpp_object_get_virtual_method(balancer.Pointer, IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ILoadBalancer>.NativeClassPtr, 100663383));
        var handle = new ILoadBalancedHandle(Game.Call(add, balancer.Pointer, repeating, (IntPtr)(&interval), (IntPtr)(&delay)));
        var states = new List<int>();
        foreach (Action step in new Action[] { handle.Pause, handle.Resume, handle.Stop })
        {
            step();
            // The raw _state field is read after each step, giving one number per Pause, Resume
            // and Stop.
            states.Add(*(int*)Game.Field(handle.Pointer, handleClass, "_state"));
        }
        Console.WriteLine($"ILoadBalancedHandle from the balancer's Add: _state after Pause, Resume, Stop: {Join(states)}");

        foreach (string line in new[]
        {
            Pair<__f__AnonymousType0<string, int>>("<asm>i__Field", "<t>i__Field", p => $"getter {p.t}, fields {p._asm_i__Field} {p._t_i__Field}"),
            Pair<__f__AnonymousType1<string, int>>("<t>i__Field", "<p>i__Field", p => $"getter {p.p}, fields {p._t_i__Field} {p._p_i__Field}"),
            Pair<__f__AnonymousType2<string, int>>("<t>i__Field", "<f>i__Field", p => $"getter {p.f}, fields {p._t_i__Field} {p._f_i__Field}"),
        })
            Console.WriteLine(line);

        // An anonymous-type object made from the word and the first number, its equal twin and
        // one whose number differs.
        string Pair<TPair>(string field0, string field1, Func<TPair, string> values) where TPair : Il2CppSystem.Object
        {
            IntPtr klass = Il2CppClassPointerStore<TPair>.NativeClassPtr;
            // Activator picks the wrapper's pointer constructor, so each TPair wraps a native pair
            // filled by Game.NewPair.
            TPair Make(int second) => (TPair)Activator.CreateInstance(typeof(TPair), Game.NewPair(klass, field0, field1, word, second));
            // For the word HelloWorld and first number 5, pair and twin both hold (HelloWorld, 5)
            // and other holds (HelloWorld, 6).
            TPair pair = Make(numbers[0]), twin = Make(numbers[0]), other = Make(numbers[0] + 1);
            // The twin differs from pair only in identity and other only in its number, so the two
            // Equals results tell field comparison apart from reference identity.
            return $"{typeof(TPair).Name}: {values(pair)}, ToString {pair}, Equals twin {pair.Equals(twin)}, Equals other {pair.Equals(other)}, " +
                $"GetHashCode equal to the twin's {pair.GetHashCode() == twin.GetHashCode()}";
        }
    }
}
