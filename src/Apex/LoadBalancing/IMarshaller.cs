/*
 * Binds this type to its native class only; it has no methods, so instances serve as typed
 * wrappers around existing native pointers.
 */
using System;
using Il2CppInterop.Runtime;

namespace Apex.LoadBalancing
{
    public class IMarshaller : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        static IMarshaller()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<IMarshaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.LoadBalancing", "IMarshaller");
        }

        public IMarshaller(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
