/*
 * Lets managed code call a native IL2CPP generic heap object through method handles. The static
 * constructor resolves the closed generic class for T once, registers its class pointer and runs
 * the runtime class initializer. It then looks up method handles by metadata token. Remove invokes
 * its stored handle on this object's native pointer and converts the returned pointer back to T.
 */
namespace Apex.DataStructures {
    public class BinaryHeap<T> : BinaryHeapBase<T> {
        private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_Int32_IComparer_1_T_0;
        private static readonly nint NativeMethodInfoPtr_Add_Public_Void_T_0;
        private static readonly nint NativeMethodInfoPtr_Remove_Public_T_0;

        /// <summary>
        /// Runs once per T, before any instance member is used, so the handle Remove needs is
        /// already set.
        /// </summary>
        static BinaryHeap(){
            var genericClass = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("SoldeVan.dll", "Apex.DataStructures", "BinaryHeap`1");
            var genericType = Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(genericClass));
            var argumentType = Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(Il2CppInterop.Runtime.Il2CppClassPointerStore<T>.NativeClassPtr));
            var typeArguments = new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { argumentType });
            // Closes the open generic over T's runtime type, then takes the native class pointer
            // of that closed type.
            var classPtr = Il2CppInterop.Runtime.IL2CPP.il2cpp_class_from_type(genericType.MakeGenericType(typeArguments).TypeHandle.value);
            Il2CppInterop.Runtime.Il2CppClassPointerStore<BinaryHeap<T>>.NativeClassPtr = classPtr;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(classPtr);
            NativeMethodInfoPtr__ctor_Public_Void_Int32_IComparer_1_T_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(classPtr, 100663457);
            NativeMethodInfoPtr_Add_Public_Void_T_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(classPtr, 100663458);
            NativeMethodInfoPtr_Remove_Public_T_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(classPtr, 100663459);
        }

        /// <summary>
        /// Wraps an existing native object pointer; no native constructor runs here.
        /// </summary>
        public BinaryHeap(nint pointer) : base(pointer) {}

        public unsafe T Remove(){
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            nint ex;
            // Remove takes no arguments, hence null; a failure inside the native call is returned
            // through ex instead of being thrown.
            var result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Remove_Public_T_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ex);
            // Raises a managed exception if the native call reported one, before the result is
            // read.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(ex);
            return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<T>(result, false, true);
        }
    }
}
