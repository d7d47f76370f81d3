/*
 * Wraps a native handle that exposes three void calls: Stop, Pause and Resume. Each call follows
 * the same steps: check the native pointer, resolve the override on the object's runtime class,
 * invoke with no arguments, and rethrow any native exception as a managed one. The static
 * constructor looks up the method handles once, against the class pointer it stores, so they are
 * set before any instance method can run.
 */
using System;
using Il2CppInterop.Runtime;

namespace Apex.LoadBalancing
{
    public class ILoadBalancedHandle : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        private static readonly nint NativeMethodInfoPtr_Stop_Public_Abstract_Virtual_New_Void_0;

        private static readonly nint NativeMethodInfoPtr_Pause_Public_Abstract_Virtual_New_Void_0;

        private static readonly nint NativeMethodInfoPtr_Resume_Public_Abstract_Virtual_New_Void_0;

        public unsafe virtual void Stop()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            // The invoke result is discarded because the native method returns void; only the
            // exception slot matters.
            _ = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ILoadBalancedHandle.NativeMethodInfoPtr_Stop_Public_Abstract_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
            // Without this check a failure inside the native Stop would pass silently.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        public unsafe virtual void Pause()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            // Same dispatch as Stop, but with the Pause handle, so a subclass override of Pause
            // runs.
            _ = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ILoadBalancedHandle.NativeMethodInfoPtr_Pause_Public_Abstract_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        public unsafe virtual void Resume()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            // Same dispatch again with the Resume handle; the three calls share no state beyond
            // the native object.
            _ = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ILoadBalancedHandle.NativeMethodInfoPtr_Resume_Public_Abstract_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        static ILoadBalancedHandle()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancedHandle>.NativeClassPtr = IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.LoadBalancing", "ILoadBalancedHandle");
            // Each method lookup needs the class pointer assigned on the line above, so these
            // three lookups must stay after it.
            NativeMethodInfoPtr_Stop_Public_Abstract_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancedHandle>.NativeClassPtr, 100663380);
            NativeMethodInfoPtr_Pause_Public_Abstract_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancedHandle>.NativeClassPtr, 100663381);
            NativeMethodInfoPtr_Resume_Public_Abstract_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancedHandle>.NativeClassPtr, 100663382);
        }

        /// <summary>
        /// Only wraps an existing native pointer; it creates no native object.
        /// </summary>
        public ILoadBalancedHandle(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
