/*
 * Binds the Java RouteListPresenter. Two static methods take a list of Java Integer objects that
 * is passed to Java as a java.util.List: Count returns an int and DeleteData returns a boolean.
 * GoDetail is static and passes an Android Context together with an int. LoadData(int) is an
 * instance method that a managed subclass can override, with a handler that routes calls from Java
 * to it. Each static call that takes an object frees the temporary Java reference and keeps the
 * managed argument alive until the call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.List
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.list']/class[@name='RouteListPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/list/RouteListPresenter", DoNotGenerateAcw=true)]
	public class RouteListPresenter : global::Java.Lang.Object {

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

		/// <summary>
		/// Wraps an existing Java handle; transfer decides whether this peer takes over the
		/// reference.
		/// </summary>
		protected RouteListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.list']/class[@name='RouteListPresenter']/method[@name='count' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("count", "(Ljava/util/List;)I", "")]
		public static unsafe int Count (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Produces a local reference to a java.util.List for p0, which is what the
			// "(Ljava/util/List;)I" signature expects.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Returns the Java int result directly as a managed int.
				return _members.StaticMethods.InvokeInt32Method ("count.(Ljava/util/List;)I", __args);
			} finally {
				// The list's local reference is freed in finally whether or not the call succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
				// p0 stays reachable until after the call, because only its JNI handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.list']/class[@name='RouteListPresenter']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Same conversion as Count: a local java.util.List reference for p0, passed as the
			// only argument.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Returns the boolean that the Java deleteData(List) gives back.
				return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(Ljava/util/List;)Z", __args);
			} finally {
				// Frees the temporary list reference and keeps p0 reachable until the call is
				// done.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.list']/class[@name='RouteListPresenter']/method[@name='goDetail' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("goDetail", "(Landroid/content/Context;I)V", "")]
		public static unsafe void GoDetail (global::Android.Content.Context p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is passed as a null Java reference; otherwise its handle goes in
				// the first slot and p1 in the second, matching "(Landroid/content/Context;I)V".
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("goDetail.(Landroid/content/Context;I)V", __args);
			} finally {
				// The Context is kept reachable until the static call returns, because only its
				// handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_loadData_I;
		#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			// Returns the cached loadData delegate, which is built on the first request.
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed object for the Java this without taking ownership, then forwards
			// the int from Java to LoadData.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.List.RouteListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.list']/class[@name='RouteListPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls loadData(I)V on this object's Java handle with p0.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared JNI lookup for this Java class, used by class_ref, ThresholdClass and every call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/list/RouteListPresenter", typeof (RouteListPresenter));
	}
}
