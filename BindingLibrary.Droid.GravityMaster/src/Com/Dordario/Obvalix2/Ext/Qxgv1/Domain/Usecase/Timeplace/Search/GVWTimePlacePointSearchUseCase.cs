/*
 * Gives .NET code a peer for one Java class and carries two calls across JNI: LoadData, taking an
 * int, and SetGVWPointEntityList, taking a list. A call made from .NET packs its arguments into a
 * stack buffer and invokes the Java method by name and signature through the shared _members
 * table. A call made from Java enters through a static n_ method, which finds the managed peer and
 * calls the virtual .NET method, so an override in a managed subclass runs. The class also
 * implements IGVWTimePlacePointListSearchOutput, so Java code can hold it as that type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.Search
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.timeplace.search']/class[@name='GVWTimePlacePointSearchUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/timeplace/search/GVWTimePlacePointSearchUseCase", DoNotGenerateAcw=true)]
	public class GVWTimePlacePointSearchUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Search.IGVWTimePlacePointListSearchOutput {

		/// <summary>
		/// Shared by every instance: it names the Java class and caches the method ID that each
		/// invoke looks up by its "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/timeplace/search/GVWTimePlacePointSearchUseCase", typeof (GVWTimePlacePointSearchUseCase));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type this binding
		/// stands for; the runtime compares them with an instance's real type to tell a plain
		/// wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected GVWTimePlacePointSearchUseCase (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate once it has been built, so later registrations reuse it instead of
		/// building another.
		/// </summary>
		static Delegate cb_loadData_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on LoadData when a managed subclass
		/// overrides it; the first call builds the native-callable delegate and later calls return
		/// the same one.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Entry point from Java: DoNotTransfer leaves the incoming reference with the JNI caller,
		/// and the call goes through the virtual LoadData so an override receives p0.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.Search.GVWTimePlacePointSearchUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.Search.GVWTimePlacePointSearchUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.timeplace.search']/class[@name='GVWTimePlacePointSearchUseCase']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			// One slot per Java parameter; the buffer lives only in this stack frame, which is
			// enough because the invoke returns before the method does.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setGVWPointEntityList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGVWPointEntityList_Ljava_util_List_Handler ()
		{
			if (cb_setGVWPointEntityList_Ljava_util_List_ == null)
				cb_setGVWPointEntityList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWPointEntityList_Ljava_util_List_);
			return cb_setGVWPointEntityList_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming java.util.List as a non-generic IList without taking over its
		/// reference, then hands it to the virtual method.
		/// </summary>
		static void n_SetGVWPointEntityList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.Search.GVWTimePlacePointSearchUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.Search.GVWTimePlacePointSearchUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWPointEntityList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.timeplace.search']/class[@name='GVWTimePlacePointSearchUseCase']/method[@name='setGVWPointEntityList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setGVWPointEntityList", "(Ljava/util/List;)V", "GetSetGVWPointEntityList_Ljava_util_List_Handler")]
		public virtual unsafe void SetGVWPointEntityList (global::System.Collections.IList p0)
		{
			const string __id = "setGVWPointEntityList.(Ljava/util/List;)V";
			// Makes a JNI local reference to a java.util.List for p0; this method owns that
			// reference and frees it below.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally frees the local reference even if the Java call throws, and
				// KeepAlive keeps p0 reachable until the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
