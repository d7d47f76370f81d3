/*
 * Exposes the native Apex.SharedUnityExtensions class: a static Plane field read by value, and a
 * generic AddIfMissing wrapper over GameObject. The static constructor initializes the native
 * class, then resolves the field by name and the methods by metadata token. Generic wrappers get a
 * per-T method instantiation from nested holders that call SharedExtensions.MakeGenericMethod on
 * the open handles stored here.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Apex
{
    public static class SharedUnityExtensions
    {
        /// <summary>
        /// This is a handle to the native field, not its value. The _xzPlane getter copies the
        /// current value out of native memory on each read.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__xzPlane;

        private static readonly IntPtr NativeMethodInfoPtr_As_Public_Static_T_Component_Boolean_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_As_Public_Static_T_GameObject_Boolean_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_Boolean_byref_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_0;

        /// <summary>
        /// Each holder instantiates its open handle over T on first use and keeps the pointer for
        /// later calls with the same T.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_As_Public_Static_T_Component_Boolean_Boolean_0<T>
        {
            internal static IntPtr Pointer = SharedExtensions.MakeGenericMethod<T>(NativeMethodInfoPtr_As_Public_Static_T_Component_Boolean_Boolean_0);
        }

        private sealed class MethodInfoStoreGeneric_As_Public_Static_T_GameObject_Boolean_Boolean_0<T>
        {
            internal static IntPtr Pointer = SharedExtensions.MakeGenericMethod<T>(NativeMethodInfoPtr_As_Public_Static_T_GameObject_Boolean_Boolean_0);
        }

        private sealed class MethodInfoStoreGeneric_AddIfMissing_Public_Static_Boolean_GameObject_Boolean_byref_T_0<T>
        {
            internal static IntPtr Pointer = SharedExtensions.MakeGenericMethod<T>(NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_Boolean_byref_T_0);
        }

        private sealed class MethodInfoStoreGeneric_AddIfMissing_Public_Static_Boolean_GameObject_0<T>
        {
            internal static IntPtr Pointer = SharedExtensions.MakeGenericMethod<T>(NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_0);
        }

        static SharedUnityExtensions()
        {
            IntPtr classPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "SharedUnityExtensions");
            // Class init sets _xzPlane before its first read.
            IL2CPP.il2cpp_runtime_class_init(classPtr);
            // The field is looked up by name, while the methods below are resolved by token.
            NativeFieldInfoPtr__xzPlane = IL2CPP.GetIl2CppField(classPtr, "_xzPlane");
            NativeMethodInfoPtr_As_Public_Static_T_Component_Boolean_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663323);
            NativeMethodInfoPtr_As_Public_Static_T_GameObject_Boolean_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663324);
            NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_Boolean_byref_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663325);
            NativeMethodInfoPtr_AddIfMissing_Public_Static_Boolean_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663326);
        }

        public unsafe static bool AddIfMissing<T>(this GameObject target) where T : Component
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[1];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(target);
            // The native method returns a boxed bool, so the result is an object pointer rather
            // than the value itself.
            IntPtr value = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_AddIfMissing_Public_Static_Boolean_GameObject_0<T>.Pointer, IntPtr.Zero, (void**)ptr, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // Unboxing yields a pointer to the box's payload, which is read as a single bool.
            return *(bool*)IL2CPP.il2cpp_object_unbox(value);
        }

        public unsafe static Plane _xzPlane
        {
            get
            {
                Plane value;
                // The Plane struct is copied straight into the local. This relies on the managed
                // Plane having the same memory layout as the native one.
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__xzPlane, &value);
                return value;
            }
        }
    }
}
