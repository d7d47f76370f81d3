/*
 * Wraps the native generic MonoBehaviour Apex.SingleInstanceComponent<T>, closed over T at
 * runtime. The static constructor builds the closed native class with MakeGenericType from the
 * open type and T, then stores its pointer in the shared class-pointer store. It resolves the
 * field and method handles against that closed class, so each T has its own handles. Awake invokes
 * its handle directly, while OnDestroy and OnAwake first resolve the implementation on the
 * object's runtime class. The parameterless constructor allocates and constructs a native object;
 * the IntPtr constructor only wraps an existing one.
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
    public class SingleInstanceComponent<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static readonly IntPtr NativeFieldInfoPtr__instanceMark;

        private static readonly IntPtr NativeMethodInfoPtr_Awake_Private_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr_OnDestroy_Protected_Virtual_New_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr_OnAwake_Protected_Virtual_New_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_0;

        public unsafe static int _instanceMark
        {
            get
            {
                int value;
                // The value is read from the closed class for this T, because the field handle was
                // looked up on that class.
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__instanceMark, &value);
                return value;
            }
        }

        public unsafe void Awake()
        {
            // This call is made for its null check alone: it throws if this wrapper has no native
            // object, before anything is invoked.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            // The handle is invoked as is, with this object as receiver and no arguments, so no
            // virtual lookup takes place.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Awake_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public virtual unsafe void OnDestroy()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            // il2cpp_object_get_virtual_method finds the implementation for the object's runtime
            // class, so an override in a native subclass runs instead of this base method.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnDestroy_Protected_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        public virtual unsafe void OnAwake()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            // OnAwake uses the same virtual lookup as OnDestroy, so native overrides are honored
            // here too.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnAwake_Protected_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// A new native object of the closed class is allocated and wrapped through the IntPtr
        /// constructor. The native constructor is then run explicitly, since il2cpp_object_new only
        /// allocates.
        /// </summary>
        public unsafe SingleInstanceComponent()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr))
        {
            IntPtr intPtr = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Protected_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        static SingleInstanceComponent()
        {
            // The open generic type is found by its metadata name, which carries the arity suffix.
            global::Il2CppSystem.Type openType = global::Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "SingleInstanceComponent`1")));
            global::Il2CppSystem.Type argumentType = global::Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));
            // This closes the open type over T natively and stores the class pointer. The
            // constructor's allocation and every handle lookup below depend on that pointer, so it
            // must be set first.
            Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(openType.MakeGenericType(new Il2CppReferenceArray<global::Il2CppSystem.Type>(new global::Il2CppSystem.Type[] { argumentType })).TypeHandle.value);
            // This runs the closed class's native static initializer, so _instanceMark holds its
            // initialized value before any read.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr);
            NativeFieldInfoPtr__instanceMark = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr, "_instanceMark");
            // The tokens are the same for every T, but resolving them on the closed class yields
            // methods bound to this instantiation.
            NativeMethodInfoPtr_Awake_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr, 100663355);
            NativeMethodInfoPtr_OnDestroy_Protected_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr, 100663356);
            NativeMethodInfoPtr_OnAwake_Protected_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr, 100663357);
            NativeMethodInfoPtr__ctor_Protected_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SingleInstanceComponent<T>>.NativeClassPtr, 100663358);
        }

        /// <summary>
        /// This wraps an existing native object without allocating or constructing one. The
        /// parameterless constructor relies on it to attach the object it has just allocated.
        /// </summary>
        public SingleInstanceComponent(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
