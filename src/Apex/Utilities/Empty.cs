/*
 * Exposes the static field array of the native generic class Empty`1 in ApexShared.dll, closed
 * over the native counterpart of T. The static constructor builds that closed type through native
 * reflection, initializes it, and caches the field pointer that the array property reads and
 * writes.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Apex.Utilities;

public abstract class Empty<T> : Il2CppSystem.Object
{
	private static readonly nint NativeFieldInfoPtr_array;

	static Empty()
	{
		// The generic definition and T's native type are fetched separately and joined with
		// MakeGenericType, because each closed Empty<T> has its own native class and its own
		// static field.
		Il2CppSystem.Type genericDefinition = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.Utilities", "Empty`1")));
		Il2CppSystem.Type elementType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));
		Il2CppSystem.Type closedType = genericDefinition.MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { elementType }));
		Il2CppClassPointerStore<Empty<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(closedType.TypeHandle.value);
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Empty<T>>.NativeClassPtr);
		NativeFieldInfoPtr_array = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Empty<T>>.NativeClassPtr, "array");
	}

	public Empty(nint pointer) : base(pointer)
	{
	}

	public unsafe static Il2CppArrayBase<T> array
	{
		get
		{
			nint value;
			IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_array, &value);
			// The raw field pointer is wrapped as a native array of T.
			return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(value);
		}
		set
		{
			IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_array, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
}
