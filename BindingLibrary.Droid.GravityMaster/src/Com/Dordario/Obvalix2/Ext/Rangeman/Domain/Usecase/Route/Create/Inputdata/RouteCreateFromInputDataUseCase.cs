/*
 * Lets .NET create and drive a Java use-case object that loads input data models and can count and
 * delete stored entries. The public constructor builds a new Java instance in two steps,
 * StartCreateInstance and then FinishCreateInstance, and passes the handle of the output callback
 * object as its only argument. Count and Delete call static Java methods. LoadData and
 * SetInputDataModelList call virtual Java instance methods, each paired with an n_* entry point
 * and a lazily created delegate so Java calls can reach managed overrides. The class also
 * implements IMediaStoreGpxSourceOutput, and every call goes through the shared _members table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCase", DoNotGenerateAcw=true)]
	public partial class RouteCreateFromInputDataUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.IMediaStoreGpxSourceOutput {

		/// <summary>
		/// The class path must match the Java class exactly. The constructor and every method look
		/// up members through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCase", typeof (RouteCreateFromInputDataUseCase));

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

		/// <summary>
		/// Wraps an existing Java instance instead of creating a new one. transfer decides who owns
		/// the handle.
		/// </summary>
		protected RouteCreateFromInputDataUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']/constructor[@name='RouteCreateFromInputDataUseCase' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata.RouteCreateFromInputDataUseCaseOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput;)V", "")]
		public unsafe RouteCreateFromInputDataUseCase (global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this wrapper,
			// so a second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output is passed as a null Java reference. Otherwise the callback
				// object's existing handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing GetType() lets a managed subclass get its own Java peer class instead of
				// the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput;)V", GetType (), __args);
				// The wrapper takes over the local reference returned by StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments used in the start
				// step. The two calls must come in this order.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput;)V", this, __args);
			} finally {
			// Keeps p0 reachable until construction ends, because only its raw handle went to
			// Java.
			GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			return _members.StaticMethods.InvokeInt32Method ("count.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("delete", "(Ljava/util/List;)Z", "")]
		public static unsafe bool Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// Converts the list of Integer objects into a Java List local reference, released in
			// the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The boolean result of the Java delete method is returned as is.
				return _members.StaticMethods.InvokeBooleanMethod ("delete.(Ljava/util/List;)Z", __args);
			} finally {
				// Runs even if the Java call throws, so the local reference is never left behind.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static field so the callback delegate is not collected while Java holds its entry point.
		/// </summary>
		static Delegate cb_loadData;
#pragma warning disable 0169
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Entry point for Java calls to loadData. It has no arguments beyond the environment and
		/// receiver pointers.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.RouteCreateFromInputDataUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.RouteCreateFromInputDataUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override runs when one exists.
			__this.LoadData ();
		}
#pragma warning restore 0169

		static Delegate cb_setInputDataModelList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetInputDataModelList_Ljava_util_List_Handler ()
		{
			if (cb_setInputDataModelList_Ljava_util_List_ == null)
				cb_setInputDataModelList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputDataModelList_Ljava_util_List_);
			return cb_setInputDataModelList_Ljava_util_List_;
		}

		static void n_SetInputDataModelList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.RouteCreateFromInputDataUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.RouteCreateFromInputDataUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java list as a typed IList without taking ownership of the
			// reference.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInputDataModelList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']/method[@name='loadData' and count(parameter)=0]"
		[Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			const string __id = "loadData.()V";
			// loadData takes no arguments, so the argument buffer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/class[@name='RouteCreateFromInputDataUseCase']/method[@name='setInputDataModelList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.rangeman.domain.model.InputDataModel&gt;']]"
		[Register ("setInputDataModelList", "(Ljava/util/List;)V", "GetSetInputDataModelList_Ljava_util_List_Handler")]
		public virtual unsafe void SetInputDataModelList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0)
		{
			const string __id = "setInputDataModelList.(Ljava/util/List;)V";
			// Managed list to Java List local reference, released in the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list alive until the Java call has finished with the handle
				// built from it.
				GC.KeepAlive (p0);
			}
		}

	}
}
