/*
 * Lets .NET code call a Java class that loads, counts and deletes activity entries, and lets Java
 * call back into managed overrides. Count and DeleteData call static Java methods directly.
 * LoadData and SetRMWActivityEntityList call virtual Java instance methods, and each one is paired
 * with a static n_* entry point and a lazily created delegate named in its Register attribute, so
 * calls that start in Java can reach a managed subclass. Every call goes through the one static
 * _members table, which finds Java members by a "name.signature" key. The class implements
 * IRMWMyActivityListSourceOutput, so a data source can push entity lists into it through
 * SetRMWActivityEntityList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Myactivity.List {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.myactivity.list']/class[@name='MyActivityListUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/myactivity/list/MyActivityListUseCase", DoNotGenerateAcw=true)]
	public partial class MyActivityListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutput {

		/// <summary>
		/// Shared member table for every call in this class. The class path must match the Java
		/// class exactly, or no member can be found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/myactivity/list/MyActivityListUseCase", typeof (MyActivityListUseCase));

		/// <summary>
		/// Handle of the Java class, for other code in this assembly. The new modifier hides the
		/// base member of the same name.
		/// </summary>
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
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected MyActivityListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.myactivity.list']/class[@name='MyActivityListUseCase']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			// The Java method takes no parameters, so null is passed as the argument buffer. "()I"
			// means no parameters and an int result.
			return _members.StaticMethods.InvokeInt32Method ("count.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.myactivity.list']/class[@name='MyActivityListUseCase']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// Builds a Java List local reference from the managed list. The finally block must
			// release it.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// There is one slot because the signature "(Ljava/util/List;)Z" has exactly one
				// List parameter. The Z result comes back as a C# bool.
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(Ljava/util/List;)Z", __args);
			} finally {
				// Each thread has a limited supply of local references. Releasing this one in
				// finally keeps repeated calls from using them up, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java call returns, because only a handle derived
				// from it was passed to native code.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Holds the Java-to-.NET callback delegate in a static field so it stays alive while Java
		/// holds its native entry point.
		/// </summary>
		static Delegate cb_loadData_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on LoadData names this getter. Renaming it breaks the link Java
		/// uses to reach managed overrides.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			// Created on first request. _JniMarshal_PPI_V matches n_LoadData_I: two pointers, one
			// int, void result.
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds or creates the managed wrapper for the calling Java object. DoNotTransfer
			// leaves the reference with the Java caller.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Myactivity.List.MyActivityListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Myactivity.List.MyActivityListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed override of LoadData runs here.
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setRMWActivityEntityList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetRMWActivityEntityList_Ljava_util_List_IHandler ()
		{
			if (cb_setRMWActivityEntityList_Ljava_util_List_I == null)
				cb_setRMWActivityEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWActivityEntityList_Ljava_util_List_I);
			return cb_setRMWActivityEntityList_Ljava_util_List_I;
		}

		static void n_SetRMWActivityEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Myactivity.List.MyActivityListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Myactivity.List.MyActivityListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming list as a non-generic IList, because the Java parameter is a raw
			// List with no element type.
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWActivityEntityList (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.myactivity.list']/class[@name='MyActivityListUseCase']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed by value, matching "(I)V".
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.myactivity.list']/class[@name='MyActivityListUseCase']/method[@name='setRMWActivityEntityList' and count(parameter)=2 and parameter[1][@type='java.util.List'][@jni-type='Ljava/util/List;'] and parameter[2][@type='int']]"
		[Register ("setRMWActivityEntityList", "(Ljava/util/List;I)V", "GetSetRMWActivityEntityList_Ljava_util_List_IHandler")]
		public virtual unsafe void SetRMWActivityEntityList (global::System.Collections.IList p0, int p1)
		{
			const string __id = "setRMWActivityEntityList.(Ljava/util/List;I)V";
			// Uses the non-generic JavaList conversion, matching the raw java.util.List parameter.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Argument slots follow parameter order: the list first, then the int.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
