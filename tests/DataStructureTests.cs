/*
 * Tests for the Apex.DataStructures proxies. Most of them wrap native objects that Game builds
 * from plain int arrays, then read the proxies' fields and call their methods to check counts,
 * order and growth. SimpleQueue and FunctionComparer are created directly, without a native
 * pointer. Two tests build DynamicArray's compiler-generated iterators with Game.New and attach
 * them to an array by hand before stepping them. Several proxies expose static native state, such
 * as DynamicArray._empty and Empty<T>.array, which tests in other classes can also touch.
 */
using System;
using System.Linq;
using Apex.DataStructures;
using Apex.Utilities;
using Il2CppInterop.Runtime;
using Xunit;
using GenericIterator = Apex.DataStructures.DynamicArray<int>.ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique;
using ObjectIterator = Apex.DataStructures.DynamicArray<int>.ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class DataStructureTests
{
    /// <summary>
    /// The values are unsorted, so a sort or a heap visibly changes their order.
    /// </summary>
    static readonly int[] Numbers = { 5, 3, 9, 1 };

    [Fact]
    public void SimpleQueueGrowsAndKeepsItsOrder()
    {
        // A capacity of 2 forces the queue to grow while the four numbers go in, and the Length
        // check below shows it ends at 4.
        var queue = new SimpleQueue<int>(2);
        foreach (int n in Numbers)
            queue.Enqueue(n);

        Assert.Equal(4, queue.count);
        Assert.Equal(4, queue._array.Length);
        Assert.Equal(9, queue[2]);
        Assert.Equal(Numbers, queue);
        // Assert.Equal enumerates the lazy Select, so Dequeue runs four times and gives 5, 3, 9, 1
        // in the order they went in.
        Assert.Equal(Numbers, Numbers.Select(_ => queue.Dequeue()));
        Assert.Equal(0, queue.count);

        queue.Enqueue(7);
        queue.Clear();
        Assert.Equal(0, queue.count);
        Assert.Empty(queue);
    }

    [Fact]
    public void SimpleQueueGrowingWhileWrappedKeepsTheOldestFirst()
    {
        // Trace: 1 to 4 fill all four slots, two dequeues move the head to slot 2, and 5 and 6
        // wrap into slots 0 and 1. The indexer counts from the head, so queue[2] is 5.
        var queue = new SimpleQueue<int>(4);
        for (int n = 1; n <= 4; n++)
            queue.Enqueue(n);
        queue.Dequeue();
        queue.Dequeue();
        queue.Enqueue(5);
        queue.Enqueue(6);
        Assert.Equal(5, queue[2]);

        // With count 4 equal to length 4, this enqueue grows the queue. The items are laid out
        // again from slot 0, oldest first, which is why _head reads 0.
        queue.Enqueue(7);

        Assert.Equal(new[] { 3, 4, 5, 6, 7 }, queue);
        Assert.Equal(0, queue._head);
        Assert.Equal(new[] { 3, 4, 5, 6, 7 }, Enumerable.Range(0, 5).Select(i => queue[i]));
    }

    [Fact]
    public void FunctionComparerHoldsItsComparison()
    {
        // Descending order: comparing 1 with 2 gives 2.CompareTo(1) = 1, which is positive.
        Comparison<int> descending = (a, b) => b.CompareTo(a);

        var comparer = new FunctionComparer<int>(descending);

        // Assert.Same checks reference identity, so the comparer keeps the delegate object it was
        // given.
        Assert.Same(descending, comparer._comparer);
        Assert.True(comparer._comparer(1, 2) > 0);
    }

    [Fact]
    public void DynamicArrayCountsSortsAndClears()
    {
        var array = new DynamicArray<int>(Game.NewDynamicArray(Numbers));

        Assert.Equal(4, array.count);
        Assert.Equal("Count = 4", array.ToString());
        Assert.Equal(4, array._used);
        Assert.Equal(4, array._capacity);
        Assert.Equal(4, array._items.Length);
        Assert.Equal(Numbers, Enumerable.Range(0, 4).Select(i => array._items[i]));
        // _empty is one shared zero-length array; two reads give the same native pointer.
        Assert.Equal(0, DynamicArray<int>._empty.Length);
        Assert.Equal(DynamicArray<int>._empty.Pointer, DynamicArray<int>._empty.Pointer);

        // With a null comparer the items sort ascending: 5, 3, 9, 1 becomes 1, 3, 5, 9.
        array.Sort(null);
        Assert.Equal(new[] { 1, 3, 5, 9 }, Enumerable.Range(0, 4).Select(i => array._items[i]));

        array.Clear();
        Assert.Equal(0, array.count);
        Assert.Equal(0, array._used);
    }

    [Fact]
    public void DynamicArrayIteratorsYieldTheItemsInOrder()
    {
        var array = new DynamicArray<int>(Game.NewDynamicArray(Numbers));
        int start = 0;
        // start goes to Game.New by address as the iterator's one argument, which is why the class
        // is unsafe. A fresh iterator has no array until __4__this is set.
        var generic = new GenericIterator(Game.New(Il2CppClassPointerStore<GenericIterator>.NativeClassPtr, 100663488, (IntPtr)(&start)));
        var boxed = new ObjectIterator(Game.New(Il2CppClassPointerStore<ObjectIterator>.NativeClassPtr, 100663494, (IntPtr)(&start)));
        Assert.Null(generic.__4__this);

        generic.__4__this = array;
        boxed.__4__this = array;

        Assert.Equal(array.Pointer, generic.__4__this.Pointer);
        // The generic iterator yields ints. The boxed one yields Il2CppSystem.Object values, so
        // they are compared by their text, such as "5".
        foreach (int n in Numbers)
        {
            Assert.True(generic.MoveNext());
            Assert.Equal(n, generic.__2__current);
            Assert.True(boxed.MoveNext());
            Assert.Equal(n.ToString(), boxed.__2__current.ToString());
        }
        Assert.False(generic.MoveNext());
        Assert.False(boxed.MoveNext());
        // After the four items, _count_5__2 holds the count the generic iterator read.
        Assert.Equal(4, generic._count_5__2);
    }

    [Fact]
    public void BinaryHeapGivesItsItemsInHeapOrder()
    {
        // Six items, with 3 twice, so duplicates must survive heap order.
        var heap = new BinaryHeap<int>(Game.NewBinaryHeap(new[] { 5, 3, 9, 1, 7, 3 }));

        Assert.Equal(6, heap.count);
        Assert.True(heap.hasNext);
        Assert.Equal(1, heap.Peek());
        Assert.Equal(6, heap._used);

        // Resize must enlarge the backing array without losing or adding items.
        int length = heap._heap.Length;
        heap.Resize();
        Assert.True(heap._heap.Length > length);
        Assert.Equal(6, heap.count);

        // Even indexes call Remove and odd ones call RemoveInternal, and ToArray forces all six
        // calls. Both take the smallest item, so the result is ascending with 3 twice.
        var removed = Enumerable.Range(0, 6).Select(i => i % 2 == 0 ? heap.Remove() : heap.RemoveInternal()).ToArray();
        Assert.Equal(new[] { 1, 3, 3, 5, 7, 9 }, removed);
        Assert.False(heap.hasNext);
        Assert.Equal(0, heap.count);
    }

    [Fact]
    public void BinaryHeapComparerReadsBackWhatIsSet()
    {
        var heap = new BinaryHeap<int>(Game.NewBinaryHeap(Numbers));
        Assert.Null(heap._comparer);
        // The native default comparer is viewed as an IComparer through the same pointer, so the
        // read-back can be compared by pointer.
        var comparer = new Il2CppSystem.Collections.Generic.IComparer<int>(Il2CppSystem.Collections.Generic.Comparer<int>.Default.Pointer);

        heap._comparer = comparer;
        Assert.Equal(comparer.Pointer, heap._comparer.Pointer);

        heap._comparer = null;
        Assert.Null(heap._comparer);
    }

    [Fact]
    public void NativeExceptionSurfacesAsIl2CppException()
    {
        var heap = new BinaryHeap<int>(Game.NewBinaryHeap(new[] { 4 }));
        // Removing the only item leaves the heap empty. Peek and RemoveInternal then fail
        // natively, and the failure reaches managed code as an Il2CppException.
        heap.Remove();

        Assert.Contains("empty", Assert.Throws<Il2CppException>(() => heap.Peek()).Message);
        Assert.Contains("empty", Assert.Throws<Il2CppException>(() => heap.RemoveInternal()).Message);
    }

    [Fact]
    public void EmptyArrayIsOnePerTypeAndTheSameOnEachRead()
    {
        Assert.Equal(0, Empty<int>.array.Length);
        Assert.Equal(0, Empty<string>.array.Length);
        Assert.Equal(Empty<int>.array.Pointer, Empty<int>.array.Pointer);
        // Each element type has its own empty array, so int and string give different pointers.
        Assert.NotEqual(Empty<int>.array.Pointer, Empty<string>.array.Pointer);
    }
}
