/*
 * Gives managed code access to a Java application-level helper. Static members fetch the shared
 * instance, an application Context and an initialized flag. Two LibraryInitialize overloads pass a
 * Context, optionally with a consent observer, to Java. The observer is read back through the
 * instance property EXTGdprConsentObserver. That property's getter has a callback path from Java,
 * so a managed subclass can override it. All calls go through the shared _members table with
 * "name.descriptor" keys, and Java results are wrapped with GetObject.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Gdpr.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/gdpr/util/GdprApplication", DoNotGenerateAcw=true)]
	public class GdprApplication : global::Java.Lang.Object {

		/// <summary>
		/// Static cache that keeps the observer-getter callback delegate alive once it has been
		/// created.
		/// </summary>
		static Delegate cb_getEXTGdprConsentObserver;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='getEXTGdprConsentObserver' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver EXTGdprConsentObserver {
			[Register ("getEXTGdprConsentObserver", "()Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;", "GetGetEXTGdprConsentObserverHandler")]
			get {
				// In the descriptor, "$" separates the outer Java class from its nested observer
				// interface.
				const string __id = "getEXTGdprConsentObserver.()Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The Java object is wrapped as the observer interface. When it has no managed
					// peer, the invoker type named on the interface is used. A null result stays
					// null.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates the callback delegate on first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetEXTGdprConsentObserverHandler ()
		{
			if (cb_getEXTGdprConsentObserver == null)
				cb_getEXTGdprConsentObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEXTGdprConsentObserver);
			return cb_getEXTGdprConsentObserver;
		}

		/// <summary>
		/// Called from Java so that a managed override of the observer getter supplies the result.
		/// </summary>
		static IntPtr n_GetEXTGdprConsentObserver (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Util.GdprApplication __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Util.GdprApplication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new local reference for Java. A null observer
			// gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.EXTGdprConsentObserver);
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared lookup table through which every key in this class is resolved and cached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/gdpr/util/GdprApplication", typeof (GdprApplication));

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
		/// Used to wrap an existing Java handle, with transfer deciding ownership of that
		/// reference.
		/// </summary>
		protected GdprApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='getApplicationContext' and count(parameter)=0]"
		public static unsafe global::Android.Content.Context ApplicationContext {
			// Static members have no callback handler, so the connector is empty.
			[Register ("getApplicationContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Takes ownership of the returned local reference. A null result from Java
					// comes back as null.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Util.GdprApplication Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/gdpr/util/GdprApplication;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/gdpr/util/GdprApplication;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Same wrapping as ApplicationContext, typed as this helper class.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Util.GdprApplication> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='isInitialized' and count(parameter)=0]"
		public static unsafe bool IsInitialized {
			[Register ("isInitialized", "()Z", "")]
			get {
				const string __id = "isInitialized.()Z";
				try {
					// The flag is read from Java on every access and is not cached on the managed
					// side.
					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='libraryInitialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void LibraryInitialize (global::Android.Content.Context? p0)
		{
			const string __id = "libraryInitialize.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the Context wrapper alive until the static call returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.gdpr.util']/class[@name='GdprApplication']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.common.gdpr.xamarin.WatchIFReceptor.EXTGdprConsentObserver']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;)V", "")]
		public static unsafe void LibraryInitialize (global::Android.Content.Context? p0, global::Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver? p1)
		{
			// The descriptor lists the Context first and the observer second, which matches the
			// order of the argument slots below.
			const string __id = "libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor$EXTGdprConsentObserver;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null observer is passed to Java as null, just as in the one-argument overload.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both wrappers stay alive until Java has returned, so neither handle is released
				// during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
