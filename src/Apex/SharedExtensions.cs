using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using String = System.String;

namespace Apex
{
    /// <summary>
    /// Wrappers that forward each call to the native helper of the same name. Every call passes
    /// IntPtr.Zero as the instance because the native methods are static.
    /// </summary>
    public static class SharedExtensions
    {
        private static readonly IntPtr NativeMethodInfoPtr_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_ExpandFromPascal_Public_Static_String_String_0;

        /// <summary>
        /// Holds one method pointer per closed type argument, since a generic native method has its
        /// own method info for each T.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0<T>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0<T>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0<T>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0<T>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0<T>
        {
            internal static IntPtr Pointer;
        }

        public unsafe static void Apply<T>(this global::Il2CppSystem.Collections.Generic.IEnumerable<T> list, global::Il2CppSystem.Action<T> action)
        {
            IntPtr intPtr = default(IntPtr);
            // Argument slots must follow the native parameter order: the collection first, then
            // the action.
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(list);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(action);
            IntPtr value = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0<T>.Pointer, IntPtr.Zero, (void**)ptr, out intPtr);
            // Turns a native exception reported through intPtr into a managed throw; without it a
            // native failure would go unnoticed.
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public unsafe static void AddRange<T>(this global::Il2CppSystem.Collections.Generic.ICollection<T> list, global::Il2CppSystem.Collections.Generic.IEnumerable<T> items)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(list);
            // Slot 1 holds the items to add; swapping the slots would hand each argument to the
            // wrong native parameter.
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(items);
            IntPtr value = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0<T>.Pointer, IntPtr.Zero, (void**)ptr, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public unsafe static string ExpandFromPascal(this string pascalString)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[1];
            *ptr = IL2CPP.ManagedStringToIl2Cpp(pascalString);
            IntPtr value = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ExpandFromPascal_Public_Static_String_String_0, IntPtr.Zero, (void**)ptr, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            return IL2CPP.Il2CppStringToManaged(value);
        }
    }
}
