/*
 * Binds the Java SpotDetailPresenter. There are two static calls that return a Java boolean:
 * DeleteData(int) and SaveData, which takes an int and two strings. LoadData(int) is an instance
 * method with a handler so that Java can reach a managed override. Each call is resolved through
 * the static _members by its name and JNI signature.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Spot.Detail
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.spot.detail']/class[@name='SpotDetailPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/spot/detail/SpotDetailPresenter", DoNotGenerateAcw=true)]
	public class SpotDetailPresenter : global::Java.Lang.Object {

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
		protected SpotDetailPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.spot.detail']/class[@name='SpotDetailPresenter']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deleteData", "(I)Z", "")]
		public static unsafe bool DeleteData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 as the only int argument and returns the Java boolean result.
			return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(I)Z", __args);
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Spot.Detail.SpotDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.spot.detail']/class[@name='SpotDetailPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls loadData(I)V on this object's Java handle with p0.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.spot.detail']/class[@name='SpotDetailPresenter']/method[@name='saveData' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("saveData", "(ILjava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool SaveData (int p0, string? p1, string? p2)
		{
			// Both strings become Java local references before the call, and the finally block
			// below frees both.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The slot order must follow "(ILjava/lang/String;Ljava/lang/String;)Z": the int,
				// then p1, then p2.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Returns the boolean that the Java saveData gives back.
				return _members.StaticMethods.InvokeBooleanMethod ("saveData.(ILjava/lang/String;Ljava/lang/String;)Z", __args);
			} finally {
				// Frees both string references, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Shared JNI lookup for this Java class; every call in this type depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/spot/detail/SpotDetailPresenter", typeof (SpotDetailPresenter));
	}
}
