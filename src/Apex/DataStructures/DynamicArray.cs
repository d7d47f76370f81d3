/*
 * Exposes a native generic dynamic-array object to managed code through wrappers that hold a
 * pointer to the native instance and forward each call into the native runtime. The static
 * constructor of DynamicArray<T> resolves the closed native class for the given T, stores its
 * pointer, runs class initialization and caches field and method handles. Every property and
 * method below reads those cached handles, so they depend on that constructor having run. The
 * methods invoke native methods and turn native exceptions and return values into managed ones,
 * while the underscore properties read and write native fields directly at their offsets. The two
 * nested classes wrap the native enumerator objects behind the generic and non-generic
 * GetEnumerator in the same way, and find their native classes as nested types of the closed
 * DynamicArray<T> class.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Apex.DataStructures;

/// <summary>
/// Managed handle for one native instance: it stores no elements itself, and all state lives in the
/// native object at the wrapped pointer.
/// </summary>
public class DynamicArray<T> : Il2CppSystem.Object
{
    /// <summary>
    /// Native field handles, set once by the static constructor; instance accessors add each
    /// field's offset to the object pointer to reach its data.
    /// </summary>
    private static readonly IntPtr NativeFieldInfoPtr__empty;
    private static readonly IntPtr NativeFieldInfoPtr__items;
    private static readonly IntPtr NativeFieldInfoPtr__capacity;
    private static readonly IntPtr NativeFieldInfoPtr__used;
    /// <summary>
    /// Native method handles resolved by token in the static constructor; each is passed to
    /// il2cpp_runtime_invoke as the method to run.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Int32_0;
    private static readonly IntPtr NativeMethodInfoPtr_get_count_Public_Virtual_Final_New_Int32_0;
    private static readonly IntPtr NativeMethodInfoPtr_get_Item_Public_Virtual_Final_New_T_Int32_0;
    private static readonly IntPtr NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_T_0;
    private static readonly IntPtr NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_T_0;
    private static readonly IntPtr NativeMethodInfoPtr_RemoveAt_Public_Virtual_Final_New_Void_Int32_0;
    private static readonly IntPtr NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0;
    private static readonly IntPtr NativeMethodInfoPtr_Sort_Public_Virtual_Final_New_Void_IComparer_1_T_0;
    private static readonly IntPtr NativeMethodInfoPtr_EnsureCapacity_Public_Virtual_Final_New_Void_Int32_0;
    private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;
    private static readonly IntPtr NativeMethodInfoPtr_Resize_Private_Void_Int32_0;

    /// <summary>
    /// Calls the native getter, which returns its int boxed, so the result has to be unboxed before
    /// the value can be read.
    /// </summary>
    public virtual unsafe int count
    {
        get
        {
            // The native instance pointer becomes the receiver of the invoked method.
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_count_Public_Virtual_Final_New_Int32_0, self, (void**)null, out IntPtr exception);
            // Rethrows a native exception reported through the out pointer as a managed one, so
            // the unbox below runs only after a successful call.
            Il2CppException.RaiseExceptionIfNecessary(exception);
            // il2cpp_object_unbox yields a pointer to the boxed payload; reading it as int gives,
            // for example, 3 for an array holding three elements.
            return *(int*)IL2CPP.il2cpp_object_unbox(result);
        }
    }

    /// <summary>
    /// Takes no arguments, so a null argument pointer is passed and the returned object is ignored.
    /// </summary>
    public virtual unsafe void Clear()
    {
        IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0, self, (void**)null, out IntPtr exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    /// <summary>
    /// il2cpp_runtime_invoke takes its arguments as an array of pointers, one per parameter, so the
    /// comparer goes into a single stack slot that is only valid for the duration of this call.
    /// </summary>
    public virtual unsafe void Sort(Il2CppSystem.Collections.Generic.IComparer<T> comparer)
    {
        IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr* arguments = stackalloc IntPtr[1];
        // Uses the plain conversion rather than the NotNull one, so a null comparer reaches the
        // native method as a zero pointer instead of failing here.
        arguments[0] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)comparer);
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Sort_Public_Virtual_Final_New_Void_IComparer_1_T_0, self, (void**)arguments, out IntPtr exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    /// <summary>
    /// Unlike the other calls, this one resolves the virtual method against the object's runtime
    /// class first, so an override in a native subclass is the one that runs.
    /// </summary>
    public override unsafe string ToString()
    {
        IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_ToString_Public_Virtual_String_0);
        IntPtr result = IL2CPP.il2cpp_runtime_invoke(method, self, (void**)null, out IntPtr exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
        // The native result is a runtime string object and is copied into a managed string before
        // returning.
        return IL2CPP.Il2CppStringToManaged(result);
    }

    /// <summary>
    /// Builds the closed native class for this T and caches every handle the wrapper uses; the
    /// nested classes also read the class pointer stored here.
    /// </summary>
    static DynamicArray()
    {
        // Finds the open generic class by assembly, namespace and name, where the `1 suffix marks
        // one type parameter.
        IntPtr openClass = IL2CPP.GetIl2CppClass("ApexShared.dll", "Apex.DataStructures", "DynamicArray`1");
        Il2CppSystem.Type openType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(openClass));
        // Takes T's native class from its pointer store, so T has to map to a native class for the
        // closing step to work.
        Il2CppSystem.Type argumentType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));
        // MakeGenericType expects a native array of types, so the single argument is wrapped in a
        // one-element Il2CppReferenceArray.
        Il2CppSystem.Type closedType = openType.MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { argumentType }));
        // Stores the closed class pointer where generic lookups for DynamicArray<T>, including the
        // nested classes' static constructors, can find it.
        Il2CppClassPointerStore<DynamicArray<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(closedType.TypeHandle.value);
        IntPtr classPtr = Il2CppClassPointerStore<DynamicArray<T>>.NativeClassPtr;
        // Runs native class initialization before any field or method lookup, so static state such
        // as _empty is set up by the time it is read.
        IL2CPP.il2cpp_runtime_class_init(classPtr);

        // Field handles are looked up by their native names; the accessors below turn each into an
        // offset or use it directly for static access.
        NativeFieldInfoPtr__empty = IL2CPP.GetIl2CppField(classPtr, "_empty");
        NativeFieldInfoPtr__items = IL2CPP.GetIl2CppField(classPtr, "_items");
        NativeFieldInfoPtr__capacity = IL2CPP.GetIl2CppField(classPtr, "_capacity");
        NativeFieldInfoPtr__used = IL2CPP.GetIl2CppField(classPtr, "_used");
        // Method handles are taken from the closed class by token, so they belong to this
        // particular T.
        NativeMethodInfoPtr__ctor_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663474);
        NativeMethodInfoPtr_get_count_Public_Virtual_Final_New_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663475);
        NativeMethodInfoPtr_get_Item_Public_Virtual_Final_New_T_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663476);
        NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663477);
        NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663478);
        NativeMethodInfoPtr_RemoveAt_Public_Virtual_Final_New_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663479);
        NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663480);
        NativeMethodInfoPtr_Sort_Public_Virtual_Final_New_Void_IComparer_1_T_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663481);
        NativeMethodInfoPtr_EnsureCapacity_Public_Virtual_Final_New_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663482);
        NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663483);
        NativeMethodInfoPtr_Resize_Private_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663484);
    }

    /// <summary>
    /// Adopts an existing native object; no native allocation happens and no native constructor
    /// runs.
    /// </summary>
    public DynamicArray(IntPtr pointer) : base(pointer)
    {
    }

    /// <summary>
    /// Static field shared by every instance of the closed native class for this T, exposed as a
    /// wrapped native array.
    /// </summary>
    public static unsafe Il2CppArrayBase<T> _empty
    {
        get
        {
            IntPtr value;
            // The runtime writes the field's value into the local, hence the local's address is
            // passed; a zero value stays zero when wrapped.
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__empty, &value);
            return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(value);
        }
        set
        {
            // Stores the native pointer of the given array, or zero when the value is null.
            IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr__empty, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    /// <summary>
    /// Backing native array of the instance, read and written as a reference field at its offset.
    /// </summary>
    public unsafe Il2CppArrayBase<T> _items
    {
        get
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Field address is object start plus field offset; with an offset of 16, for instance,
            // the array pointer is read from self + 16.
            IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__items);
            return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(*(IntPtr*)address);
        }
        set
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__items);
            // Goes through the garbage collector's write barrier so the collector sees the new
            // reference; a plain pointer store would bypass it.
            IL2CPP.il2cpp_gc_wbarrier_set_field(self, address, IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    /// <summary>
    /// Plain int field, read and written directly at its offset with no write barrier, since it
    /// holds no reference.
    /// </summary>
    public unsafe int _capacity
    {
        get
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__capacity));
        }
        set
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__capacity)) = value;
        }
    }

    /// <summary>
    /// Same direct int access as _capacity, at this field's own offset.
    /// </summary>
    public unsafe int _used
    {
        get
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used));
        }
        set
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used)) = value;
        }
    }

    /// <summary>
    /// Wraps the native enumerator object named in the attribute, tied to the generic
    /// GetEnumerator; it exposes MoveNext and the object's state, current value, owning array and
    /// two int fields.
    /// </summary>
    [ObfuscatedName("Apex.DataStructures.DynamicArray`1/<System-Collections-Generic-IEnumerable<T>-GetEnumerator>d__27")]
    public sealed class ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr___1__state;
        private static readonly IntPtr NativeFieldInfoPtr___2__current;
        private static readonly IntPtr NativeFieldInfoPtr___4__this;
        private static readonly IntPtr NativeFieldInfoPtr__count_5__2;
        private static readonly IntPtr NativeFieldInfoPtr__i_5__3;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0;

        /// <summary>
        /// Advances the native enumerator; the boolean comes back boxed and is unboxed before
        /// reading.
        /// </summary>
        public unsafe bool MoveNext()
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0, self, (void**)null, out IntPtr exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return *(bool*)IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// Reads the class pointer stored by DynamicArray&lt;T&gt;'s static constructor, so it
        /// depends on that pointer having been set before this runs.
        /// </summary>
        static ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique()
        {
            // The nested type found under the closed outer class is still generic over T, so it is
            // closed again below with the same argument.
            IntPtr openClass = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<DynamicArray<T>>.NativeClassPtr, "<System-Collections-Generic-IEnumerable<T>-GetEnumerator>d__27");
            Il2CppSystem.Type openType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(openClass));
            Il2CppSystem.Type argumentType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));
            Il2CppSystem.Type closedType = openType.MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { argumentType }));
            Il2CppClassPointerStore<ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(closedType.TypeHandle.value);
            IntPtr classPtr = Il2CppClassPointerStore<ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique>.NativeClassPtr;
            // Initializes the closed nested class before looking up its fields and methods, as the
            // outer static constructor does.
            IL2CPP.il2cpp_runtime_class_init(classPtr);

            NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(classPtr, "<>1__state");
            NativeFieldInfoPtr___2__current = IL2CPP.GetIl2CppField(classPtr, "<>2__current");
            NativeFieldInfoPtr___4__this = IL2CPP.GetIl2CppField(classPtr, "<>4__this");
            NativeFieldInfoPtr__count_5__2 = IL2CPP.GetIl2CppField(classPtr, "<count>5__2");
            NativeFieldInfoPtr__i_5__3 = IL2CPP.GetIl2CppField(classPtr, "<i>5__3");
            // Tokens differ from the outer class's because they name the nested class's own
            // methods.
            NativeMethodInfoPtr__ctor_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663488);
            NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663490);
        }

        /// <summary>
        /// Adopts an existing native enumerator object without allocating or initializing one.
        /// </summary>
        public ObjectCompilerGeneratedNPrivateSealedIEnumerator1TIDisposableIEnumeratorInTDy1ObTInInTUnique(
            IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// State int of the native enumerator, read and written directly at its offset.
        /// </summary>
        public unsafe int __1__state
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state)) = value;
            }
        }

        /// <summary>
        /// Read-only view of the current element, read from the field address as a T.
        /// </summary>
        public unsafe T __2__current
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___2__current);
                return IL2CPP.PointerToValueGeneric<T>(address, true, false);
            }
        }

        /// <summary>
        /// Each read builds a new wrapper around the owning array, so two reads give distinct
        /// managed objects for the same native one; compare their pointers, not the references. A
        /// zero field gives null.
        /// </summary>
        public unsafe DynamicArray<T> __4__this
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr target = *(IntPtr*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this));
                return target == IntPtr.Zero ? null : new DynamicArray<T>(target);
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this);
                // Reference store through the write barrier, as with _items.
                IL2CPP.il2cpp_gc_wbarrier_set_field(self, address, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Int field at its offset, written directly without a barrier.
        /// </summary>
        public unsafe int _count_5__2
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__count_5__2));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__count_5__2)) = value;
            }
        }

        /// <summary>
        /// Second int field, accessed the same way as _count_5__2.
        /// </summary>
        public unsafe int _i_5__3
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__i_5__3));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__i_5__3)) = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape for the enumerator behind the non-generic GetEnumerator, whose current
    /// value is an untyped object reference.
    /// </summary>
    [ObfuscatedName("Apex.DataStructures.DynamicArray`1/<System-Collections-IEnumerable-GetEnumerator>d__28")]
    public sealed class ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr___1__state;
        private static readonly IntPtr NativeFieldInfoPtr___2__current;
        private static readonly IntPtr NativeFieldInfoPtr___4__this;
        private static readonly IntPtr NativeFieldInfoPtr__count_5__2;
        private static readonly IntPtr NativeFieldInfoPtr__i_5__3;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0;

        /// <summary>
        /// Same boxed-boolean call as the generic enumerator's MoveNext, through this class's own
        /// method handle.
        /// </summary>
        public unsafe bool MoveNext()
        {
            IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0, self, (void**)null, out IntPtr exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return *(bool*)IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// Like the generic enumerator's static constructor, it depends on the outer class pointer
        /// already being stored, and only the nested type name and tokens differ.
        /// </summary>
        static ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique()
        {
            IntPtr openClass = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<DynamicArray<T>>.NativeClassPtr, "<System-Collections-IEnumerable-GetEnumerator>d__28");
            Il2CppSystem.Type openType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(openClass));
            Il2CppSystem.Type argumentType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr));
            Il2CppSystem.Type closedType = openType.MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { argumentType }));
            Il2CppClassPointerStore<ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(closedType.TypeHandle.value);
            IntPtr classPtr = Il2CppClassPointerStore<ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique>.NativeClassPtr;
            IL2CPP.il2cpp_runtime_class_init(classPtr);

            NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(classPtr, "<>1__state");
            NativeFieldInfoPtr___2__current = IL2CPP.GetIl2CppField(classPtr, "<>2__current");
            NativeFieldInfoPtr___4__this = IL2CPP.GetIl2CppField(classPtr, "<>4__this");
            NativeFieldInfoPtr__count_5__2 = IL2CPP.GetIl2CppField(classPtr, "<count>5__2");
            NativeFieldInfoPtr__i_5__3 = IL2CPP.GetIl2CppField(classPtr, "<i>5__3");
            NativeMethodInfoPtr__ctor_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663494);
            NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663496);
        }

        public ObjectCompilerGeneratedNPrivateSealedIEnumerator1ObjectIDisposableIEnumeratorInObDy1TInObInObUnique(
            IntPtr pointer) : base(pointer)
        {
        }

        public unsafe int __1__state
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state)) = value;
            }
        }

        /// <summary>
        /// Current value is a reference field, wrapped as Il2CppSystem.Object rather than T, so
        /// getting a typed element takes a conversion by the caller; zero gives null.
        /// </summary>
        public unsafe Il2CppSystem.Object __2__current
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr target = *(IntPtr*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___2__current));
                return target == IntPtr.Zero ? null : new Il2CppSystem.Object(target);
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___2__current);
                // Write-barrier store, since this field holds a reference.
                IL2CPP.il2cpp_gc_wbarrier_set_field(self, address, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// New wrapper on every read, as in the generic enumerator; null when the field is zero.
        /// </summary>
        public unsafe DynamicArray<T> __4__this
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr target = *(IntPtr*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this));
                return target == IntPtr.Zero ? null : new DynamicArray<T>(target);
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr address = self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this);
                IL2CPP.il2cpp_gc_wbarrier_set_field(self, address, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Int field accessed directly at its offset, mirroring the generic enumerator.
        /// </summary>
        public unsafe int _count_5__2
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__count_5__2));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__count_5__2)) = value;
            }
        }

        /// <summary>
        /// Second int field, same direct access as _count_5__2.
        /// </summary>
        public unsafe int _i_5__3
        {
            get
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                return *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__i_5__3));
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                *(int*)(self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__i_5__3)) = value;
            }
        }
    }
}
