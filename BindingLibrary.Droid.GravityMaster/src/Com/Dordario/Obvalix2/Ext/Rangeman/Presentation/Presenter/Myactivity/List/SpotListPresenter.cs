/*
 * Binds the Java class SpotListPresenter for managed callers. Three static wrappers, Count,
 * DeleteData and GoSpotDetail, marshal their arguments to JNI values and call the Java static
 * method with the matching name and signature, freeing temporary references afterward. The virtual
 * LoadData calls Java. The static n_LoadData_I callback lets Java reach a managed override, with
 * GetLoadData_IHandler supplying the delegate for it. The only constructor wraps a Java reference
 * it is given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/list/SpotListPresenter", DoNotGenerateAcw=true)]
	public class SpotListPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table keyed by the Java class name; every method below resolves its ID
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/list/SpotListPresenter", typeof (SpotListPresenter));

		internal static IntPtr class_ref {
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

		protected SpotListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			const string __id = "count.()I";
			return _members.StaticMethods.InvokeInt32Method (__id, null);
		}

		[global::Android.Runtime.Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// JavaList turns p0 into a Java list behind a local reference, which the finally block
			// frees whichever way the call ends.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(Ljava/util/List;)Z", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("goSpotDetail", "(Landroid/content/Context;I)V", "")]
		public static unsafe void GoSpotDetail (global::Android.Content.Context p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Passes IntPtr.Zero for a null Context; KeepAlive holds the wrapper so its handle
				// stays valid during the call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("goSpotDetail.(Landroid/content/Context;I)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_loadData_I;
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed peer of the Java object without taking ownership of its reference,
			// then runs LoadData on it, which may be an override.
			SpotListPresenter __this = global::Java.Lang.Object.GetObject<SpotListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}

		[global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
		}

	}
}
