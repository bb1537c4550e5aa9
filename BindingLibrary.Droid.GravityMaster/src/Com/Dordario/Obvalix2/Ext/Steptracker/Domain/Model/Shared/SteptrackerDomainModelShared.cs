/*
 * Binds a Java model class so C# code can read and write its string and int values, which live on
 * the Java object rather than in managed fields. Calls into Java go through the static _members
 * table, which holds the class reference and looks up JNI method IDs from "name.signature" keys.
 * Calls from Java come back through static n_ methods when a managed subclass overrides a virtual
 * member: the Register attribute names a connector that builds a cached delegate, and the n_
 * method finds the managed peer and forwards to the virtual property or Set. Strings cross as JNI
 * local references that each path releases or hands over, while ints pass by value. A Java object
 * must exist first, created by either public constructor or wrapped by the protected one, because
 * every member works on its Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedIntervalModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel", DoNotGenerateAcw = true)]
    public class SharedIntervalModel : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// String value read and written on the Java object through its getter and setter; virtual,
        /// so a managed subclass can override it and Java calls reach that override through
        /// n_GetGrossTime and n_SetGrossTime_Ljava_lang_String_.
        /// </summary>
        public virtual unsafe string GrossTime
        {
            // The JNI signature "()Ljava/lang/String;" means no arguments and a String result; the
            // third argument names the connector method further down that supplies the
            // Java-to-managed callback.
            [global::Android.Runtime.Register("getGrossTime", "()Ljava/lang/String;", "GetGetGrossTimeHandler")]
            get
            {
                // The key is the Java method name and signature joined by a dot, and _members
                // resolves and caches the method ID from it, so a mismatch with the Java class
                // only shows up as a lookup failure on the first call.
                const string __id = "getGrossTime.()Ljava/lang/String;";

                // The call returns a local reference to a Java String; TransferLocalRef makes
                // GetString convert it and then delete it, so repeated reads do not pile up local
                // references.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Signature "(Ljava/lang/String;)V" takes one String and returns nothing.
            [global::Android.Runtime.Register("setGrossTime", "(Ljava/lang/String;)V", "GetSetGrossTime_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setGrossTime.(Ljava/lang/String;)V";

                // Creates a new Java String as a local reference that this setter owns and must
                // delete itself.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                // The finally block runs even if the Java setter throws, which surfaces here as a
                // managed exception, so the string reference is released on both paths.
                try
                {
                    // The one-slot argument block lives on the stack, needs no pinning and is gone
                    // when the setter returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // InvokeVirtual picks virtual or non-virtual JNI dispatch from the runtime
                    // type of this, so a base call from a managed override reaches the Java setter
                    // instead of re-entering the override.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Local references are limited per JNI frame, and a managed loop that sets the
                    // value many times would otherwise exhaust them before control returns to
                    // Java.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int value on the Java object; ints pass directly as JNI arguments and results, so these
        /// accessors create no references and need no cleanup.
        /// </summary>
        public virtual unsafe int Item1Id
        {
            [global::Android.Runtime.Register("getItem1Id", "()I", "GetGetItem1IdHandler")]
            get
            {
                // "()I" is the JNI signature for no arguments and an int result.
                const string __id = "getItem1Id.()I";

                // The int comes back as a plain value, so unlike the string getters there is
                // nothing to convert or release.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            // "(I)V" takes one int and returns nothing; the connector named here feeds
            // n_SetItem1Id_I.
            [global::Android.Runtime.Register("setItem1Id", "(I)V", "GetSetItem1Id_IHandler")]
            set
            {
                const string __id = "setItem1Id.(I)V";
                // The argument block holds a copy of value, so there is no try/finally: nothing
                // here needs to be released.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Same virtual or non-virtual dispatch choice as the other setters, based on
                // whether this is a managed subclass.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String value read and set the same way as GrossTime, with its own method keys and
        /// connectors.
        /// </summary>
        public virtual unsafe string Item1Val
        {
            [global::Android.Runtime.Register("getItem1Val", "()Ljava/lang/String;", "GetGetItem1ValHandler")]
            get
            {
                const string __id = "getItem1Val.()Ljava/lang/String;";

                // The returned String local reference is consumed and deleted by GetString through
                // TransferLocalRef.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setItem1Val", "(Ljava/lang/String;)V", "GetSetItem1Val_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setItem1Val.(Ljava/lang/String;)V";

                // Local String reference owned by this setter until the finally block deletes it.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deleted whether or not the Java call threw, keeping the local reference
                    // count flat.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int counterpart to Item2Val, built like Item1Id.
        /// </summary>
        public virtual unsafe int Item2Id
        {
            [global::Android.Runtime.Register("getItem2Id", "()I", "GetGetItem2IdHandler")]
            get
            {
                const string __id = "getItem2Id.()I";

                // Plain int result from the Java getter, with no reference to release.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setItem2Id", "(I)V", "GetSetItem2Id_IHandler")]
            set
            {
                const string __id = "setItem2Id.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // The stack block carries the int by value to the Java setter.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String value with the same read and release steps as GrossTime.
        /// </summary>
        public virtual unsafe string Item2Val
        {
            [global::Android.Runtime.Register("getItem2Val", "()Ljava/lang/String;", "GetGetItem2ValHandler")]
            get
            {
                const string __id = "getItem2Val.()Ljava/lang/String;";

                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setItem2Val", "(Ljava/lang/String;)V", "GetSetItem2Val_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setItem2Val.(Ljava/lang/String;)V";

                // New Java String, released in the finally block below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the argument reference created for this call.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int accessor pair for Item3Id, same shape as Item1Id.
        /// </summary>
        public virtual unsafe int Item3Id
        {
            [global::Android.Runtime.Register("getItem3Id", "()I", "GetGetItem3IdHandler")]
            get
            {
                const string __id = "getItem3Id.()I";

                // Reads the int directly from the Java getter.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setItem3Id", "(I)V", "GetSetItem3Id_IHandler")]
            set
            {
                const string __id = "setItem3Id.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Passes the one-int block to setItem3Id.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String accessor pair for Item3Val, same read and release steps as GrossTime.
        /// </summary>
        public virtual unsafe string Item3Val
        {
            [global::Android.Runtime.Register("getItem3Val", "()Ljava/lang/String;", "GetGetItem3ValHandler")]
            get
            {
                const string __id = "getItem3Val.()Ljava/lang/String;";

                // GetString converts the result and takes ownership of the local reference so it
                // is deleted.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setItem3Val", "(Ljava/lang/String;)V", "GetSetItem3Val_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setItem3Val.(Ljava/lang/String;)V";

                // Setter-owned local reference that must not outlive this call.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the String reference even when the Java setter throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int accessor pair for Item4Id.
        /// </summary>
        public virtual unsafe int Item4Id
        {
            [global::Android.Runtime.Register("getItem4Id", "()I", "GetGetItem4IdHandler")]
            get
            {
                const string __id = "getItem4Id.()I";

                // Result is a value type, so nothing is freed afterwards.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setItem4Id", "(I)V", "GetSetItem4Id_IHandler")]
            set
            {
                const string __id = "setItem4Id.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Invokes setItem4Id with the stack-allocated int argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String accessor pair for Item4Val.
        /// </summary>
        public virtual unsafe string Item4Val
        {
            [global::Android.Runtime.Register("getItem4Val", "()Ljava/lang/String;", "GetGetItem4ValHandler")]
            get
            {
                const string __id = "getItem4Val.()Ljava/lang/String;";

                // The local reference returned by Java is handed to GetString, which deletes it
                // after copying the text.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setItem4Val", "(Ljava/lang/String;)V", "GetSetItem4Val_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setItem4Val.(Ljava/lang/String;)V";

                // The Java String created here is deleted in the finally block.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the argument reference on every exit path of the setter.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int accessor pair for Item5Id.
        /// </summary>
        public virtual unsafe int Item5Id
        {
            [global::Android.Runtime.Register("getItem5Id", "()I", "GetGetItem5IdHandler")]
            get
            {
                const string __id = "getItem5Id.()I";

                // Direct int read from getItem5Id.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setItem5Id", "(I)V", "GetSetItem5Id_IHandler")]
            set
            {
                const string __id = "setItem5Id.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Writes the int through setItem5Id with no cleanup needed.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String accessor pair for Item5Val.
        /// </summary>
        public virtual unsafe string Item5Val
        {
            [global::Android.Runtime.Register("getItem5Val", "()Ljava/lang/String;", "GetGetItem5ValHandler")]
            get
            {
                const string __id = "getItem5Val.()Ljava/lang/String;";

                // Converts and releases the returned local String reference in one step.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setItem5Val", "(Ljava/lang/String;)V", "GetSetItem5Val_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setItem5Val.(Ljava/lang/String;)V";

                // Local reference passed as the only argument below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the String reference created for this setter.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Int accessor whose Java setter is named setSetCount, because the property name already
        /// starts with Set; it is unrelated to the Set(p0) method further down.
        /// </summary>
        public virtual unsafe int SetCount
        {
            [global::Android.Runtime.Register("getSetCount", "()I", "GetGetSetCountHandler")]
            get
            {
                // Key for the int getter getSetCount.
                const string __id = "getSetCount.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setSetCount", "(I)V", "GetSetSetCount_IHandler")]
            set
            {
                // Key for setSetCount; mixing it up with the "set." key of Set(p0) would bind the
                // wrong Java method.
                const string __id = "setSetCount.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// String accessor pair for Title, same pattern as GrossTime.
        /// </summary>
        public virtual unsafe string Title
        {
            [global::Android.Runtime.Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
            get
            {
                const string __id = "getTitle.()Ljava/lang/String;";

                // The Java String result is copied into a managed string and its local reference
                // deleted.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTitle.(Ljava/lang/String;)V";

                // Creates the Java argument string that the finally block releases.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the local reference table from growing with each Title assignment.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// String accessor pair for TotalTime.
        /// </summary>
        public virtual unsafe string TotalTime
        {
            [global::Android.Runtime.Register("getTotalTime", "()Ljava/lang/String;", "GetGetTotalTimeHandler")]
            get
            {
                const string __id = "getTotalTime.()Ljava/lang/String;";

                // GetString takes over and deletes the returned local reference.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setTotalTime", "(Ljava/lang/String;)V", "GetSetTotalTime_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTotalTime.(Ljava/lang/String;)V";

                // Owned local reference, freed in the finally block.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the TotalTime argument reference however the call ends.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Binds the Java method "set", which takes another instance of this class and returns
        /// void; virtual, with a callback path through n_Set_... for managed subclasses.
        /// </summary>
        [global::Android.Runtime.Register("set", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel;)V", "GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_Handler")]
        public virtual unsafe void Set(global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel p0)
        {
            // Key combining the method name with a signature whose parameter is this same Java
            // class.
            const string __id = "set.(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 is passed as a null JNI reference; otherwise its existing handle is
                // borrowed, not copied, so nothing is deleted afterwards.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Dispatches virtually or non-virtually depending on the runtime type of this, as
                // the property setters do.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the managed p0 reachable until the Java call is done, so a collection
                // cannot finalize it and release the handle it passed while Java still uses it.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Class reference for this binding; new hides the member of the same name inherited from
        /// the base so code in this assembly gets this class rather than java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                // Comes from _members, which loads the Java class on first use.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Per-type table that resolves the Java class from its JNI name and caches method IDs by
        /// key; as a static readonly field it is set during type initialization, before any
        /// constructor or accessor can use it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel", typeof(global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel));

        /// <summary>
        /// Hands the base class this type's member table so lookups use this Java class rather than
        /// the base table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Class handle the base Java.Lang.Object compares against when deciding how to dispatch
        /// calls for this type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                // Same jclass as class_ref, taken from _members.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass; an instance whose runtime type differs from it
        /// is treated as a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base whether to take over
        /// javaReference or leave it with the caller, and no Java constructor runs.
        /// </summary>
        protected SharedIntervalModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java no-argument constructor, signature "()V".
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe SharedIntervalModel() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this instance, as when Java
            // created the object and activated the managed peer; returning here avoids creating a
            // second Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // class rather than this one; the result is a local reference.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // The handle has to be set before FinishCreateInstance, so if the Java constructor
            // calls an overridden method the callback finds this instance; TransferLocalRef makes
            // the base take over and release the local reference.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Binds the Java constructor that takes another instance of this class.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel;)V", "")]
        public unsafe SharedIntervalModel(global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java construction when a Java object is already bound, as in the parameterless
            // constructor.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedIntervalModel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 becomes a null JNI argument; otherwise its handle is borrowed for the
                // call.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Allocates the Java object with the one-argument constructor key; the same
                // argument block is reused by FinishCreateInstance.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                // Binds the new object before the Java constructor runs so callbacks during
                // construction reach this instance.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Calls the Java constructor with p0 as its argument.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps p0 alive until both creation steps are done, so its handle stays valid
                // while Java reads it.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for the GrossTime getter; it stays null until the connector
        /// first builds it.
        /// </summary>
        static Delegate cb_getGrossTime;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the getter's Register attribute; the runtime calls it when
        /// registering native methods for the Java class of a managed subclass, and it builds the
        /// delegate once and then reuses it.
        /// </summary>
        static Delegate GetGetGrossTimeHandler()
        {
            if (cb_getGrossTime == null)
                cb_getGrossTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetGrossTime);
            // The same delegate instance is returned on later calls.
            return cb_getGrossTime;
        }

        /// <summary>
        /// Entry point when Java calls getGrossTime on an object whose managed peer overrides
        /// GrossTime; jnienv and native__this are borrowed from the Java caller.
        /// </summary>
        static IntPtr n_GetGrossTime(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java object; DoNotTransfer leaves the caller's
            // reference alone, since Java owns it.
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual property so the override runs, then returns a new local
            // String reference that Java receives as the result.
            return JNIEnv.NewString(__this.GrossTime);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the GrossTime setter callback.
        /// </summary>
        static Delegate cb_setGrossTime_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setter delegate once; JNINativeWrapper wraps it so a managed exception is
        /// raised in Java instead of crossing JNI unhandled.
        /// </summary>
        static Delegate GetSetGrossTime_Ljava_lang_String_Handler()
        {
            if (cb_setGrossTime_Ljava_lang_String_ == null)
                cb_setGrossTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetGrossTime_Ljava_lang_String_);
            return cb_setGrossTime_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java with the String argument as native_p0.
        /// </summary>
        static void n_SetGrossTime_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer copies the text without deleting native_p0, which belongs to the Java
            // caller's frame.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigning through the property runs a managed override if there is one.
            __this.GrossTime = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item1Id getter callback.
        /// </summary>
        static Delegate cb_getItem1Id;
#pragma warning disable 0169
        /// <summary>
        /// Creates the int getter delegate on first request and caches it.
        /// </summary>
        static Delegate GetGetItem1IdHandler()
        {
            if (cb_getItem1Id == null)
                cb_getItem1Id = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetItem1Id);
            return cb_getItem1Id;
        }

        /// <summary>
        /// Java-side call into the managed Item1Id getter, returning the int directly.
        /// </summary>
        static int n_GetItem1Id(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual property, so an override decides the value.
            return __this.Item1Id;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item1Id setter callback.
        /// </summary>
        static Delegate cb_setItem1Id_I;
#pragma warning disable 0169
        /// <summary>
        /// Builds the int setter delegate once, reused on later calls.
        /// </summary>
        static Delegate GetSetItem1Id_IHandler()
        {
            if (cb_setItem1Id_I == null)
                cb_setItem1Id_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetItem1Id_I);
            return cb_setItem1Id_I;
        }

        /// <summary>
        /// The int argument arrives as a plain value, so no conversion or release is needed.
        /// </summary>
        static void n_SetItem1Id_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Item1Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item1Val getter callback.
        /// </summary>
        static Delegate cb_getItem1Val;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the Item1Val getter, lazily creating its delegate.
        /// </summary>
        static Delegate GetGetItem1ValHandler()
        {
            if (cb_getItem1Val == null)
                cb_getItem1Val = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItem1Val);
            return cb_getItem1Val;
        }

        /// <summary>
        /// Returns the managed value as a new Java String local reference owned by the JNI frame of
        /// this call.
        /// </summary>
        static IntPtr n_GetItem1Val(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item1Val);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item1Val setter callback.
        /// </summary>
        static Delegate cb_setItem1Val_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the Item1Val setter.
        /// </summary>
        static Delegate GetSetItem1Val_Ljava_lang_String_Handler()
        {
            if (cb_setItem1Val_Ljava_lang_String_ == null)
                cb_setItem1Val_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetItem1Val_Ljava_lang_String_);
            return cb_setItem1Val_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the Java String argument, borrowed from the caller.
        /// </summary>
        static void n_SetItem1Val_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts without taking ownership of the caller's reference.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Item1Val = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item2Id getter callback.
        /// </summary>
        static Delegate cb_getItem2Id;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item2Id getter delegate.
        /// </summary>
        static Delegate GetGetItem2IdHandler()
        {
            if (cb_getItem2Id == null)
                cb_getItem2Id = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetItem2Id);
            return cb_getItem2Id;
        }

        /// <summary>
        /// Maps the Java object to its peer and returns the int from the property.
        /// </summary>
        static int n_GetItem2Id(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Item2Id;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item2Id setter callback.
        /// </summary>
        static Delegate cb_setItem2Id_I;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item2Id setter delegate.
        /// </summary>
        static Delegate GetSetItem2Id_IHandler()
        {
            if (cb_setItem2Id_I == null)
                cb_setItem2Id_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetItem2Id_I);
            return cb_setItem2Id_I;
        }

        /// <summary>
        /// Writes the incoming int through the virtual property.
        /// </summary>
        static void n_SetItem2Id_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Item2Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item2Val getter callback.
        /// </summary>
        static Delegate cb_getItem2Val;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item2Val getter delegate.
        /// </summary>
        static Delegate GetGetItem2ValHandler()
        {
            if (cb_getItem2Val == null)
                cb_getItem2Val = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItem2Val);
            return cb_getItem2Val;
        }

        /// <summary>
        /// Converts the managed string into a Java String for the return value.
        /// </summary>
        static IntPtr n_GetItem2Val(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item2Val);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item2Val setter callback.
        /// </summary>
        static Delegate cb_setItem2Val_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item2Val setter delegate.
        /// </summary>
        static Delegate GetSetItem2Val_Ljava_lang_String_Handler()
        {
            if (cb_setItem2Val_Ljava_lang_String_ == null)
                cb_setItem2Val_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetItem2Val_Ljava_lang_String_);
            return cb_setItem2Val_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the borrowed String argument and assigns it through the property.
        /// </summary>
        static void n_SetItem2Val_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Item2Val = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item3Id getter callback.
        /// </summary>
        static Delegate cb_getItem3Id;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item3Id getter delegate.
        /// </summary>
        static Delegate GetGetItem3IdHandler()
        {
            if (cb_getItem3Id == null)
                cb_getItem3Id = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetItem3Id);
            return cb_getItem3Id;
        }

        /// <summary>
        /// Returns Item3Id from the managed peer as a JNI int.
        /// </summary>
        static int n_GetItem3Id(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Item3Id;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item3Id setter callback.
        /// </summary>
        static Delegate cb_setItem3Id_I;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item3Id setter delegate.
        /// </summary>
        static Delegate GetSetItem3Id_IHandler()
        {
            if (cb_setItem3Id_I == null)
                cb_setItem3Id_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetItem3Id_I);
            return cb_setItem3Id_I;
        }

        /// <summary>
        /// Assigns the incoming int to the peer's Item3Id.
        /// </summary>
        static void n_SetItem3Id_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Item3Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item3Val getter callback.
        /// </summary>
        static Delegate cb_getItem3Val;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item3Val getter delegate.
        /// </summary>
        static Delegate GetGetItem3ValHandler()
        {
            if (cb_getItem3Val == null)
                cb_getItem3Val = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItem3Val);
            return cb_getItem3Val;
        }

        /// <summary>
        /// Returns Item3Val as a new Java String local reference.
        /// </summary>
        static IntPtr n_GetItem3Val(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item3Val);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item3Val setter callback.
        /// </summary>
        static Delegate cb_setItem3Val_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item3Val setter delegate.
        /// </summary>
        static Delegate GetSetItem3Val_Ljava_lang_String_Handler()
        {
            if (cb_setItem3Val_Ljava_lang_String_ == null)
                cb_setItem3Val_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetItem3Val_Ljava_lang_String_);
            return cb_setItem3Val_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the caller-owned String argument and stores it through the property.
        /// </summary>
        static void n_SetItem3Val_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Item3Val = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item4Id getter callback.
        /// </summary>
        static Delegate cb_getItem4Id;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item4Id getter delegate.
        /// </summary>
        static Delegate GetGetItem4IdHandler()
        {
            if (cb_getItem4Id == null)
                cb_getItem4Id = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetItem4Id);
            return cb_getItem4Id;
        }

        /// <summary>
        /// Returns Item4Id from the managed peer.
        /// </summary>
        static int n_GetItem4Id(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Item4Id;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item4Id setter callback.
        /// </summary>
        static Delegate cb_setItem4Id_I;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item4Id setter delegate.
        /// </summary>
        static Delegate GetSetItem4Id_IHandler()
        {
            if (cb_setItem4Id_I == null)
                cb_setItem4Id_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetItem4Id_I);
            return cb_setItem4Id_I;
        }

        /// <summary>
        /// Writes the int argument to Item4Id on the peer.
        /// </summary>
        static void n_SetItem4Id_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Item4Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item4Val getter callback.
        /// </summary>
        static Delegate cb_getItem4Val;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item4Val getter delegate.
        /// </summary>
        static Delegate GetGetItem4ValHandler()
        {
            if (cb_getItem4Val == null)
                cb_getItem4Val = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItem4Val);
            return cb_getItem4Val;
        }

        /// <summary>
        /// Hands Item4Val back to Java as a String local reference.
        /// </summary>
        static IntPtr n_GetItem4Val(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item4Val);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item4Val setter callback.
        /// </summary>
        static Delegate cb_setItem4Val_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item4Val setter delegate.
        /// </summary>
        static Delegate GetSetItem4Val_Ljava_lang_String_Handler()
        {
            if (cb_setItem4Val_Ljava_lang_String_ == null)
                cb_setItem4Val_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetItem4Val_Ljava_lang_String_);
            return cb_setItem4Val_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the String argument without deleting it, then assigns Item4Val.
        /// </summary>
        static void n_SetItem4Val_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Item4Val = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item5Id getter callback.
        /// </summary>
        static Delegate cb_getItem5Id;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item5Id getter delegate.
        /// </summary>
        static Delegate GetGetItem5IdHandler()
        {
            if (cb_getItem5Id == null)
                cb_getItem5Id = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetItem5Id);
            return cb_getItem5Id;
        }

        /// <summary>
        /// Returns Item5Id from the managed peer.
        /// </summary>
        static int n_GetItem5Id(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Item5Id;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item5Id setter callback.
        /// </summary>
        static Delegate cb_setItem5Id_I;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item5Id setter delegate.
        /// </summary>
        static Delegate GetSetItem5Id_IHandler()
        {
            if (cb_setItem5Id_I == null)
                cb_setItem5Id_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetItem5Id_I);
            return cb_setItem5Id_I;
        }

        /// <summary>
        /// Stores the incoming int in Item5Id.
        /// </summary>
        static void n_SetItem5Id_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Item5Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item5Val getter callback.
        /// </summary>
        static Delegate cb_getItem5Val;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item5Val getter delegate.
        /// </summary>
        static Delegate GetGetItem5ValHandler()
        {
            if (cb_getItem5Val == null)
                cb_getItem5Val = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItem5Val);
            return cb_getItem5Val;
        }

        /// <summary>
        /// Returns Item5Val as a Java String local reference.
        /// </summary>
        static IntPtr n_GetItem5Val(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item5Val);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Item5Val setter callback.
        /// </summary>
        static Delegate cb_setItem5Val_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Item5Val setter delegate.
        /// </summary>
        static Delegate GetSetItem5Val_Ljava_lang_String_Handler()
        {
            if (cb_setItem5Val_Ljava_lang_String_ == null)
                cb_setItem5Val_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetItem5Val_Ljava_lang_String_);
            return cb_setItem5Val_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the borrowed String argument and assigns Item5Val.
        /// </summary>
        static void n_SetItem5Val_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Item5Val = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the SetCount getter callback.
        /// </summary>
        static Delegate cb_getSetCount;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the SetCount getter delegate.
        /// </summary>
        static Delegate GetGetSetCountHandler()
        {
            if (cb_getSetCount == null)
                cb_getSetCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetSetCount);
            return cb_getSetCount;
        }

        /// <summary>
        /// Returns SetCount from the managed peer as an int.
        /// </summary>
        static int n_GetSetCount(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setSetCount callback.
        /// </summary>
        static Delegate cb_setSetCount_I;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the setSetCount delegate.
        /// </summary>
        static Delegate GetSetSetCount_IHandler()
        {
            if (cb_setSetCount_I == null)
                cb_setSetCount_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetSetCount_I);
            return cb_setSetCount_I;
        }

        /// <summary>
        /// Writes the incoming int to SetCount.
        /// </summary>
        static void n_SetSetCount_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetCount = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Title getter callback.
        /// </summary>
        static Delegate cb_getTitle;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Title getter delegate.
        /// </summary>
        static Delegate GetGetTitleHandler()
        {
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTitle);
            return cb_getTitle;
        }

        /// <summary>
        /// Returns Title as a new Java String for the caller.
        /// </summary>
        static IntPtr n_GetTitle(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Title);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Title setter callback.
        /// </summary>
        static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the Title setter delegate.
        /// </summary>
        static Delegate GetSetTitle_Ljava_lang_String_Handler()
        {
            if (cb_setTitle_Ljava_lang_String_ == null)
                cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTitle_Ljava_lang_String_);
            return cb_setTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the caller's String argument and assigns Title.
        /// </summary>
        static void n_SetTitle_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Title = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the TotalTime getter callback.
        /// </summary>
        static Delegate cb_getTotalTime;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the TotalTime getter delegate.
        /// </summary>
        static Delegate GetGetTotalTimeHandler()
        {
            if (cb_getTotalTime == null)
                cb_getTotalTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTotalTime);
            return cb_getTotalTime;
        }

        /// <summary>
        /// Returns TotalTime as a Java String local reference.
        /// </summary>
        static IntPtr n_GetTotalTime(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.TotalTime);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the TotalTime setter callback.
        /// </summary>
        static Delegate cb_setTotalTime_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the TotalTime setter delegate.
        /// </summary>
        static Delegate GetSetTotalTime_Ljava_lang_String_Handler()
        {
            if (cb_setTotalTime_Ljava_lang_String_ == null)
                cb_setTotalTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTotalTime_Ljava_lang_String_);
            return cb_setTotalTime_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the borrowed String argument and stores it in TotalTime.
        /// </summary>
        static void n_SetTotalTime_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TotalTime = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Java-to-managed path of Set(p0).
        /// </summary>
        static Delegate cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on Set; builds its delegate once.
        /// </summary>
        static Delegate GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_Handler()
        {
            if (cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_ == null)
                cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_);
            return cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_;
        }

        /// <summary>
        /// Entry point when Java calls set on an object whose managed peer overrides Set; both
        /// references are borrowed from the Java caller.
        /// </summary>
        static void n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedIntervalModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the argument to its managed peer without taking ownership of native_p0.
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedIntervalModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual Set, so a managed override runs with the mapped argument.
            __this.Set(p0);
        }
#pragma warning restore 0169
    }
}
