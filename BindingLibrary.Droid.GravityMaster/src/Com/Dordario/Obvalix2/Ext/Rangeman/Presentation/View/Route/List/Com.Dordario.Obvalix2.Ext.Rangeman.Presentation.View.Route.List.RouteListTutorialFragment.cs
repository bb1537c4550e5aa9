/*
 * Wraps a Java fragment derived from RouteListBaseFragment and exposes its setUI method as a
 * managed virtual method. Managed calls go to Java by name and signature, and Java calls come back
 * through the cached static delegate, so a managed subclass overriding SetUI has its version run
 * when Java calls setUI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteListTutorialFragment", DoNotGenerateAcw=true)]
	public class RouteListTutorialFragment : global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListBaseFragment {
		/// <summary>
		/// Native callback for setUI, created once on first request and reused after that.
		/// </summary>
		static Delegate cb_setUI;
#pragma warning disable 0169
		static Delegate GetSetUIHandler ()
		{
			if (cb_setUI == null)
				cb_setUI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUI);
			return cb_setUI;
		}

		/// <summary>
		/// Takes no arguments: it resolves the managed fragment without taking ownership of the
		/// reference and dispatches SetUI virtually.
		/// </summary>
		static void n_SetUI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListTutorialFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListTutorialFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUI ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Class metadata keyed by this Java class's own name, separate from the base fragment's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteListTutorialFragment", typeof (RouteListTutorialFragment));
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

		protected RouteListTutorialFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RouteListTutorialFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java instance when this peer is being attached to one that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The handle is owned by this wrapper before FinishCreateInstance runs the Java
				// constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The connector name links Java calls of setUI to the managed override.
		/// </summary>
		[global::Android.Runtime.Register ("setUI", "()V", "GetSetUIHandler")]
		public virtual unsafe void SetUI ()
		{
			// No arguments, so null is passed; the call is non-virtual for managed subclass
			// instances, which stops an override calling base from recursing.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUI.()V", this, null);
		}

	}
}
