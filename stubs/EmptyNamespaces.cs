// Replacement of outside code: the namespaces of the interop runtime and of UnityEngine that src/
// names in a using and takes nothing from.
namespace Il2CppInterop.Common.XrefScans { }
namespace Il2CppInterop.Runtime.Attributes { }
namespace Il2CppInterop.Runtime.Injection { }
namespace Il2CppInterop.Runtime.InteropTypes.Fields { }
namespace Il2CppInterop.Runtime.Runtime { }
namespace UnityEngine.Internal { }
