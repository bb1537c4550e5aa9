/*
 * Wraps a Java receiver class together with a nested observer interface and a nested data class.
 * The receiver forwards LibraryInitialize (an observer plus a Context) and SendGdprConsent (a
 * consent data object) to Java. Each of these has a lazily cached delegate and an n_ callback, so
 * Java can reach a managed override. GdprConsentData reads and writes three Java boolean fields
 * directly on each property access and keeps no managed copy. Java objects that implement the
 * observer interface are wrapped by IEXTGdprConsentObserverInvoker. The invoker finds the method
 * ID on the object's own Java class and caches it per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public class WatchIFReceptor : global::Java.Lang.Object {

		/// <summary>
		/// Static cache for the LibraryInitialize callback delegate, kept reachable for as long as
		/// native code may use it.
		/// </summary>
		static Delegate cb_libraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.common.gdpr.xamarin.WatchIFReceptor.EXTGdprConsentObserver'] and parameter[2][@type='android.content.Context']]"
		[Register ("libraryInitialize", "(Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;Landroid/content/Context;)V", "GetLibraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_Handler")]
		public virtual unsafe void LibraryInitialize (global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver p0, global::Android.Content.Context p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The parameters are not marked nullable, but a null observer or Context is still
				// sent as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key is written inline, but it has the same "name.descriptor" shape as the
				// constant keys elsewhere, with the observer before the Context.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("libraryInitialize.(Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;Landroid/content/Context;)V", this, __args);
			} finally {
				// Both arguments are kept alive until the Java call has finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Named in LibraryInitialize's Register attribute. The delegate is built once and reused
		/// for every later request.
		/// </summary>
		static Delegate GetLibraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_Handler ()
		{
			if (cb_libraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_ == null)
				cb_libraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LibraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_);
			return cb_libraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-side entry used when a managed subclass overrides LibraryInitialize.
		/// </summary>
		static void n_LibraryInitialize_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_EXTGdprConsentObserver_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving marks only suppress warnings. A null handle from Java still
			// produces null here, and the null is passed on.
			global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual method, so the managed override runs.
			__this.LibraryInitialize (p0, p1);
		}

		/// <summary>
		/// Static cache for the SendGdprConsent callback delegate.
		/// </summary>
		static Delegate cb_sendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendGdprConsent' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.common.gdpr.xamarin.WatchIFReceptor.GdprConsentData']]"
		[Register ("sendGdprConsent", "(Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$GdprConsentData;)V", "GetSendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_Handler")]
		public virtual unsafe void SendGdprConsent (global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.GdprConsentData? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null data object is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The descriptor takes one nested GdprConsentData object and returns nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendGdprConsent.(Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$GdprConsentData;)V", this, __args);
			} finally {
				// Keeps the data wrapper alive until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Creates the SendGdprConsent callback delegate on first request and caches it.
		/// </summary>
		static Delegate GetSendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_Handler ()
		{
			if (cb_sendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_ == null)
				cb_sendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_);
			return cb_sendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_;
		}

		/// <summary>
		/// Java-side entry that hands the consent object to the virtual SendGdprConsent.
		/// </summary>
		static void n_SendGdprConsent_Lcom_dordario_obvalix2_ext_common_gdpr_xamarin_WatchIFReceptor_GdprConsentData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The consent object may be null here, because it is not asserted non-null.
			global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.GdprConsentData? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.GdprConsentData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendGdprConsent (p0);
		}

		/// <summary>
		/// Handle of the receiver's Java class, as resolved by the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table shared by all receiver members. The class name must match the Java class
		/// for the keys to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java receiver handle. The transfer value decides who owns the
		/// reference.
		/// </summary>
		protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']/constructor[@name='WatchIFReceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached, the method returns early, so a second Java
			// object is not created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass be created with its own Java
				// peer class rather than the base class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The wrapper takes ownership of the new local reference before construction
				// finishes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation after the handle has been attached, so that a callback during
				// Java construction can find this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// A null result from Java gives null despite the non-nullable property type.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps Java objects that implement the observer interface but have no managed peer, as
		/// named in the interface's Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver", DoNotGenerateAcw=true)]
		internal class IEXTGdprConsentObserverInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver {

			/// <summary>
			/// The interface's own Java class, used by Validate to check the type.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other wrappers, this returns the concrete Java class of the wrapped
			/// object, which is held per instance.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the object's concrete Java class. It is set in the constructor
			/// and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as the observer interface. A zero handle gives null despite the
			/// non-null mark.
			/// </summary>
			public static WatchIFReceptor.IEXTGdprConsentObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTGdprConsentObserver> (handle, transfer)!;
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong type is rejected before
			/// the wrapper takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// For example, a handle to an object whose class does not implement the interface
				// throws InvalidCastException, naming the actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.common.gdpr.xamarin.WatchIFReceptor.EXTGdprConsentObserver"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference that this wrapper owns before the base class disposes
			/// the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field means a second Dispose skips the delete, so the same global
				// reference is not deleted twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEXTGdprConsentObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which becomes invalid once the current
				// native frame ends.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// A global reference lets later calls, such as SendDatabaseClearResults, use the
				// class after this constructor returns.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once it has been promoted to a global
				// one.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_sendDatabaseClearResults_Z;
#pragma warning disable 0169
			/// <summary>
			/// Found by name, through the invoker type and assembly in the interface's Register
			/// string, when a managed class implementing the interface is registered with Java.
			/// </summary>
			static Delegate GetSendDatabaseClearResults_ZHandler ()
			{
				if (cb_sendDatabaseClearResults_Z == null)
					cb_sendDatabaseClearResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SendDatabaseClearResults_Z);
				return cb_sendDatabaseClearResults_Z;
			}

			/// <summary>
			/// Java-side entry that resolves the managed implementation and passes the bool to it.
			/// </summary>
			static void n_SendDatabaseClearResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SendDatabaseClearResults (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for this instance. It is zero until the first call.
			/// </summary>
			IntPtr id_sendDatabaseClearResults_Z;
			public unsafe void SendDatabaseClearResults (bool p0)
			{
				// The ID is looked up once on the object's own class and then reused by later
				// calls on this wrapper.
				if (id_sendDatabaseClearResults_Z == IntPtr.Zero)
					id_sendDatabaseClearResults_Z = JNIEnv.GetMethodID (class_ref, "sendDatabaseClearResults", "(Z)V");
				// One JValue slot holds the bool for the "(Z)V" descriptor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A virtual JNI call, so the Java object's own implementation runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendDatabaseClearResults_Z, __args);
			}

			/// <summary>
			/// Lookup table keyed to the nested interface's Java name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver", typeof (IEXTGdprConsentObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor']/interface[@name='WatchIFReceptor.EXTGdprConsentObserver']"
		[Register ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver", "", "Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor/IEXTGdprConsentObserverInvoker")]
		public interface IEXTGdprConsentObserver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.EXTGdprConsentObserver']/method[@name='sendDatabaseClearResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("sendDatabaseClearResults", "(Z)V", "GetSendDatabaseClearResults_ZHandler:Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor/IEXTGdprConsentObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendDatabaseClearResults (bool p0);

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.GdprConsentData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$GdprConsentData", DoNotGenerateAcw=true)]
		public class GdprConsentData : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.GdprConsentData']/field[@name='gdprConsent']"
			[Register ("gdprConsent")]
			public bool GdprConsent {
				// The boolean is read from the Java field on every access, using the key
				// "gdprConsent.Z" (field name plus the Z boolean type).
				get {
					return _members.InstanceFields.GetBooleanValue ("gdprConsent.Z", this);
				}
				// The value is written straight into the Java field, so the next read from either
				// side sees it.
				set {
					_members.InstanceFields.SetValue ("gdprConsent.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.GdprConsentData']/field[@name='sendAdobeAnalytics']"
			[Register ("sendAdobeAnalytics")]
			public bool SendAdobeAnalytics {
				// Read on every access from the Java boolean field sendAdobeAnalytics. No value is
				// cached.
				get {
					return _members.InstanceFields.GetBooleanValue ("sendAdobeAnalytics.Z", this);
				}
				// Writes the flag directly to the Java field.
				set {
					_members.InstanceFields.SetValue ("sendAdobeAnalytics.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.GdprConsentData']/field[@name='sendGoogleAnalytics']"
			[Register ("sendGoogleAnalytics")]
			public bool SendGoogleAnalytics {
				// Read on every access from the Java boolean field sendGoogleAnalytics.
				get {
					return _members.InstanceFields.GetBooleanValue ("sendGoogleAnalytics.Z", this);
				}
				// Writes the flag directly to the Java field.
				set {
					_members.InstanceFields.SetValue ("sendGoogleAnalytics.Z", this, value);
				}
			}

			/// <summary>
			/// Handle of the Java class of the consent data, as resolved by the shared member
			/// table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Resolves and caches the field keys above against the nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$GdprConsentData", typeof (GdprConsentData));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java consent object, with transfer deciding ownership of the
			/// reference.
			/// </summary>
			protected GdprConsentData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.xamarin']/class[@name='WatchIFReceptor.GdprConsentData']/constructor[@name='WatchIFReceptor.GdprConsentData' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe GdprConsentData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java instance is already attached, the method returns early instead of
				// creating another one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Creates the Java object through its no-argument constructor, using the
					// runtime type so that subclasses get their own peer.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes creation only after SetHandle has attached the new reference to
					// this wrapper.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}
	}
}
