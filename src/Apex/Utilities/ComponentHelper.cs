/*
 * Wraps the native static generic method FindFirstComponentInScene<T> from ApexShared.dll, where T
 * must be a Unity Component. The open method is looked up once by token. A nested class keyed by T
 * then builds and caches the native method closed over that T, which the wrapper invokes with no
 * instance and no arguments.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;

namespace Apex.Utilities;

public abstract class ComponentHelper : Il2CppSystem.Object
{
	private static readonly nint NativeMethodInfoPtr_FindFirstComponentInScene_Public_Static_T_0;

	static ComponentHelper()
	{
		Il2CppClassPointerStore<ComponentHelper>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.Utilities", "ComponentHelper");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ComponentHelper>.NativeClassPtr);
		NativeMethodInfoPtr_FindFirstComponentInScene_Public_Static_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ComponentHelper>.NativeClassPtr, 100663370);
	}

	public ComponentHelper(nint pointer) : base(pointer)
	{
	}

	/// <summary>
	/// The method is static with no parameters, so the call passes a zero instance and no argument
	/// array. PointerToValueGeneric turns the returned pointer into T.
	/// </summary>
	public unsafe static T FindFirstComponentInScene<T>() where T : Component
	{
		nint exception;
		nint result = IL2CPP.il2cpp_runtime_invoke(ComponentHelper.MethodInfoStoreGeneric_FindFirstComponentInScene_Public_Static_T_0<T>.Pointer, (nint)0, (void**)null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		return IL2CPP.PointerToValueGeneric<T>(result, false, true);
	}

	/// <summary>
	/// Each T gets its own static Pointer, computed on first use. The open method becomes a
	/// reflection object, is closed over T's native type with MakeGenericMethod, and is turned back
	/// into a native method pointer, which needs T's class pointer to be registered.
	/// </summary>
	private sealed class MethodInfoStoreGeneric_FindFirstComponentInScene_Public_Static_T_0<T>
	{
		internal static nint Pointer = IL2CPP.il2cpp_method_get_from_reflection(
			IL2CPP.Il2CppObjectBaseToPtrNotNull(
				new Il2CppSystem.Reflection.MethodInfo(
					IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_FindFirstComponentInScene_Public_Static_T_0, Il2CppClassPointerStore<ComponentHelper>.NativeClassPtr))
				.MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
				{
					Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr))
				}))));
	}
}
