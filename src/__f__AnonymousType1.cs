/*
 * Wraps another two-field native generic type from ApexShared.dll with the same access pattern.
 * The static constructor closes the native class over the current T0 and T1, initializes it, and
 * caches handles for two fields and five methods. The p property and the Equals, GetHashCode and
 * ToString overrides run native code through il2cpp_runtime_invoke and rethrow native exceptions
 * as managed ones. The field properties skip the call and read straight from the object's memory.
 * A wrapper is only usable after the pointer constructor has bound it to a native object.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

[Il2CppInterop.Common.Attributes.ObfuscatedNameAttribute("<>f__AnonymousType1`2")]
public sealed class __f__AnonymousType1<T0, T1> : Il2CppSystem.Object
{
	/// <summary>
	/// Invokes the native getter with no arguments. Its result arrives boxed, so it is converted to
	/// T1 with the boxed flag set rather than the field flag.
	/// </summary>
	public unsafe T1 p
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exception;
			IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_get_p_Public_get_T1_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return IL2CPP.PointerToValueGeneric<T1>(value, false, true);
		}
	}

	/// <summary>
	/// The comparand pointer is placed in a single-element stack buffer passed as the argument
	/// array. It uses the plain Il2CppObjectBaseToPtr conversion, unlike the NotNull check applied
	/// to the receiver.
	/// </summary>
	public override unsafe bool Equals(Il2CppSystem.Object value)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr* ptr = stackalloc IntPtr[1];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)value);
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The boxed native bool is unboxed and dereferenced to give the managed result.
		return *(bool*)(void*)IL2CPP.il2cpp_object_unbox(result);
	}

	public override unsafe int GetHashCode()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The boxed native int is unboxed and dereferenced in the same way.
		return *(int*)(void*)IL2CPP.il2cpp_object_unbox(value);
	}

	public override unsafe string ToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The returned native string is converted to a managed string.
		return IL2CPP.Il2CppStringToManaged(value);
	}

	static __f__AnonymousType1()
	{
		// Builds the closed generic class for these type arguments from the open class found by
		// name in the empty namespace. The native classes for T0 and T1 must already be present in
		// Il2CppClassPointerStore for MakeGenericType to receive valid types.
		Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "", "<>f__AnonymousType1`2"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
		{
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T0>.NativeClassPtr)),
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T1>.NativeClassPtr))
		})).TypeHandle.value);
		// The class must be initialized before its field and method handles are looked up below.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr);
		__f__AnonymousType1<T0, T1>.NativeFieldInfoPtr__t_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, "<t>i__Field");
		__f__AnonymousType1<T0, T1>.NativeFieldInfoPtr__p_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, "<p>i__Field");
		__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_get_p_Public_get_T1_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, 100663302);
		__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_get_t_Public_get_T0_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, 100663303);
		__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, 100663304);
		__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, 100663305);
		__f__AnonymousType1<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType1<T0, T1>>.NativeClassPtr, 100663306);
	}

	public __f__AnonymousType1(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe T0 _t_i__Field
	{
		get
		{
			// Adds the native field offset to the object pointer and reads a T0 in place. The
			// field flag tells PointerToValueGeneric not to treat the memory as a boxed object.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType1<T0, T1>.NativeFieldInfoPtr__t_i__Field));
			return IL2CPP.PointerToValueGeneric<T0>(fieldPtr, true, false);
		}
	}

	public unsafe T1 _p_i__Field
	{
		get
		{
			// Reads the second field the same way, typed T1 like the getter p.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType1<T0, T1>.NativeFieldInfoPtr__p_i__Field));
			return IL2CPP.PointerToValueGeneric<T1>(fieldPtr, true, false);
		}
	}

	private static readonly IntPtr NativeMethodInfoPtr_get_t_Public_get_T0_0;

	private static readonly IntPtr NativeFieldInfoPtr__t_i__Field;

	private static readonly IntPtr NativeFieldInfoPtr__p_i__Field;

	private static readonly IntPtr NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0;

	private static readonly IntPtr NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_p_Public_get_T1_0;
}
