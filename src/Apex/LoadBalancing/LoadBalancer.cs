/*
 * A managed proxy for a native IL2CPP class in ApexShared.dll. The static constructor resolves the
 * class, field and method handles once. The instance constructor and the marshaller setter call
 * native methods through those handles. The static properties read and write native static fields
 * directly, wrapping each returned pointer in a managed proxy.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Apex.LoadBalancing;

public class LoadBalancer : Il2CppSystem.Object
{
	/// <summary>
	/// Static field and method handles are set only in the static constructor and reused by every
	/// accessor and call below.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_defaultBalancer;

	private static readonly IntPtr NativeFieldInfoPtr__marshaller_k__BackingField;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_set_marshaller_Internal_Static_Void_IMarshaller_0;

	public unsafe LoadBalancer()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr))
	{
		// The native object is allocated first, by the chained pointer constructor, and this call
		// then runs the native constructor on it.
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Protected_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out var exc);
		// An exception raised by the native call is rethrown here as a managed exception.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	public static unsafe IMarshaller marshaller
	{
		set
		{
			// A one-element native argument array holding the value's native pointer. The call
			// passes IntPtr.Zero as the instance because the setter is static.
			void** obj = stackalloc void*[1] { (void*)IL2CPP.Il2CppObjectBaseToPtr(value) };
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_marshaller_Internal_Static_Void_IMarshaller_0, IntPtr.Zero, (void**)obj, out var exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	static LoadBalancer()
	{
		Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.LoadBalancing", "LoadBalancer");
		// The class must be resolved and initialized before the lookups below, since each takes
		// its class pointer.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr);
		NativeFieldInfoPtr_defaultBalancer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr, "defaultBalancer");
		NativeFieldInfoPtr__marshaller_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr, "<marshaller>k__BackingField");
		NativeMethodInfoPtr__ctor_Protected_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr, 100663414);
		NativeMethodInfoPtr_set_marshaller_Internal_Static_Void_IMarshaller_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LoadBalancer>.NativeClassPtr, 100663415);
	}

	/// <summary>
	/// Wraps an existing native object without running the native constructor.
	/// </summary>
	public LoadBalancer(IntPtr pointer)
		: base(pointer)
	{
	}

	public static unsafe ILoadBalancer defaultBalancer
	{
		get
		{
			IntPtr value;
			IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_defaultBalancer, &value);
			// A zero native pointer yields null instead of a wrapper around nothing.
			return (value != IntPtr.Zero) ? new ILoadBalancer(value) : null;
		}
		set
		{
			IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_defaultBalancer, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// Reads and writes the marshaller's backing field directly, so the native setter is never
	/// invoked.
	/// </summary>
	public static unsafe IMarshaller _marshaller_k__BackingField
	{
		get
		{
			IntPtr value;
			IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__marshaller_k__BackingField, &value);
			return (value != IntPtr.Zero) ? new IMarshaller(value) : null;
		}
		set
		{
			IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr__marshaller_k__BackingField, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
}
