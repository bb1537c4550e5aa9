/*
 * Turns Java listener callbacks into a managed event: the constructor creates the Java-side peer
 * class, and each OnWatchStatusResults call wraps the flag in GVWWatchStatusEventArgs and raises
 * Handler with the sender given at construction.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Util
{	
	[global::Android.Runtime.Register ("mono/com/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListenerImplementor")]
#pragma warning disable CS0618
	internal sealed class IGVWWatchStatusListenerImplementor : global::Java.Lang.Object, IGVWWatchStatusListener {
#pragma warning restore CS0618
		object sender;

		public IGVWWatchStatusListenerImplementor (object sender) : 
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListenerImplementor", "()V", new JValue[]{}),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<GVWWatchStatusEventArgs> Handler;
		public void OnWatchStatusResults (bool p0)
		{
			// Copying Handler to a local first means a handler removed between the null check and
			// the call cannot cause a null invoke.
			var __h = Handler;
			if (__h != null)
				__h (sender, new GVWWatchStatusEventArgs (p0));
		}

		internal static bool __IsEmpty (IGVWWatchStatusListenerImplementor value)
		{
			// True when no handler is attached, for example after every subscriber has been
			// removed.
			return value.Handler == null;
		}
	}
}
