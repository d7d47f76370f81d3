/*
 * Wraps a native IL2CPP class from ApexShared.dll so that managed code can call its static
 * GetRelevantTypes method and reach its nested "<>c" class. Each static constructor finds the
 * native class pointer, runs the native class initializer, and caches method and field pointers.
 * Every wrapper call passes those cached pointers to il2cpp_runtime_invoke, rethrows any native
 * exception as a managed one, and wraps the returned pointer in an interop object. The nested
 * class finds itself by name under the outer class pointer, so it relies on that pointer already
 * being in the store.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppSystem.Collections.Generic;
using Il2CppSystem.Reflection;

namespace Apex.Utilities;

public abstract class ApexReflection : Il2CppSystem.Object
{
	/// <summary>
	/// Resolved once in the static constructor and reused on every GetRelevantTypes call.
	/// </summary>
	private static readonly nint NativeMethodInfoPtr_GetRelevantTypes_Public_Static_IEnumerable_1_Type_0;

	static ApexReflection()
	{
		// These three steps must run in this order, because each one uses the pointer stored by
		// the line before it.
		Il2CppClassPointerStore<ApexReflection>.NativeClassPtr = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.Utilities", "ApexReflection");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ApexReflection>.NativeClassPtr);
		NativeMethodInfoPtr_GetRelevantTypes_Public_Static_IEnumerable_1_Type_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ApexReflection>.NativeClassPtr, 100663364);
	}

	/// <summary>
	/// Wraps an existing native object pointer and does not allocate a new native object.
	/// </summary>
	public ApexReflection(nint pointer) : base(pointer)
	{
	}

	/// <summary>
	/// The native method is static and takes no parameters, so it is invoked with a zero instance
	/// and no argument array. A native exception is rethrown before the result is read, and a zero
	/// result becomes null rather than an empty wrapper.
	/// </summary>
	public unsafe static IEnumerable<Il2CppSystem.Type> GetRelevantTypes()
	{
		nint exception;
		nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetRelevantTypes_Public_Static_IEnumerable_1_Type_0, (nint)0, (void**)null, out exception);
		Il2CppException.RaiseExceptionIfNecessary(exception);
		return result == 0 ? null : new IEnumerable<Il2CppSystem.Type>(result);
	}

	/// <summary>
	/// Managed mirror of the nested native class "&lt;&gt;c". The attribute records that native
	/// name, which differs from the C# name __c.
	/// </summary>
	[Serializable]
	[ObfuscatedName("Apex.Utilities.ApexReflection/<>c")]
	public sealed class __c : Il2CppSystem.Object
	{
		/// <summary>
		/// Pointers to the native static fields "&lt;&gt;9", "&lt;&gt;9__0_0", "&lt;&gt;9__0_1" and
		/// "&lt;&gt;9__0_2", looked up by name. The properties at the end of the class read and
		/// write through them.
		/// </summary>
		private static readonly nint NativeFieldInfoPtr___9;

		private static readonly nint NativeFieldInfoPtr___9__0_0;

		private static readonly nint NativeFieldInfoPtr___9__0_1;

		private static readonly nint NativeFieldInfoPtr___9__0_2;

		/// <summary>
		/// Method pointers looked up by token in the static constructor. The constructor and the
		/// three _GetRelevantTypes_b__ wrappers each invoke one of them.
		/// </summary>
		private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

		private static readonly nint NativeMethodInfoPtr__GetRelevantTypes_b__0_0_Internal_Boolean_Assembly_0;

		private static readonly nint NativeMethodInfoPtr__GetRelevantTypes_b__0_1_Internal_IEnumerable_1_Type_Assembly_0;

		private static readonly nint NativeMethodInfoPtr__GetRelevantTypes_b__0_2_Internal_Type_Assembly_Type_0;

		static __c()
		{
			// Found by name under the outer class, so Il2CppClassPointerStore<ApexReflection> must
			// already hold a valid pointer when this runs.
			nint classPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<ApexReflection>.NativeClassPtr, "<>c");
			Il2CppClassPointerStore<__c>.NativeClassPtr = classPtr;
			IL2CPP.il2cpp_runtime_class_init(classPtr);
			NativeFieldInfoPtr___9 = IL2CPP.GetIl2CppField(classPtr, "<>9");
			NativeFieldInfoPtr___9__0_0 = IL2CPP.GetIl2CppField(classPtr, "<>9__0_0");
			NativeFieldInfoPtr___9__0_1 = IL2CPP.GetIl2CppField(classPtr, "<>9__0_1");
			NativeFieldInfoPtr___9__0_2 = IL2CPP.GetIl2CppField(classPtr, "<>9__0_2");
			NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663366);
			NativeMethodInfoPtr__GetRelevantTypes_b__0_0_Internal_Boolean_Assembly_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663367);
			NativeMethodInfoPtr__GetRelevantTypes_b__0_1_Internal_IEnumerable_1_Type_Assembly_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663368);
			NativeMethodInfoPtr__GetRelevantTypes_b__0_2_Internal_Type_Assembly_Type_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663369);
		}

		/// <summary>
		/// Allocates a native object of this class, wraps it through the pointer constructor, and
		/// then runs the native constructor on it. The allocation has to come first because the
		/// invoke needs a non-null self pointer.
		/// </summary>
		public unsafe __c() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<__c>.NativeClassPtr))
		{
			nint exception;
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		public __c(nint pointer) : base(pointer)
		{
		}

		/// <summary>
		/// The Assembly is passed as its object pointer, which is zero for null, in a one-slot
		/// stack array. The native bool comes back as a boxed object and is unboxed to read its
		/// value.
		/// </summary>
		public unsafe bool _GetRelevantTypes_b__0_0(Assembly assembly)
		{
			nint self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint* args = stackalloc nint[1];
			args[0] = IL2CPP.Il2CppObjectBaseToPtr(assembly);
			nint exception;
			nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__GetRelevantTypes_b__0_0_Internal_Boolean_Assembly_0, self, (void**)args, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return *(bool*)IL2CPP.il2cpp_object_unbox(result);
		}

		/// <summary>
		/// Uses the same call pattern as the bool method, but the result is a reference, so a zero
		/// result becomes null.
		/// </summary>
		public unsafe IEnumerable<Il2CppSystem.Type> _GetRelevantTypes_b__0_1(Assembly assembly)
		{
			nint self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint* args = stackalloc nint[1];
			args[0] = IL2CPP.Il2CppObjectBaseToPtr(assembly);
			nint exception;
			nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__GetRelevantTypes_b__0_1_Internal_IEnumerable_1_Type_Assembly_0, self, (void**)args, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return result == 0 ? null : new IEnumerable<Il2CppSystem.Type>(result);
		}

		/// <summary>
		/// Slot 0 holds the Assembly and slot 1 holds the Type, matching the native parameter
		/// order.
		/// </summary>
		public unsafe Il2CppSystem.Type _GetRelevantTypes_b__0_2(Assembly a, Il2CppSystem.Type t)
		{
			nint self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint* args = stackalloc nint[2];
			args[0] = IL2CPP.Il2CppObjectBaseToPtr(a);
			args[1] = IL2CPP.Il2CppObjectBaseToPtr(t);
			nint exception;
			nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__GetRelevantTypes_b__0_2_Internal_Type_Assembly_Type_0, self, (void**)args, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
			return result == 0 ? null : new Il2CppSystem.Type(result);
		}

		/// <summary>
		/// The getter copies the native field value into a local and wraps it, so each read returns
		/// a new wrapper. A null value is written as a zero pointer.
		/// </summary>
		public unsafe static __c __9
		{
			get
			{
				nint value;
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9, &value);
				return value == 0 ? null : new __c(value);
			}
			set
			{
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		/// <summary>
		/// This delegate field and the two below use the same get/set pattern. Their signatures
		/// match the three wrapper methods above: Assembly to bool, Assembly to a Type sequence,
		/// and Assembly plus Type to Type.
		/// </summary>
		public unsafe static Il2CppSystem.Func<Assembly, bool> __9__0_0
		{
			get
			{
				nint value;
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9__0_0, &value);
				return value == 0 ? null : new Il2CppSystem.Func<Assembly, bool>(value);
			}
			set
			{
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9__0_0, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe static Il2CppSystem.Func<Assembly, IEnumerable<Il2CppSystem.Type>> __9__0_1
		{
			get
			{
				nint value;
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9__0_1, &value);
				return value == 0 ? null : new Il2CppSystem.Func<Assembly, IEnumerable<Il2CppSystem.Type>>(value);
			}
			set
			{
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9__0_1, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe static Il2CppSystem.Func<Assembly, Il2CppSystem.Type, Il2CppSystem.Type> __9__0_2
		{
			get
			{
				nint value;
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9__0_2, &value);
				return value == 0 ? null : new Il2CppSystem.Func<Assembly, Il2CppSystem.Type, Il2CppSystem.Type>(value);
			}
			set
			{
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9__0_2, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}
}
