/*
 * Binds the Java class RouteCreateFromInputDataPresenter, which is also the managed
 * IRouteCreateFromInputDataUseCaseOutput. Unlike the other wrappers, it can be created from
 * managed code: the public constructor builds a new Java object and passes it the
 * IRouteCreateFromInputDataOutput it will report to. Static Count and Delete call Java static
 * methods. The virtual LoadData and SetInputDataModelList call Java instance methods, and their n_
 * callbacks route Java calls to managed overrides. List arguments cross as Java lists held by
 * local references that are freed after each call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataPresenter", DoNotGenerateAcw=true)]
	public class RouteCreateFromInputDataPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutput {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataPresenter", typeof (RouteCreateFromInputDataPresenter));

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
		/// Used when a Java object already exists and only needs a managed wrapper.
		/// </summary>
		protected RouteCreateFromInputDataPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Register maps this to the Java constructor that takes a RouteCreateFromInputDataOutput;
		/// the base call starts the wrapper with no handle.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput;)V", "")]
		public unsafe RouteCreateFromInputDataPresenter (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata.IRouteCreateFromInputDataOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object is already bound to this wrapper, so a
			// second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output is passed as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java object is made for GetType(), so a managed subclass gets its own Java
				// counterpart; the result is a local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput;)V", GetType (), __args);
				// TransferLocalRef makes the wrapper take over that local reference, binding the
				// handle before FinishCreateInstance runs the remaining constructor step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput;)V", this, __args);
			} finally {
				// KeepAlive keeps p0, and with it its handle, reachable until construction
				// finishes.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			return _members.StaticMethods.InvokeInt32Method ("count.()I", null);
		}

		[global::Android.Runtime.Register ("delete", "(Ljava/util/List;)Z", "")]
		public static unsafe bool Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// Delete converts the list like the other list calls and frees its local reference in
			// finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeBooleanMethod ("delete.(Ljava/util/List;)Z", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_loadData;
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Called from Java: it finds the managed peer without owning the reference and runs
		/// LoadData, reaching any managed override.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			RouteCreateFromInputDataPresenter __this = global::Java.Lang.Object.GetObject<RouteCreateFromInputDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData ();
		}

		[global::Android.Runtime.Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			// There are no arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
		}

		static Delegate cb_setInputDataModelList_Ljava_util_List_;
		static Delegate GetSetInputDataModelList_Ljava_util_List_Handler ()
		{
			if (cb_setInputDataModelList_Ljava_util_List_ == null)
				cb_setInputDataModelList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputDataModelList_Ljava_util_List_);
			return cb_setInputDataModelList_Ljava_util_List_;
		}

		static void n_SetInputDataModelList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RouteCreateFromInputDataPresenter __this = global::Java.Lang.Object.GetObject<RouteCreateFromInputDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java list to managed code as an IList without taking the caller's
			// reference.
			global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0 = global::Android.Runtime.JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInputDataModelList (p0);
		}

		[global::Android.Runtime.Register ("setInputDataModelList", "(Ljava/util/List;)V", "GetSetInputDataModelList_Ljava_util_List_Handler")]
		public virtual unsafe void SetInputDataModelList (global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0)
		{
			// The list becomes a Java list behind a local reference, which the finally block
			// deletes even if the call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setInputDataModelList.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
