/*
 * Forwards managed extension calls to static methods of the native Apex.SharedExtensions class in
 * ApexShared.dll through the IL2CPP runtime. The static constructor resolves method handles by
 * metadata token. Each generic wrapper then takes a pointer already instantiated over its type
 * argument from a nested holder class, which builds it once per T through MakeGenericMethod. Every
 * wrapper puts its arguments in a stack buffer as native pointers and invokes with a zero instance
 * because the targets are static. It then turns any reported native exception into a managed one
 * before a result is read.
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
using String = System.String;

namespace Apex
{
    public static class SharedExtensions
    {
        /// <summary>
        /// These are open method handles filled by the static constructor. The generic ones are
        /// never invoked as they stand; they are templates that the holder classes below
        /// instantiate per type argument.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0;

        /// <summary>
        /// This one is not generic, so ExpandFromPascal invokes this handle directly with no holder
        /// class.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_ExpandFromPascal_Public_Static_String_String_0;

        /// <summary>
        /// The static field initializer runs the first time a given T touches this holder, so the
        /// instantiation is built once per T and reused afterwards. Reading the open handle here is
        /// safe in order because accessing a static field of SharedExtensions first runs its static
        /// constructor.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0<T>
        {
            internal static IntPtr Pointer = MakeGenericMethod<T>(NativeMethodInfoPtr_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0);
        }

        private sealed class MethodInfoStoreGeneric_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0<T>
        {
            internal static IntPtr Pointer = MakeGenericMethod<T>(NativeMethodInfoPtr_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0);
        }

        private sealed class MethodInfoStoreGeneric_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0<T>
        {
            internal static IntPtr Pointer = MakeGenericMethod<T>(NativeMethodInfoPtr_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0);
        }

        private sealed class MethodInfoStoreGeneric_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0<T>
        {
            internal static IntPtr Pointer = MakeGenericMethod<T>(NativeMethodInfoPtr_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0);
        }

        private sealed class MethodInfoStoreGeneric_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0<T>
        {
            internal static IntPtr Pointer = MakeGenericMethod<T>(NativeMethodInfoPtr_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0);
        }

        /// <summary>
        /// Resolves the class and every method once, before any call needs them. A static class can
        /// be no type argument, so the class pointer is not kept.
        /// </summary>
        static SharedExtensions()
        {
            // The class is found by assembly file name, namespace and type name. Class init then
            // runs the native static initializer, so the class is ready before any invoke.
            IntPtr classPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "SharedExtensions");
            IL2CPP.il2cpp_runtime_class_init(classPtr);
            // Resolving by metadata token avoids matching overloads or generic signatures by name.
            // Each number must equal the token of the intended method in ApexShared.dll, or a
            // different method is called.
            NativeMethodInfoPtr_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663317);
            NativeMethodInfoPtr_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663318);
            NativeMethodInfoPtr_EnsureCapacity_Public_Static_Void_List_1_T_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663319);
            NativeMethodInfoPtr_GetAttribute_Public_Static_T_ICustomAttributeProvider_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663320);
            NativeMethodInfoPtr_IsDefined_Public_Static_Boolean_ICustomAttributeProvider_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663321);
            NativeMethodInfoPtr_ExpandFromPascal_Public_Static_String_String_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663322);
        }

        /// <summary>
        /// The native instantiation of a generic method over T, computed as ComponentHelper's store
        /// computes it. A zero class stands for the method's own class.
        /// </summary>
        internal static IntPtr MakeGenericMethod<T>(IntPtr method) => IL2CPP.il2cpp_method_get_from_reflection(
            IL2CPP.Il2CppObjectBaseToPtrNotNull(
                new Il2CppSystem.Reflection.MethodInfo(IL2CPP.il2cpp_method_get_object(method, IntPtr.Zero))
                .MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
                {
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr))
                }))));

        public unsafe static void Apply<T>(this global::Il2CppSystem.Collections.Generic.IEnumerable<T> list, global::Il2CppSystem.Action<T> action)
        {
            // This receives the native exception object, if any; zero means the call completed
            // without throwing.
            IntPtr intPtr = default(IntPtr);
            // There are two argument slots in parameter order, the collection and then the
            // delegate. A static method takes no receiver slot.
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(list);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(action);
            // The per-T pointer from the holder is used, not the open handle, and the zero
            // instance marks a static call.
            IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_Apply_Public_Static_Void_IEnumerable_1_T_Action_1_T_0<T>.Pointer, IntPtr.Zero, (void**)ptr, out intPtr);
            // A non-zero exception pointer becomes a managed exception here, so native failures
            // surface at the caller.
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public unsafe static void AddRange<T>(this global::Il2CppSystem.Collections.Generic.ICollection<T> list, global::Il2CppSystem.Collections.Generic.IEnumerable<T> items)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(list);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(items);
            // This follows the same pattern as Apply: the collection goes in slot 0 and the items
            // in slot 1, with a static invoke through the per-T handle.
            IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_AddRange_Public_Static_Void_ICollection_1_T_IEnumerable_1_T_0<T>.Pointer, IntPtr.Zero, (void**)ptr, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public unsafe static string ExpandFromPascal(this string pascalString)
        {
            IntPtr intPtr = default(IntPtr);
            // The single slot holds the managed string after conversion to a native string object.
            IntPtr* ptr = stackalloc IntPtr[1];
            *ptr = IL2CPP.ManagedStringToIl2Cpp(pascalString);
            // The return value is the native string object pointer. It is only converted after the
            // exception check, because on failure it carries no result.
            IntPtr value = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ExpandFromPascal_Public_Static_String_String_0, IntPtr.Zero, (void**)ptr, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // The native string is copied back into a managed string for the caller.
            return IL2CPP.Il2CppStringToManaged(value);
        }
    }
}
