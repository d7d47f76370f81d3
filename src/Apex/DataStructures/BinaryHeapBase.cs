/*
 * Wraps a native runtime object of a generic binary heap so managed code can read and write its
 * three fields and invoke a few of its methods. The static constructor resolves the native class
 * closed over T, runs that class's initializer and caches the field and method handles. Every
 * member depends on those handles, so the static constructor must finish before any instance is
 * touched. Field accessors read or write memory at the object pointer plus the field offset.
 * Method members go through il2cpp_runtime_invoke, rethrow any native exception, and then convert
 * the returned object.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Apex.DataStructures
{
    public class BinaryHeapBase<T> : Il2CppSystem.Object
    {
        /// <summary>
        /// Wraps an existing native object pointer; it neither allocates a native heap nor invokes
        /// the native constructor.
        /// </summary>
        unsafe public BinaryHeapBase(IntPtr pointer) : base(pointer) { }

        unsafe public int _used
        {
            get
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Reads the int straight from object memory, so no native heap logic runs. If the
                // offset were 0x10, the four bytes starting at thisPtr + 0x10 are returned.
                return *(int*)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used));
            }
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used)) = value;
            }
        }

        unsafe public Il2CppArrayBase<T> _heap
        {
            get
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Each get builds a new array wrapper over the pointer stored in the field.
                return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(*(IntPtr*)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__heap)));
            }
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Reference fields must be written through the GC write barrier, so the collector
                // sees the new reference; a raw pointer store could leave it unnoticed.
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, (IntPtr)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__heap)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        unsafe public Il2CppSystem.Collections.Generic.IComparer<T> _comparer
        {
            get
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr value = *(IntPtr*)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__comparer));
                // A zero field maps to null; otherwise each get creates a new wrapper, so two
                // reads return distinct managed objects for the same native comparer.
                return value == IntPtr.Zero ? null : new(value);
            }
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Goes through the same write barrier as the _heap setter, for the same reason.
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, (IntPtr)((byte*)thisPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__comparer)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        unsafe public int count
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Unlike _used, this calls the native getter with no arguments, so the value comes
                // from the heap's own logic rather than a raw field read.
                IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_count_Public_Int32_0, self, null, out var exception);
                // Surfaces a native exception as a managed one before the possibly invalid result
                // pointer is used.
                Il2CppException.RaiseExceptionIfNecessary(exception);
                // A value-type return comes back boxed; unboxing yields a pointer to the int
                // inside the box.
                return *(int*)IL2CPP.il2cpp_object_unbox(result);
            }
        }

        unsafe public bool hasNext
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_hasNext_Public_Boolean_0, self, null, out var exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                // Reads the boxed bool the same way count reads its int.
                return *(bool*)IL2CPP.il2cpp_object_unbox(result);
            }
        }

        unsafe public T Peek()
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Peek_Public_T_0, self, null, out var exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            // The invoke result is a returned object, so a value-type T arrives boxed and is
            // unboxed; a reference-type T is the object itself.
            return IL2CPP.PointerToValueGeneric<T>(result, false, true);
        }

        unsafe public void Resize()
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The native method returns nothing, so the invoke result is dropped after the
            // exception check.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Resize_Public_Void_0, self, null, out var exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        unsafe public T RemoveInternal()
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The handle's name marks the native method as protected, yet it is reachable here
            // through its cached method pointer.
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_RemoveInternal_Protected_T_0, self, null, out var exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            // Converts the result the same way Peek does, unboxing a value-type T.
            return IL2CPP.PointerToValueGeneric<T>(result, false, true);
        }

        static BinaryHeapBase()
        {
            // Finds the open generic class in ApexShared.dll, closes it over T's native class via
            // MakeGenericType, and turns the resulting type handle back into a class pointer. This
            // requires T's native class pointer to be available at this point.
            Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.DataStructures", "BinaryHeapBase`1"))).MakeGenericType(new(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
            // Runs the native static initializer before any field or method of the class is used.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr);
            // Field handles are looked up by name; offsets are fetched from them on every access
            // rather than stored.
            NativeFieldInfoPtr__used = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, "_used");
            NativeFieldInfoPtr__heap = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, "_heap");
            NativeFieldInfoPtr__comparer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, "_comparer");
            // Method handles are resolved by metadata token within the closed class, not by name;
            // the token values are used as they stand.
            NativeMethodInfoPtr__ctor_Protected_Void_Int32_IComparer_1_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663460);
            NativeMethodInfoPtr_get_count_Public_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663461);
            NativeMethodInfoPtr_get_hasNext_Public_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663462);
            NativeMethodInfoPtr_Peek_Public_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663463);
            NativeMethodInfoPtr_Remove_Public_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663464);
            NativeMethodInfoPtr_ReheapifyUpFrom_Public_Void_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663465);
            NativeMethodInfoPtr_ReheapifyDownFrom_Public_Void_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663466);
            NativeMethodInfoPtr_ReheapifyDownFrom_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663467);
            NativeMethodInfoPtr_Resize_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663468);
            NativeMethodInfoPtr_AddInternal_Protected_Void_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663469);
            NativeMethodInfoPtr_RemoveInternal_Protected_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663470);
            NativeMethodInfoPtr_Remove_Private_T_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663471);
            NativeMethodInfoPtr_ReheapifyUp_Private_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663472);
            NativeMethodInfoPtr_ReheapifyDown_Private_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryHeapBase<T>>.NativeClassPtr, 100663473);
        }

        /// <summary>
        /// Set only in the static constructor; each _used access passes it to
        /// il2cpp_field_get_offset.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__used;

        private static readonly IntPtr NativeFieldInfoPtr__heap;

        private static readonly IntPtr NativeFieldInfoPtr__comparer;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_Int32_IComparer_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_count_Public_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_hasNext_Public_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_Peek_Public_T_0;

        /// <summary>
        /// Remove and ReheapifyDownFrom each have two handles with different tokens, so the handle
        /// passed to invoke decides which overload runs.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_Remove_Public_T_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_ReheapifyUpFrom_Public_Void_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_ReheapifyDownFrom_Public_Void_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_ReheapifyDownFrom_Public_Void_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_Resize_Public_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr_AddInternal_Protected_Void_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_RemoveInternal_Protected_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_Remove_Private_T_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_ReheapifyUp_Private_Void_Int32_0;

        /// <summary>
        /// Like every handle above, it is readonly and assigned once, in the static constructor.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_ReheapifyDown_Private_Void_Int32_0;
    }
}
