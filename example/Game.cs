using System;
using Il2CppInterop.Runtime;

/// <summary>
/// The game's part: it makes native objects and calls native methods as the game would, through
/// the IL2CPP functions.
/// </summary>
public static unsafe class Game
{
    /// <summary>
    /// Runs a native method. Each argument slot holds an object pointer, or for a value type a
    /// pointer to the value.
    /// </summary>
    public static IntPtr Call(IntPtr method, IntPtr self, params IntPtr[] args)
    {
        fixed (IntPtr* slots = args)
        {
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(method, self, (void**)slots, out IntPtr exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return result;
        }
    }

    /// <summary>A new native object of klass, made by the constructor at ctorToken.</summary>
    public static IntPtr New(IntPtr klass, int ctorToken, params IntPtr[] args)
    {
        IntPtr obj = IL2CPP.il2cpp_object_new(klass);
        Call(IL2CPP.GetIl2CppMethodByToken(klass, ctorToken), obj, args);
        return obj;
    }

    /// <summary>The address of a field of obj, an object of klass.</summary>
    public static IntPtr Field(IntPtr obj, IntPtr klass, string name) => obj + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(klass, name));

    /// <summary>A native DynamicArray (capacity 2) with the numbers added.</summary>
    public static IntPtr NewDynamicArray(int[] numbers)
    {
        IntPtr klass = Il2CppClassPointerStore<Apex.DataStructures.DynamicArray<int>>.NativeClassPtr;
        int capacity = 2;
        IntPtr array = New(klass, 100663474, (IntPtr)(&capacity));
        foreach (int number in numbers)
        {
            int value = number;
            Call(IL2CPP.GetIl2CppMethodByToken(klass, 100663477), array, (IntPtr)(&value));
        }
        return array;
    }

    /// <summary>A native BinaryHeap (capacity 2, no comparer) with the numbers added.</summary>
    public static IntPtr NewBinaryHeap(int[] numbers)
    {
        IntPtr klass = Il2CppClassPointerStore<Apex.DataStructures.BinaryHeap<int>>.NativeClassPtr;
        int capacity = 2;
        IntPtr heap = New(klass, 100663457, (IntPtr)(&capacity), IntPtr.Zero);
        foreach (int number in numbers)
        {
            int value = number;
            Call(IL2CPP.GetIl2CppMethodByToken(klass, 100663458), heap, (IntPtr)(&value));
        }
        return heap;
    }

    /// <summary>A native anonymous-type object of klass with its two fields written.</summary>
    public static IntPtr NewPair(IntPtr klass, string field0, string field1, string first, int second)
    {
        IntPtr pair = IL2CPP.il2cpp_object_new(klass);
        *(IntPtr*)Field(pair, klass, field0) = IL2CPP.ManagedStringToIl2Cpp(first);
        *(int*)Field(pair, klass, field1) = second;
        return pair;
    }

    /// <summary>The stand-in's class of that name that implements a load-balancing interface of SoldeVan.dll.</summary>
    public static IntPtr StandIn(string name) => IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.LoadBalancing", name);
}
