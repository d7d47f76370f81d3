/*
 * Wraps a third two-field native generic type from ApexShared.dll so its fields and methods can be
 * reached from managed code. On first use for a T0 and T1 pair, the static constructor forms the
 * closed native class, runs its class initializer, and stores the field and method handles. The f
 * property and the three overrides call into native code with il2cpp_runtime_invoke, then raise
 * any native exception in managed code. The two field properties compute an address from the
 * stored field offset and read it directly. All of this needs a wrapper created from a valid
 * native pointer.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

[Il2CppInterop.Common.Attributes.ObfuscatedNameAttribute("<>f__AnonymousType2`2")]
public sealed class __f__AnonymousType2<T0, T1> : Il2CppSystem.Object
{
	/// <summary>
	/// Uses the native getter instead of a direct memory read. The boxed result is converted to T1.
	/// </summary>
	public unsafe T1 f
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exception;
			IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_get_f_Public_get_T1_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return IL2CPP.PointerToValueGeneric<T1>(value, false, true);
		}
	}

	/// <summary>
	/// A null argument is not rejected here, because it goes through Il2CppObjectBaseToPtr rather
	/// than the NotNull variant. Its pointer sits in a one-slot stack array, the argument form
	/// il2cpp_runtime_invoke expects.
	/// </summary>
	public override unsafe bool Equals(Il2CppSystem.Object value)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr* ptr = stackalloc IntPtr[1];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)value);
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The bool result is boxed by the runtime and must be unboxed before it is read.
		return *(bool*)(void*)IL2CPP.il2cpp_object_unbox(result);
	}

	public override unsafe int GetHashCode()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The int hash is unboxed from the returned object.
		return *(int*)(void*)IL2CPP.il2cpp_object_unbox(value);
	}

	public override unsafe string ToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exception;
		IntPtr value = IL2CPP.il2cpp_runtime_invoke(__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		// The native string is copied into a managed string before returning.
		return IL2CPP.Il2CppStringToManaged(value);
	}

	static __f__AnonymousType2()
	{
		// The open class is located by name with an empty namespace, then closed over the
		// registered native classes of T0 and T1 and converted back into a class pointer. Both
		// type arguments need entries in Il2CppClassPointerStore first.
		Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ApexShared.dll", "", "<>f__AnonymousType2`2"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
		{
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T0>.NativeClassPtr)),
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T1>.NativeClassPtr))
		})).TypeHandle.value);
		// Initialization precedes the handle lookups, which all take this closed class pointer.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr);
		__f__AnonymousType2<T0, T1>.NativeFieldInfoPtr__t_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, "<t>i__Field");
		__f__AnonymousType2<T0, T1>.NativeFieldInfoPtr__f_i__Field = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, "<f>i__Field");
		__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_get_f_Public_get_T1_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, 100663307);
		__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_get_t_Public_get_T0_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, 100663308);
		__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, 100663309);
		__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, 100663310);
		__f__AnonymousType2<T0, T1>.NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__f__AnonymousType2<T0, T1>>.NativeClassPtr, 100663311);
	}

	public __f__AnonymousType2(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe T0 _t_i__Field
	{
		get
		{
			// The address is the object pointer plus this field's native offset. The value is read
			// in place as T0 because the field flag is set.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType2<T0, T1>.NativeFieldInfoPtr__t_i__Field));
			return IL2CPP.PointerToValueGeneric<T0>(fieldPtr, true, false);
		}
	}

	public unsafe T1 _f_i__Field
	{
		get
		{
			// Same direct read for the second field, typed T1 to match the getter f.
			IntPtr fieldPtr = (IntPtr)((byte*)(void*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(__f__AnonymousType2<T0, T1>.NativeFieldInfoPtr__f_i__Field));
			return IL2CPP.PointerToValueGeneric<T1>(fieldPtr, true, false);
		}
	}

	private static readonly IntPtr NativeMethodInfoPtr_get_t_Public_get_T0_0;

	private static readonly IntPtr NativeFieldInfoPtr__t_i__Field;

	private static readonly IntPtr NativeFieldInfoPtr__f_i__Field;

	private static readonly IntPtr NativeMethodInfoPtr_get_f_Public_get_T1_0;

	private static readonly IntPtr NativeMethodInfoPtr_Equals_Public_Virtual_Boolean_Object_0;

	private static readonly IntPtr NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;
}
