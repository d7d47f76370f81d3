/*
 * Tests for ApexReflection, ApexComponentAttribute, ApexRelevantAssemblyAttribute and the
 * anonymous-type proxies. Items drains a native enumerable into a managed list, and TypeOf turns a
 * native class into an Il2CppSystem.Type. Together they let the tests read the lists of types and
 * assemblies these proxies return. The anonymous-type tests build native objects with
 * Game.NewPair, then check the fields, the getters, ToString, Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;
using Apex;
using Apex.DataStructures;
using Apex.Utilities;
using Il2CppInterop.Runtime;
using Xunit;

public class ReflectionTests
{
    /// <summary>
    /// Steps the native enumerator through MoveNext and Current until it ends, collecting each item
    /// in order.
    /// </summary>
    static List<T> Items<T>(Il2CppSystem.Collections.Generic.IEnumerable<T> items)
    {
        var list = new List<T>();
        var enumerator = items.GetEnumerator();
        while (enumerator.MoveNext())
            list.Add(enumerator.Current);
        return list;
    }

    /// <summary>
    /// Goes from the class pointer to its Il2Cpp type and then to a Type object through
    /// internal_from_handle.
    /// </summary>
    static Il2CppSystem.Type TypeOf<T>() => Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));

    [Fact]
    public void GetRelevantTypesGivesTheTypesOfTheRelevantAssembliesOnly()
    {
        // The list includes types from Apex assemblies and leaves out those from mscorlib and
        // UnityEngine.
        var names = Items(ApexReflection.GetRelevantTypes()).ConvertAll(t => t.ToString());

        Assert.Contains("Apex.ApexComponentAttribute", names);
        Assert.Contains("Apex.DataStructures.BinaryHeap`1", names);
        Assert.DoesNotContain("System.Object", names);
        Assert.DoesNotContain("UnityEngine.GameObject", names);
        // After GetRelevantTypes has run, its three cached lambda fields are filled.
        Assert.NotNull(ApexReflection.__c.__9__0_0);
        Assert.NotNull(ApexReflection.__c.__9__0_1);
        Assert.NotNull(ApexReflection.__c.__9__0_2);
    }

    [Fact]
    public void LambdasAnswerForAnAssembly()
    {
        var lambdas = ApexReflection.__c.__9;
        var apexShared = TypeOf<ApexComponentAttribute>().Assembly;
        var mscorlib = TypeOf<int>().Assembly;

        // The first lambda accepts the assembly that holds ApexComponentAttribute and rejects
        // mscorlib.
        Assert.True(lambdas._GetRelevantTypes_b__0_0(apexShared));
        Assert.False(lambdas._GetRelevantTypes_b__0_0(mscorlib));
        // The second lambda lists the types of one assembly and the third maps an assembly and
        // type pair to a type. BinaryHeap`1 is missing here, so it comes from another relevant
        // assembly.
        var types = Items(lambdas._GetRelevantTypes_b__0_1(apexShared)).ConvertAll(t => lambdas._GetRelevantTypes_b__0_2(apexShared, t).ToString());
        Assert.Contains("Apex.ApexComponentAttribute", types);
        Assert.DoesNotContain("Apex.DataStructures.BinaryHeap`1", types);
        Assert.NotNull(new ApexReflection.__c());
    }

    [Fact]
    public void ApexComponentAttributeHoldsItsCategory()
    {
        // The constructor and the category setter both store into _category_k__BackingField.
        var attribute = new ApexComponentAttribute("Movement");
        Assert.Equal("Movement", attribute._category_k__BackingField);

        attribute.category = "Steering";
        Assert.Equal("Steering", attribute._category_k__BackingField);

        attribute._category_k__BackingField = "Paths";
        Assert.Equal("Paths", attribute._category_k__BackingField);
    }

    [Fact]
    public void ApexRelevantAssemblyAttributeMakesANativeObject()
    {
        Assert.Equal("Apex.ApexRelevantAssemblyAttribute", new ApexRelevantAssemblyAttribute().ToString());
    }

    /// <summary>An object of the anonymous type, an equal twin and one whose second field differs.</summary>
    static (TPair pair, TPair twin, TPair other) Pairs<TPair>(string field0, string field1) where TPair : Il2CppSystem.Object
    {
        // Make names both fields and writes "Seek" into the first and the given int into the
        // second. Activator then picks the proxy's pointer constructor. pair and twin both get 4
        // and other gets 5.
        IntPtr klass = Il2CppClassPointerStore<TPair>.NativeClassPtr;
        TPair Make(int second) => (TPair)Activator.CreateInstance(typeof(TPair), Game.NewPair(klass, field0, field1, "Seek", second));
        return (Make(4), Make(4), Make(5));
    }

    static void AssertEquality<TPair>((TPair pair, TPair twin, TPair other) pairs) where TPair : Il2CppSystem.Object
    {
        // Equal fields give Equals true and the same hash code. A different second field, or null,
        // gives false.
        Assert.True(pairs.pair.Equals(pairs.twin));
        Assert.False(pairs.pair.Equals(pairs.other));
        Assert.False(pairs.pair.Equals((Il2CppSystem.Object)null));
        Assert.Equal(pairs.pair.GetHashCode(), pairs.twin.GetHashCode());
    }

    [Fact]
    public void AnonymousTypesReadCompareAndShowTheirFields()
    {
        var zero = Pairs<__f__AnonymousType0<string, int>>("<asm>i__Field", "<t>i__Field");
        // The getter t reads the second field, 4, while the first field holds "Seek". ToString
        // shows both fields in the order they were declared.
        Assert.Equal((4, "Seek", 4), (zero.pair.t, zero.pair._asm_i__Field, zero.pair._t_i__Field));
        Assert.Equal("{ asm = Seek, t = 4 }", zero.pair.ToString());
        AssertEquality(zero);

        var one = Pairs<__f__AnonymousType1<string, int>>("<t>i__Field", "<p>i__Field");
        Assert.Equal((4, "Seek", 4), (one.pair.p, one.pair._t_i__Field, one.pair._p_i__Field));
        Assert.Equal("{ t = Seek, p = 4 }", one.pair.ToString());
        AssertEquality(one);

        var two = Pairs<__f__AnonymousType2<string, int>>("<t>i__Field", "<f>i__Field");
        Assert.Equal((4, "Seek", 4), (two.pair.f, two.pair._t_i__Field, two.pair._f_i__Field));
        Assert.Equal("{ t = Seek, f = 4 }", two.pair.ToString());
        AssertEquality(two);
    }
}
