/*
 * Exposes a two-field native generic type from ApexShared.dll to managed code, reading its fields
 * and calling its getter, Equals, GetHashCode and ToString inside the native runtime. For each T0
 * and T1 pair, the static constructor builds the matching closed native class, initializes it, and
 * caches the field and method handles that the members below use. Field properties read memory
 * directly at the native field offset. The t property and the overrides go through
 * il2cpp_runtime_invoke and rethrow any native exception. Every member needs a wrapper bound to a
 * live native object through the pointer constructor.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

[Il2CppInterop.Common.Attributes.ObfuscatedNameAttribute("<>f__AnonymousType0`2")]
public sealed class __f__AnonymousType0<T0, T1> : Il2CppSystem.Object
{
	/// <summary>
	/// Calls the native getter rather than reading memory. The result comes back boxed, which the
	/// last flag passed to PointerToValueGeneric accounts for, and is converted to T1.
	/// </summary>
	public unsafe T1 t
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exception;
			IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_get_t_Public_get_T1_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return IL2CPP.PointerToValueGeneric<T1>(value, false, true);
		}
	}

	/// <summary>
	/// The argument is converted with Il2CppObjectBaseToPtr rather than the NotNull form used for
	/// the receiver, so a null comparand is not rejected here before the native call. It travels in
	/// a one-slot stack array because il2cpp_runtime_invoke takes its arguments as an array of
	/// pointers.
	/// </summary>
	public override unsafe bool Equals(Il2CppSystem.Object value)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr* ptr = stackalloc IntPtr[1];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)value);
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// Native methods return value types boxed, so the bool is read from the unboxed payload.
		return *(bool*)(void*)IL2CPP.il2cpp_object_unbox(result);
	}

	public override unsafe int GetHashCode()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The hash code is read the same way, from the payload of the boxed int.
		return *(int*)(void*)IL2CPP.il2cpp_object_unbox(value);
	}

	public override unsafe string ToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The native string result is copied into a managed string.
		return IL2CPP.Il2CppStringToManaged(value);
	}

	static __f__AnonymousType0()
	{
		// Finds the open generic class by name in the empty namespace and closes it over the
		// native classes registered for T0 and T1. TypeHandle.value then turns the result back
		// into a class pointer. This fails unless both type arguments already have native class
		// pointers in Il2CppClassPointerStore.
		Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "", "<>f__AnonymousType0`2"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
		{
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T0>.NativeClassPtr)),
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T1>.NativeClassPtr))
		})).TypeHandle.value);
		// Class initialization comes before the field and method lookups below, all of which use
		// the closed class pointer.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr);
		__f__AnonymousType0<T0, T1>.NativeFieldInfoPtr__asm_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, "<asm>i__Field");
		__f__AnonymousType0<T0, T1>.NativeFieldInfoPtr__t_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, "<t>i__Field");
		__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_get_t_Public_get_T1_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, 100663297);
		__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_get_asm_Public_get_T0_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, 100663298);
		__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, 100663299);
		__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, 100663300);
		__f__AnonymousType0<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType0<T0, T1>>.NativeClassPtr, 100663301);
	}

	public __f__AnonymousType0(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe T0 _asm_i__Field
	{
		get
		{
			// The field address is the object pointer plus the offset reported for the cached
			// field handle. The true flag marks it as a field pointer, so the value is read in
			// place rather than unboxed.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType0<T0, T1>.NativeFieldInfoPtr__asm_i__Field));
			return IL2CPP.PointerToValueGeneric<T0>(fieldPtr, true, false);
		}
	}

	public unsafe T1 _t_i__Field
	{
		get
		{
			// Same in-place read as the other field, using its own handle. The result is typed T1,
			// matching the getter t.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType0<T0, T1>.NativeFieldInfoPtr__t_i__Field));
			return IL2CPP.PointerToValueGeneric<T1>(fieldPtr, true, false);
		}
	}

	private static readonly IntPtr NativeMethodInfoPtr_get_asm_Public_get_T0_0;

	private static readonly IntPtr NativeFieldInfoPtr__asm_i__Field;

	private static readonly IntPtr NativeFieldInfoPtr__t_i__Field;

	private static readonly IntPtr NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0;

	private static readonly IntPtr NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_t_Public_get_T1_0;
}
