/*
 * Binds the Java RouteDetailPresenter. Most of its operations are static calls that need no
 * instance and return a Java boolean: ClearRoute, DeleteData, ExistOfflineMap and SaveData.
 * LoadData(int) is the one instance method, and a managed subclass can override it, with a
 * registered handler that routes calls from Java to the override. Every call is resolved through
 * the static _members by a name and JNI signature key. For example,
 * "saveData.(ILjava/lang/String;)Z" names an int and a String parameter with a boolean result.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Detail
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/detail/RouteDetailPresenter", DoNotGenerateAcw=true)]
	public class RouteDetailPresenter : global::Java.Lang.Object {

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
		protected RouteDetailPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']/method[@name='clearRoute' and count(parameter)=0]"
		[Register ("clearRoute", "()Z", "")]
		public static unsafe bool ClearRoute ()
		{
			// The method has no arguments, so a null argument pointer is passed, and the Java
			// boolean is returned as is.
			return _members.StaticMethods.InvokeBooleanMethod ("clearRoute.()Z", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deleteData", "(I)Z", "")]
		public static unsafe bool DeleteData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 as the single int argument and returns the Java boolean result.
			return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(I)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']/method[@name='existOfflineMap' and count(parameter)=0]"
		[Register ("existOfflineMap", "()Z", "")]
		public static unsafe bool ExistOfflineMap ()
		{
			// Static call with no arguments that returns the Java boolean result unchanged.
			return _members.StaticMethods.InvokeBooleanMethod ("existOfflineMap.()Z", null);
		}

		static Delegate? cb_loadData_I;
		#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			// Returns the cached loadData delegate, which is created on the first request.
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed object for the Java this without taking ownership, then forwards
			// the int from Java to LoadData.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Detail.RouteDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls loadData(I)V on this object's Java handle with p0.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.detail']/class[@name='RouteDetailPresenter']/method[@name='saveData' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("saveData", "(ILjava/lang/String;)Z", "")]
		public static unsafe bool SaveData (int p0, string? p1)
		{
			// Converts p1 into a Java string held as a local reference, which must be freed after
			// the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Arguments are placed in signature order: the int first, then the string
				// reference.
				return _members.StaticMethods.InvokeBooleanMethod ("saveData.(ILjava/lang/String;)Z", __args);
			} finally {
				// The local string reference is freed in finally, so it is released even when the
				// Java call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Shared JNI lookup for this Java class; every static and instance call in this type goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/detail/RouteDetailPresenter", typeof (RouteDetailPresenter));
	}
}
