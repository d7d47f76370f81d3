/*
 * Binds this type to the native load balancer class and resolves the handle of its Add method. Add
 * takes a balanced item and two float values and returns a handle.
 */
using System;
using Il2CppInterop.Runtime;

namespace Apex.LoadBalancing
{
    public class ILoadBalancer : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        private static readonly nint NativeMethodInfoPtr_Add_Public_Abstract_Virtual_New_ILoadBalancedHandle_ILoadBalanced_Single_Single_0;

        static ILoadBalancer()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancer>.NativeClassPtr = IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.LoadBalancing", "ILoadBalancer");
            // The lookup reads the class pointer set just above, so it must come after it.
            NativeMethodInfoPtr_Add_Public_Abstract_Virtual_New_ILoadBalancedHandle_ILoadBalanced_Single_Single_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ILoadBalancer>.NativeClassPtr, 100663383);
        }

        /// <summary>
        /// Wraps an existing native pointer without allocating.
        /// </summary>
        public ILoadBalancer(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
