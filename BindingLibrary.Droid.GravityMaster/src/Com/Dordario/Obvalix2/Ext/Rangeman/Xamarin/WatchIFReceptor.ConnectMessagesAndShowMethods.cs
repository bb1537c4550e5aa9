/*
 * Connects managed callers to a Java receptor class and some of its nested types through JNI. A
 * managed call to a WatchIFReceptor method turns each string into a Java local reference and packs
 * the arguments into a stack array. It then invokes the Java method by its "name.signature" key
 * through the shared _members table. Afterwards it deletes the string references and keeps the
 * managed arguments alive until the call returns. Calls from Java go the other way: a cached
 * delegate leads to a static n_ method, which resolves the Java references to managed peers and
 * calls the virtual managed method, so a C# override runs. ConnectMessages exposes four Java
 * string fields as properties, and the nested invoker wraps a Java object that implements the
 * geocoding observer interface.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	public partial class WatchIFReceptor : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTRangemanGeocodingObserverInvoker : Java.Lang.Object, IEXTRangemanGeocodingObserver {

			/// <summary>
			/// Class handle of the registered observer type, read from _members. It is static
			/// because Validate needs it before any instance field exists.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the base Java.Lang.Object the shared member table, so lookups go against the
			/// registered observer class.
			/// </summary>
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the runtime class of this particular wrapped object, which the constructor
			/// captures, rather than the class registered in _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker. The constructor creates it, Dispose deletes
			/// it, and OnGeocodingError looks up method IDs against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for the handle, reusing one that is already registered or
			/// creating a new one. transfer says whether the caller's reference passes to the peer.
			/// </summary>
			public static IEXTRangemanGeocodingObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTRangemanGeocodingObserver> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a Java object that does not
			/// implement the observer type is rejected before a peer is set up. On success the
			/// handle comes back unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the object's actual Java class next to the expected
				// type, which makes a wrong cast visible.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanGeocodingObserver"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference that this invoker owns before the base class releases
			/// the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field means that a second Dispose finds IntPtr.Zero and does not
				// delete the same global reference again.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor stores the handle. The body then captures
			/// the object's concrete class for later method lookups.
			/// </summary>
			public IEXTRangemanGeocodingObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// It is promoted to a global reference so that class_ref stays valid across later
				// calls on other frames.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local copy is then freed so it does not take a slot in the local reference
				// table.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds one delegate for the Java-to-managed path of onGeocodingError. Keeping it in a
			/// static field means every request gets the same instance and the delegate stays
			/// reachable while native code uses it.
			/// </summary>
			static Delegate cb_onGeocodingError_I;
			/// <summary>
			/// Handler getter: it builds the delegate on the first request and returns the cached
			/// one afterwards.
			/// </summary>
			static Delegate GetOnGeocodingError_IHandler ()
			{
				// The cast to _JniMarshal_PPI_V fixes the native shape: env pointer, this pointer,
				// one int and a void result.
				if (cb_onGeocodingError_I == null)
					cb_onGeocodingError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnGeocodingError_I);
				return cb_onGeocodingError_I;
			}

			/// <summary>
			/// Entry point when Java calls onGeocodingError on this object. The this reference
			/// belongs to the Java caller, so DoNotTransfer leaves it alone. The int arrives as is
			/// and goes to the resolved peer.
			/// </summary>
			static void n_OnGeocodingError_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnGeocodingError (p0);
			}

			/// <summary>
			/// Method ID cached per instance. It stays IntPtr.Zero until the first call resolves
			/// it.
			/// </summary>
			IntPtr id_onGeocodingError_I;
			public unsafe void OnGeocodingError (int p0)
			{
				// The lookup runs against class_ref, the concrete class. "(I)V" means one int
				// argument and a void return.
				if (id_onGeocodingError_I == IntPtr.Zero)
					id_onGeocodingError_I = JNIEnv.GetMethodID (class_ref, "onGeocodingError", "(I)V");
				// The one-element array lives on the stack and goes away when the method returns,
				// so no heap allocation is needed per call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually on the Java object, so the Java
				// implementation of onGeocodingError receives p0.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onGeocodingError_I, __args);
			}

			static Delegate cb_onGeocodingSuccess_I;

			IntPtr id_onGeocodingSuccess_I;
		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$ConnectMessages", DoNotGenerateAcw=true)]
		public partial class ConnectMessages : global::Java.Lang.Object {

			/// <summary>
			/// Binds the Java nested class name to this managed type. The constructor and all four
			/// field properties reach Java through this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$ConnectMessages", typeof (ConnectMessages));
			/// <summary>
			/// Exposes the class handle to other code in the assembly. It comes from the same table
			/// as ThresholdClass.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the bound Java class and managed type to the
			/// base Java.Lang.Object.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists. transfer decides whether this peer takes
			/// ownership of javaReference.
			/// </summary>
			protected ConnectMessages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ConnectMessages () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached once base construction finishes, the constructor
				// returns without creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Passing GetType() lets a managed subclass be created as its own Java type
				// instead of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this peer take over the new local reference, which it
				// then holds as its own handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This must follow SetHandle: FinishCreateInstance completes construction on the
				// instance that the handle now names.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Reads and writes the Java field buttonTitleNG, keyed by name and the type descriptor
			/// "Ljava/lang/String;".
			/// </summary>
			[Register ("buttonTitleNG")]
			public string ButtonTitleNG {
				get {
					// GetObjectValue yields a fresh local reference. TransferLocalRef lets
					// GetString convert it to a .NET string and release it in one step.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleNG.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// NewString creates a Java string as a local reference. The Java field keeps
					// its own reference once SetValue stores it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleNG.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// The finally block frees the local reference even if SetValue throws, so
						// repeated sets do not build up local references.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same read and write pattern as ButtonTitleNG, but against the buttonTitleOK field.
			/// </summary>
			[Register ("buttonTitleOK")]
			public string ButtonTitleOK {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleOK.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleOK.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same pattern against the detail field; every get converts a new Java string, so
			/// callers holding the value should cache it.
			/// </summary>
			[Register ("detail")]
			public string Detail {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("detail.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("detail.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same pattern against the title field.
			/// </summary>
			[Register ("title")]
			public string Title {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		/// <summary>
		/// Member table for the outer receptor class. Every instance method below invokes Java
		/// through it with a "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		/// <summary>
		/// p0 becomes a Java string, and p1 is cast to Java.Lang.Object to get its handle. A null
		/// p1 is sent as IntPtr.Zero, so Java receives null.
		/// </summary>
		[Register ("sendHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void SendHomeMenuData (string p0, global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", this, __args);
			} finally {
				// The Java side has finished with the argument array by now, so the string's local
				// reference can go.
				JNIEnv.DeleteLocalRef (native_p0);
				// Only p1's raw handle went into the argument array. KeepAlive stops the managed
				// peer from being collected and its handle released before the Java call returns.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Register attribute on SetLatestActivityDataOutput names this getter. It hands out a
		/// cached delegate of shape env, this, two object references, void.
		/// </summary>
		static Delegate GetSetLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_Handler ()
		{
			if (cb_setLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_ == null)
				cb_setLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_);
			return cb_setLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_;
		}

		/// <summary>
		/// Resolves this, the string and the output object from references that belong to the Java
		/// caller, hence DoNotTransfer. It then calls the virtual method so a managed override
		/// receives the call.
		/// </summary>
		static void n_SetLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ILatestActivityDataOutput p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ILatestActivityDataOutput> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetLatestActivityDataOutput (p0, p1);
		}

		[Register ("setLatestActivityDataOutput", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LatestActivityDataOutput;)V", "GetSetLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_Handler")]
		public virtual unsafe void SetLatestActivityDataOutput (string p0, global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ILatestActivityDataOutput p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLatestActivityDataOutput.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LatestActivityDataOutput;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// One-argument variant: _JniMarshal_PPL_V carries env, this and a single object reference.
		/// </summary>
		static Delegate GetSetRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_Handler ()
		{
			if (cb_setRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_ == null)
				cb_setRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_);
			return cb_setRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_;
		}

		/// <summary>
		/// Turns the Java callback reference into its managed interface peer before it calls the
		/// virtual setter.
		/// </summary>
		static void n_SetRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IRMWTideAppDateCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IRMWTideAppDateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWTideAppDateCallback (p0);
		}
		#pragma warning restore 0169

		[Register ("setRMWTideAppDateCallback", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RMWTideAppDateCallback;)V", "GetSetRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_Handler")]
		public virtual unsafe void SetRMWTideAppDateCallback (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IRMWTideAppDateCallback p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRMWTideAppDateCallback.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RMWTideAppDateCallback;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached handler for unknownDatafix; its native shape carries two object references, the
		/// observer and the string.
		/// </summary>
		static Delegate GetUnknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_Handler ()
		{
			if (cb_unknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_ == null)
				cb_unknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UnknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_);
			return cb_unknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_;
		}

		/// <summary>
		/// The arguments come in Java order, observer first and string second, and are resolved the
		/// same way before the virtual call.
		/// </summary>
		static void n_UnknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UnknownDatafix (p0, p1);
		}

		[Register ("unknownDatafix", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver;Ljava/lang/String;)V", "GetUnknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_Handler")]
		public virtual unsafe void UnknownDatafix (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unknownDatafix.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Cached handler for setWatchIF, using the single-object-reference shape.
		/// </summary>
		static Delegate GetSetWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_Handler ()
		{
			if (cb_setWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_ == null)
				cb_setWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_);
			return cb_setWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_;
		}

		/// <summary>
		/// Resolves the Java WatchIF reference to its managed interface peer and forwards it to the
		/// virtual SetWatchIF.
		/// </summary>
		static void n_SetWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIF p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWatchIF (p0);
		}
		#pragma warning restore 0169

		[Register ("setWatchIF", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIF;)V", "GetSetWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_Handler")]
		public virtual unsafe void SetWatchIF (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIF p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWatchIF.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIF;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Cached handler shared in shape by the three Show methods that take a Context and a
		/// string.
		/// </summary>
		static Delegate GetShowActivityAllData_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showActivityAllData_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_showActivityAllData_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowActivityAllData_Landroid_content_Context_Ljava_lang_String_);
			return cb_showActivityAllData_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// The Context reference is wrapped as an Android.Content.Context peer without taking
		/// ownership, and the string is copied into a .NET string.
		/// </summary>
		static void n_ShowActivityAllData_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowActivityAllData (p0, p1);
		}
		#pragma warning restore 0169

		[Register ("showActivityAllData", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowActivityAllData_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowActivityAllData (global::Android.Content.Context p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showActivityAllData.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern as ShowActivityAllData, bound to showRouteAllData.
		/// </summary>
		static Delegate GetShowRouteAllData_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showRouteAllData_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_showRouteAllData_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowRouteAllData_Landroid_content_Context_Ljava_lang_String_);
			return cb_showRouteAllData_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the resolved Context and string to the virtual ShowRouteAllData.
		/// </summary>
		static void n_ShowRouteAllData_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowRouteAllData (p0, p1);
		}
		#pragma warning restore 0169

		[Register ("showRouteAllData", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowRouteAllData_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowRouteAllData (global::Android.Content.Context p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showRouteAllData.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern, bound to showTideSetting.
		/// </summary>
		static Delegate GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_);
			return cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the resolved Context and string to the virtual ShowTideSetting.
		/// </summary>
		static void n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowTideSetting (p0, p1);
		}
		#pragma warning restore 0169

		[Register ("showTideSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowTideSetting (global::Android.Content.Context p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showTideSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// The Z in _JniMarshal_PPLZL_V stands for a Java boolean placed between the two object
		/// references.
		/// </summary>
		static Delegate GetShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_Handler ()
		{
			if (cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_ == null)
				cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_ShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_);
			return cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_;
		}

		/// <summary>
		/// p1 comes in already as a bool, so only the Context and the string need resolving before
		/// the virtual call.
		/// </summary>
		static void n_ShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShowWalkThrough (p0, p1, p2);
		}
		#pragma warning restore 0169

		[Register ("showWalkThrough", "(Landroid/content/Context;ZLjava/lang/String;)V", "GetShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_Handler")]
		public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, bool p1, string p2)
		{
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showWalkThrough.(Landroid/content/Context;ZLjava/lang/String;)V", this, __args);
			} finally {
				// Only the string has a local reference to free; the bool needs no cleanup, and
				// the Context is kept alive until Java returns.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
	}
}
