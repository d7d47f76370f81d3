/*
 * Tests for Apex extension helpers, ComponentHelper, SharedUnityExtensions and
 * SingleInstanceComponent. They run these on native objects: DynamicArrays built by Game, native
 * lists and GameObjects made with new. The component tests check what can be found in the scene
 * before and after AddIfMissing, and how the static _instanceMark changes as instances wake and
 * are destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Apex;
using Apex.Utilities;
using UnityEngine;
using Xunit;

public class ExtensionTests
{
    static readonly int[] Numbers = { 5, 3, 9, 1 };

    [Fact]
    public void ExpandFromPascalSpacesTheWords()
    {
        // A space goes before each later capital: "SomePascalName" becomes "Some Pascal Name". A
        // single word or an all-lower-case string comes back unchanged.
        Assert.Equal("Some Pascal Name", "SomePascalName".ExpandFromPascal());
        Assert.Equal("Word", "Word".ExpandFromPascal());
        Assert.Equal("lower", "lower".ExpandFromPascal());
    }

    [Fact]
    public void ApplyRunsTheActionOnEachItemInOrder()
    {
        var items = new Il2CppSystem.Collections.Generic.IEnumerable<int>(Game.NewDynamicArray(Numbers));
        var seen = new List<int>();

        // Apply hands each item to seen.Add, so seen ends up holding the array's items in the
        // array's order.
        items.Apply<int>(new Action<int>(seen.Add));

        Assert.Equal(Numbers, seen);
    }

    [Fact]
    public void AddRangeAddsTheItemsToTheList()
    {
        var list = new Il2CppSystem.Collections.Generic.List<int>();

        // The ICollection view shares the list's pointer, so AddRange appends to the same native
        // list that Count reads.
        new Il2CppSystem.Collections.Generic.ICollection<int>(list.Pointer).AddRange(new Il2CppSystem.Collections.Generic.IEnumerable<int>(Game.NewDynamicArray(Numbers)));

        Assert.Equal(4, list.Count);
        Assert.Equal(Numbers, Enumerable.Range(0, list.Count).Select(i => list[i]));
    }

    [Fact]
    public void AddIfMissingAddsOnceAndTheSceneFindsIt()
    {
        Assert.Null(ComponentHelper.FindFirstComponentInScene<ApexQuickStartComponent>());
        var gameObject = new GameObject();

        // The first call adds the component and returns true. The second finds it already there
        // and returns false.
        Assert.True(gameObject.AddIfMissing<ApexQuickStartComponent>());
        Assert.False(gameObject.AddIfMissing<ApexQuickStartComponent>());

        var found = ComponentHelper.FindFirstComponentInScene<ApexQuickStartComponent>();
        Assert.NotNull(found);
        Assert.Equal("Apex.ApexQuickStartComponent", found.ToString());
        // A second GameObject gets its own component, yet the scene search still returns the one
        // found before.
        Assert.True(new GameObject().AddIfMissing<ApexQuickStartComponent>());
        Assert.Equal(found.Pointer, ComponentHelper.FindFirstComponentInScene<ApexQuickStartComponent>().Pointer);
    }

    [Fact]
    public void XzPlaneIsTheXzPlane()
    {
        Plane plane = SharedUnityExtensions._xzPlane;

        // Normal (0, 1, 0) with distance 0 is the plane y = 0.
        Assert.Equal((0f, 1f, 0f), (plane.normal.x, plane.normal.y, plane.normal.z));
        Assert.Equal(0f, plane.distance);
    }

    [Fact]
    public void SingleInstanceComponentMarksTheFirstInstance()
    {
        var first = new SingleInstanceComponent<ApexQuickStartComponent>();
        var second = new SingleInstanceComponent<ApexQuickStartComponent>();
        Assert.Equal(0, SingleInstanceComponent<ApexQuickStartComponent>._instanceMark);

        // Trace of _instanceMark: it starts at 0 and the first Awake sets a nonzero mark. A second
        // Awake and that instance's OnDestroy leave the mark alone. Only the first instance's
        // OnDestroy clears it back to 0, after which a later Awake sets a different mark.
        first.Awake();
        int mark = SingleInstanceComponent<ApexQuickStartComponent>._instanceMark;
        Assert.NotEqual(0, mark);
        second.Awake();
        Assert.Equal(mark, SingleInstanceComponent<ApexQuickStartComponent>._instanceMark);
        second.OnDestroy();
        Assert.Equal(mark, SingleInstanceComponent<ApexQuickStartComponent>._instanceMark);
        first.OnAwake();
        first.OnDestroy();
        Assert.Equal(0, SingleInstanceComponent<ApexQuickStartComponent>._instanceMark);

        second.Awake();
        Assert.NotEqual(mark, SingleInstanceComponent<ApexQuickStartComponent>._instanceMark);
    }

    [Fact]
    public void ApexQuickStartComponentMakesANativeObject()
    {
        Assert.Equal("Apex.ApexQuickStartComponent", new ApexQuickStartComponent().ToString());
    }
}
