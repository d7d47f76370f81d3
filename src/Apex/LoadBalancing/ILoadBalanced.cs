/*
 * Lets managed code read the repeat flag of a native IL2CPP object. The static constructor
 * resolves the native class and its method handles once. The repeat getter then dispatches through
 * the object's runtime class, so a subclass override is the one that runs, and unboxes the result.
 */
using System;
using Il2CppInterop.Runtime;

namespace Apex.LoadBalancing
{
    public class ILoadBalanced : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        private static readonly nint NativeMethodInfoPtr_get_repeat_Public_Abstract_Virtual_New_Boolean_0;

        private static readonly nint NativeMethodInfoPtr_ExecuteUpdate_Public_Abstract_Virtual_New_Nullable_1_Single_Single_Single_0;

        public unsafe virtual bool repeat
        {
            get
            {
                // Throws at once if the wrapper holds no native object, before any invoke is
                // attempted.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default;
                // The virtual lookup picks the runtime type's override of the abstract getter; the
                // argument array is null because the getter takes none.
                IntPtr returnValue = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ILoadBalanced.NativeMethodInfoPtr_get_repeat_Public_Abstract_Virtual_New_Boolean_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
                Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
                // A native exception has already been rethrown above, so this unbox reads a real
                // boxed bool.
                return *(bool*)IL2CPP.il2cpp_object_unbox(returnValue);
            }
        }

        static ILoadBalanced()
        {
            // The class pointer is stored first because both method lookups below read it.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalanced>.NativeClassPtr = IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.LoadBalancing", "ILoadBalanced");
            NativeMethodInfoPtr_get_repeat_Public_Abstract_Virtual_New_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalanced>.NativeClassPtr, 100663378);
            NativeMethodInfoPtr_ExecuteUpdate_Public_Abstract_Virtual_New_Nullable_1_Single_Single_Single_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalanced>.NativeClassPtr, 100663379);
        }

        public ILoadBalanced(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
