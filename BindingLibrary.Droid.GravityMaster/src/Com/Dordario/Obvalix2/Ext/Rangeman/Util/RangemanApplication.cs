/*
 * Binds a Java class with a Context constructor, a static Initialize(Context) call, a static
 * Instance getter and an overridable ApplicationContext getter. Static members go through
 * _members.StaticMethods and need no instance. ApplicationContext is virtual and has an n_
 * callback, so when a managed subclass overrides it, Java receives the override's value. Context
 * arguments are kept alive with GC.KeepAlive until each JNI call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	[Register ("com/dordario/obvalix2/ext/rangeman/util/RangemanApplication", DoNotGenerateAcw=true)]
	public class RangemanApplication : Java.Lang.Object {
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		protected RangemanApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Skips creation if a handle already exists. Otherwise it creates and constructs the Java
		/// object for GetType() and adopts its local reference. The signature literal must match in
		/// both creation calls.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RangemanApplication (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getApplicationContext;
#pragma warning disable 0169
		static Delegate GetGetApplicationContextHandler ()
		{
			if (cb_getApplicationContext == null)
				cb_getApplicationContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationContext);
			return cb_getApplicationContext;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides the getter; the override's Context
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetApplicationContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ApplicationContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads through a virtual JNI call and wraps the returned Context, taking over its local
		/// reference.
		/// </summary>
		public virtual unsafe global::Android.Content.Context ApplicationContext {
			[Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler")]
			get {
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each read calls the Java static getter again rather than caching the wrapper.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/util/RangemanApplication;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/rangeman/util/RangemanApplication;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static void call; a null context is sent as a null reference.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context? p0)
		{
			const string __id = "initialize.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table for this class; the static and instance calls above look up their JNI IDs
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/RangemanApplication", typeof (RangemanApplication));
	}
}
