/*
 * Wraps a native IL2CPP attribute class so managed code can create instances and read or write its
 * category string. The static constructor runs first, resolving the native class from the
 * ApexShared.dll image and caching the field and method handles that every other member passes to
 * the runtime. The string constructor allocates a native object, then invokes the native
 * constructor with the string converted to an IL2CPP string; the category setter takes the same
 * path through the native setter. The backing-field property makes no method call and reads or
 * writes the field directly at its runtime offset.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using UnityEngine;
using UnityEngine.Internal;
using System;

namespace Apex
{
    public class ApexComponentAttribute : Il2CppSystem.Attribute
    {
        public unsafe ApexComponentAttribute(string category)
            : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr))
        {
            IntPtr ptr = default(IntPtr);
            // One-slot argument list holding the native string pointer, handed to
            // il2cpp_runtime_invoke as the constructor's arguments.
            void* ptr2 = stackalloc void*[1];
            *(long*)ptr2 = (long)IL2CPP.ManagedStringToIl2Cpp(category);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr2, out ptr);
            // An exception thrown on the native side comes back in ptr and is raised here as a
            // managed exception.
            Il2CppException.RaiseExceptionIfNecessary(ptr);
        }

        public unsafe string category
        {
            set
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = default(IntPtr);
                void* ptr2 = stackalloc void*[1];
                *(long*)ptr2 = (long)IL2CPP.ManagedStringToIl2Cpp(value);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_category_Private_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr2, out ptr);
                Il2CppException.RaiseExceptionIfNecessary(ptr);
            }
        }

        static ApexComponentAttribute()
        {
            Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "ApexComponentAttribute");
            // Runs the native class's static initialization before the field and method handles
            // are looked up.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr);
            NativeFieldInfoPtr__category_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr, "<category>k__BackingField");
            NativeMethodInfoPtr__ctor_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr, 100663315);
            NativeMethodInfoPtr_set_category_Private_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexComponentAttribute>.NativeClassPtr, 100663316);
        }

        /// <summary>
        /// Wraps an object that already exists natively, so no native constructor is run.
        /// </summary>
        public ApexComponentAttribute(IntPtr pointer)
            : base(pointer)
        {
        }

        public unsafe string _category_k__BackingField
        {
            get
            {
                // The field address is the object pointer plus the offset the runtime reports, and
                // the slot holds a native string pointer that is converted to a managed string.
                IntPtr ptr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__category_k__BackingField));
                return IL2CPP.Il2CppStringToManaged(*(IntPtr*)(void*)ptr);
            }
            set
            {
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Stores through the GC write barrier so the collector is told about the new
                // string reference.
                IL2CPP.il2cpp_gc_wbarrier_set_field(ptr, (IntPtr)((byte*)(void*)ptr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__category_k__BackingField)), IL2CPP.ManagedStringToIl2Cpp(value));
            }
        }

        private unsafe static readonly IntPtr NativeFieldInfoPtr__category_k__BackingField;

        private unsafe static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_0;

        private unsafe static readonly IntPtr NativeMethodInfoPtr_set_category_Private_Void_String_0;
    }
}
