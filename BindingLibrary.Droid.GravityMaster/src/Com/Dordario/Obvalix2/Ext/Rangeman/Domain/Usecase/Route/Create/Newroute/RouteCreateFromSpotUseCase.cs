/*
 * Lets .NET call a Java route-creation use case that loads point entries, and lets Java reach
 * managed overrides of those calls. LoadData sends an int to the Java loadData method.
 * SetRMWPointEntityList sends a raw Java List together with an int. Both are virtual instance
 * calls made through the shared _members table. For each of these methods, a static n_* entry
 * point and a lazily created delegate, named in the Register attribute, take calls that start in
 * Java and route them to the managed method. The constructor shown here wraps an existing Java
 * instance. The class implements IRMWMyPointListSourceOutput, so a data source can push point
 * lists into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Newroute {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.newroute']/class[@name='RouteCreateFromSpotUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/newroute/RouteCreateFromSpotUseCase", DoNotGenerateAcw=true)]
	public partial class RouteCreateFromSpotUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutput {

		/// <summary>
		/// Delegate declared ahead of _members. The order does not matter because neither
		/// initializer uses the other.
		/// </summary>
		static Delegate cb_loadData_I;
#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			// Created on first request. _JniMarshal_PPI_V matches the two pointers, one int and
			// void result of n_LoadData_I.
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds or creates the managed wrapper for the Java receiver. The reference stays with
			// the caller.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Newroute.RouteCreateFromSpotUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Newroute.RouteCreateFromSpotUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setRMWPointEntityList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetRMWPointEntityList_Ljava_util_List_IHandler ()
		{
			// Lazily wraps n_SetRMWPointEntityList_Ljava_util_List_I. PPLI_V means two pointers,
			// one object reference, one int and a void result.
			if (cb_setRMWPointEntityList_Ljava_util_List_I == null)
				cb_setRMWPointEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWPointEntityList_Ljava_util_List_I);
			return cb_setRMWPointEntityList_Ljava_util_List_I;
		}

		static void n_SetRMWPointEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Newroute.RouteCreateFromSpotUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Newroute.RouteCreateFromSpotUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java parameter is a raw List, so it is wrapped as a non-generic IList with
			// unchecked element types.
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWPointEntityList (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for this class. Every instance call below is looked up through it by a
		/// "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/newroute/RouteCreateFromSpotUseCase", typeof (RouteCreateFromSpotUseCase));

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
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected RouteCreateFromSpotUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.newroute']/class[@name='RouteCreateFromSpotUseCase']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed by value as the single argument of "(I)V".
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.newroute']/class[@name='RouteCreateFromSpotUseCase']/method[@name='setRMWPointEntityList' and count(parameter)=2 and parameter[1][@type='java.util.List'][@jni-type='Ljava/util/List;'] and parameter[2][@type='int']]"
		[Register ("setRMWPointEntityList", "(Ljava/util/List;I)V", "GetSetRMWPointEntityList_Ljava_util_List_IHandler")]
		public virtual unsafe void SetRMWPointEntityList (global::System.Collections.IList p0, int p1)
		{
			const string __id = "setRMWPointEntityList.(Ljava/util/List;I)V";
			// Non-generic conversion matching the raw java.util.List parameter. The result is a
			// local reference deleted in the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// Argument slots follow the Java parameter order: the list first, then the int.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java call returns, because only a handle derived
				// from it was passed on.
				GC.KeepAlive (p0);
			}
		}

	}
}
