/*
 * Exposes the Java class WatchIFReceptorPresenter to managed code. Each static method packs its
 * arguments into a JNI argument array and forwards them to the Java static method of the same name
 * through _members. The lookup is keyed by a "name.signature" string that must match the Java
 * method exactly. Object arguments are passed by handle, with null sent as a Java null, and each
 * is kept reachable with GC.KeepAlive until the Java call returns. Only the parameterless
 * constructor creates a Java instance; the protected one wraps an existing reference.
 */
using System;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin;
using Android.Content;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Xamarin
{
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/xamarin/WatchIFReceptorPresenter", DoNotGenerateAcw=true)]
	public class WatchIFReceptorPresenter
		: global::Java.Lang.Object
	{

		/// <summary>
		/// Shared JNI lookup for the Java class; class_ref, ThresholdClass and every method call go
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/xamarin/WatchIFReceptorPresenter", typeof (WatchIFReceptorPresenter));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected WatchIFReceptorPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptorPresenter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Handle is already set, a Java instance is already bound to this object, so
			// creating another is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance makes the Java object and returns a local reference, SetHandle
			// with TransferLocalRef takes it over, and FinishCreateInstance completes construction
			// against the now-bound peer. The three calls must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("getSettingData", "()V", "")]
		public static unsafe void GetSettingData ()
		{
			// With no arguments, null is passed in place of an argument array.
			_members.StaticMethods.InvokeVoidMethod ("getSettingData.()V", null);
		}

		[Register ("getWatchStatus", "()V", "")]
		public static unsafe void GetWatchStatus ()
		{
			_members.StaticMethods.InvokeVoidMethod ("getWatchStatus.()V", null);
		}

		[Register ("importData", "()V", "")]
		public static unsafe void ImportData ()
		{
			_members.StaticMethods.InvokeVoidMethod ("importData.()V", null);
		}

		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", "")]
		public static unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("isDisplayed.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is not released
				// while Java may still use it.
				GC.KeepAlive (p0);
			}
		}

		[Register ("showActivityAllData", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowActivityAllData (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The context is packed the same way as in IsDisplayed, so a null context reaches
				// Java as null.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showActivityAllData.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("showRouteAllData", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowRouteAllData (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showRouteAllData.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("showTideSetting", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowTideSetting (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showTideSetting.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("showWalkThrough", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void ShowWalkThrough (global::Android.Content.Context p0, string p1)
		{
			// The Java string is created before the try, and the finally block deletes that local
			// reference whether or not the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("showWalkThrough.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

	}
}
