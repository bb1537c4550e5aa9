/*
 * Exposes the Java class MyActivityListPresenter to managed code. The static Count, DeleteData and
 * GoActivityDetail forward to Java static methods through the shared _members table, converting
 * arguments to JNI values and releasing temporaries in finally blocks. LoadData is virtual:
 * managed calls go to Java, and n_LoadData_I brings Java calls back to a managed override. The
 * only constructor wraps an existing Java reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/list/MyActivityListPresenter", DoNotGenerateAcw=true)]
	public class MyActivityListPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this type; every call below finds its method through it by
		/// a name.signature key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/list/MyActivityListPresenter", typeof (MyActivityListPresenter));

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

		protected MyActivityListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			// "()I" is the JNI signature for no arguments and an int result.
			const string __id = "count.()I";
			return _members.StaticMethods.InvokeInt32Method (__id, null);
		}

		[global::Android.Runtime.Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// The managed list becomes a Java list held by a local reference. The finally block
			// deletes that reference even if the call throws, and KeepAlive keeps p0 reachable
			// until Java returns.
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

		[global::Android.Runtime.Register ("goActivityDetail", "(Landroid/content/Context;I)V", "")]
		public static unsafe void GoActivityDetail (global::Android.Content.Context p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context goes to Java as a null reference instead of failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("goActivityDetail.(Landroid/content/Context;I)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_loadData_I;
		/// <summary>
		/// Builds the JNI-callable delegate once and reuses it afterward; the Register attribute on
		/// LoadData names this method.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer means the Java this reference stays owned by the caller.
			MyActivityListPresenter __this = global::Java.Lang.Object.GetObject<MyActivityListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
