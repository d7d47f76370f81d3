/*
 * Wraps a native IL2CPP attribute class with no arguments or fields, from the ApexShared.dll
 * image. The static constructor resolves the class, runs its native initialization and caches the
 * constructor handle. The public constructor allocates a native object, runs that native
 * constructor and rethrows any native exception, while the pointer constructor wraps an object
 * that already exists.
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
    public sealed class ApexRelevantAssemblyAttribute : Il2CppSystem.Attribute
    {
        public unsafe ApexRelevantAssemblyAttribute()
            : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ApexRelevantAssemblyAttribute>.NativeClassPtr))
        {
            IntPtr ptr = default(IntPtr);
            // A null argument list is passed because the native constructor takes no parameters.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ptr);
            Il2CppException.RaiseExceptionIfNecessary(ptr);
        }

        static ApexRelevantAssemblyAttribute()
        {
            Il2CppClassPointerStore<ApexRelevantAssemblyAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "ApexRelevantAssemblyAttribute");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ApexRelevantAssemblyAttribute>.NativeClassPtr);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexRelevantAssemblyAttribute>.NativeClassPtr, 100663314);
        }

        public ApexRelevantAssemblyAttribute(IntPtr pointer)
            : base(pointer)
        {
        }

        private unsafe static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}
