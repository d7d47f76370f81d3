/*
 * Wraps a native Unity component class from ApexShared.dll so managed code can create one or bind
 * to one that already exists. The static constructor looks up the native class and two method
 * handles once. The parameterless constructor then allocates a native object, wraps it, and runs
 * the native constructor on it, turning any native exception into a managed one.
 */
using System;
using Apex;
using UnityEngine;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Injection;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Common;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.InteropTypes.Fields;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Common.XrefScans;
namespace Apex
{
	public class ApexQuickStartComponent : MonoBehaviour
	{
		/// <summary>
		/// Allocation happens first, in the chained pointer constructor, so the native constructor
		/// invoked below runs on an object this wrapper already holds. C# runs the static
		/// constructor before this point, so the class pointer is already set.
		/// </summary>
		public unsafe ApexQuickStartComponent() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ApexQuickStartComponent>.NativeClassPtr))
		{
			IntPtr exception;
			IL2CPP.il2cpp_runtime_invoke(ApexQuickStartComponent.NativeMethodInfoPtr__ctor_Protected_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		static ApexQuickStartComponent()
		{
			Il2CppClassPointerStore<ApexQuickStartComponent>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex", "ApexQuickStartComponent");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ApexQuickStartComponent>.NativeClassPtr);
			ApexQuickStartComponent.NativeMethodInfoPtr_Apply_Public_Abstract_Virtual_New_GameObject_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexQuickStartComponent>.NativeClassPtr, 100663312);
			ApexQuickStartComponent.NativeMethodInfoPtr__ctor_Protected_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexQuickStartComponent>.NativeClassPtr, 100663313);
		}

		/// <summary>
		/// Binds to an existing native object; no native constructor is run.
		/// </summary>
		public ApexQuickStartComponent(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr_Apply_Public_Abstract_Virtual_New_GameObject_Boolean_0;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_0;
	}
}
