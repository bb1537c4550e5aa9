/*
 * Wraps a Java Fragment subclass and exposes its onAttachContext method as a managed virtual
 * method. Calls from managed code go to Java through the class metadata, while the static delegate
 * members route Java calls of onAttachContext back into the managed method, so a managed subclass
 * can override it. RouteListTutorialFragment derives from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteListBaseFragment", DoNotGenerateAcw=true)]
	public class RouteListBaseFragment : global::Android.App.Fragment {
		/// <summary>
		/// Cached callback for onAttachContext, built on the first request by the getter below.
		/// </summary>
		static Delegate cb_onAttachContext_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnAttachContext_Landroid_content_Context_Handler ()
		{
			if (cb_onAttachContext_Landroid_content_Context_ == null)
				cb_onAttachContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAttachContext_Landroid_content_Context_);
			return cb_onAttachContext_Landroid_content_Context_;
		}

		/// <summary>
		/// Looks up the managed fragment and the Context as peers without taking ownership of their
		/// references, then dispatches virtually so an override runs.
		/// </summary>
		static void n_OnAttachContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListBaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListBaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAttachContext (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI metadata for this class; the constructor and OnAttachContext both call through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteListBaseFragment", typeof (RouteListBaseFragment));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RouteListBaseFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RouteListBaseFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object exists already, so only the managed peer is
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass create its own Java class; the handle is set
				// before the Java constructor runs.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The connector name ties Java calls of onAttachContext to the managed override.
		/// </summary>
		[global::Android.Runtime.Register ("onAttachContext", "(Landroid/content/Context;)V", "GetOnAttachContext_Landroid_content_Context_Handler")]
		public virtual unsafe void OnAttachContext (global::Android.Content.Context p0)
		{
			try {
				 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// For a managed subclass instance this call is made non-virtually, so an override
				// calling its base reaches the Java implementation and not itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAttachContext.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context reachable until Java has returned, since only its handle was
				// passed.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
