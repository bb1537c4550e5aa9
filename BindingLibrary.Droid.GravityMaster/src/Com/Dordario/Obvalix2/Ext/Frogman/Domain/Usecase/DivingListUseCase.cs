/*
 * Forwards calls in both directions between managed code and the Java class DivingListUseCase,
 * which also serves as an ILogListSourceOutput. Managed calls go through the shared _members peer
 * table. Each public method packs its arguments into a stack-allocated array, turns managed
 * strings and lists into temporary local references, invokes the Java method by its signature
 * string, and frees those references afterwards. Calls from Java arrive at the static n_
 * callbacks, which the Register attributes reach through their Get...Handler methods. These wrap
 * raw handles as managed objects and dispatch to the virtual methods, so a managed subclass can
 * override loadData, setDivingLogList and setDivingLogListModel.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase {

	/// <summary>
	/// <para>ダイビングログ一覧のビジネスロジックです。</para>
	/// </summary>
	/// <java-name>
	/// com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCase
	/// </java-name>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCase", DoNotGenerateAcw=true)]
	public class DivingListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.ILogListSourceOutput {
		/// <summary>
		/// Handle of the Java class resolved by _members; ThresholdClass returns the same value.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// ThresholdClass and ThresholdType let the invoke helpers tell whether this instance is
		/// exactly this class or a managed subclass, which decides between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Single peer table for the class: it resolves the Java class from the name given and
		/// caches constructor, static and instance method IDs keyed by the signature strings used
		/// below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCase", typeof (DivingListUseCase));

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether this peer takes over
		/// the reference in javaReference or only borrows it.
		/// </summary>
		protected DivingListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/class[@name='DivingListUseCase']/constructor[@name='DivingListUseCase' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.domain.usecase.DivingListUseCaseOutput']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput;)V", "")]
		public unsafe DivingListUseCase (global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and is attaching this
			// managed peer, so creating another Java instance here would leave two objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the single constructor argument; a null p0 is passed as a null Java
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Allocates the Java object for the runtime type from GetType, so a managed
				// subclass gets an instance of its own Java class rather than the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput;)V", GetType (), __args);
				// Takes over the returned local reference, so the peer keeps a lasting reference
				// and the local one does not leak.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the matching Java constructor with p0; the object is usable only after this
				// step.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has finished with its handle, so a
				// collection cannot release that reference during the call.
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Static call into Java delete(List) that returns its boolean result. For the duration of
		/// the call, p0 is held as a local reference to a Java list.
		/// </summary>
		[global::Android.Runtime.Register ("delete", "(Ljava/util/List;)Z", "")]
		public static unsafe bool Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			var p0_ref = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_ref);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("delete.(Ljava/util/List;)Z", __args);
				return __rm;
			} finally {
				// The local list reference is freed here whether or not the call throws, so
				// repeated calls do not fill the local reference table.
				JNIEnv.DeleteLocalRef (p0_ref);
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Cached delegate for the Java-to-managed loadData(int) callback, created on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_loadData_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the callback the runtime registers for loadData(int) when a managed subclass
		/// overrides LoadData(int); the Register attribute below names this method.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Entry point when Java calls loadData(int) on an overriding object. It finds the managed
		/// peer for native__this without taking ownership of the reference, then dispatches
		/// virtually to LoadData.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.DivingListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/class[@name='DivingListUseCase']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// Calls Java loadData(int) through _members. For a managed subclass the helper makes a
			// non-virtual call, so the Java code runs instead of re-entering the override.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
		}


		/// <summary>
		/// Cached callback for the five-argument loadData overload, built the same way as
		/// cb_loadData_I.
		/// </summary>
		static Delegate cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
#pragma warning disable 0169
		static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II == null)
				cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II);
			return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
		}

		/// <summary>
		/// Converts the string and both Date handles to managed values, borrowing the references
		/// Java passed, and forwards them with the two ints unchanged.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.DivingListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/class[@name='DivingListUseCase']/method[@name='loadData' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler")]
		public virtual unsafe void LoadData (string? p0, global::Java.Util.Date? p1, global::Java.Util.Date? p2, int p3, int p4)
		{
			// The managed string becomes a new local Java string reference, which the finally
			// block frees even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				// The dates already have Java peers, so their existing handles are passed
				// directly, with null becoming a null reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Both dates stay reachable until the Java call returns, since only their raw
				// handles were passed.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}


		static Delegate cb_setDivingLogList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetDivingLogList_Ljava_util_List_IHandler ()
		{
			if (cb_setDivingLogList_Ljava_util_List_I == null)
				cb_setDivingLogList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetDivingLogList_Ljava_util_List_I);
			return cb_setDivingLogList_Ljava_util_List_I;
		}

		static void n_SetDivingLogList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.DivingListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as a non-generic managed IList over the borrowed reference
			// before forwarding it with p1.
			var p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDivingLogList (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/class[@name='DivingListUseCase']/method[@name='setDivingLogList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setDivingLogList", "(Ljava/util/List;I)V", "GetSetDivingLogList_Ljava_util_List_IHandler")]
		public virtual unsafe void SetDivingLogList (global::System.Collections.IList? p0, int p1)
		{
			// Marshals the non-generic list into a local Java list reference, which the finally
			// block releases after the call.
			var p0_ref = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0_ref);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDivingLogList.(Ljava/util/List;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (p0_ref);
				global::System.GC.KeepAlive (p0);
			}
		}


		static Delegate cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_;
#pragma warning disable 0169
		static Delegate GetSetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_Handler ()
		{
			if (cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ == null)
				cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_);
			return cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_;
		}

		static void n_SetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.DivingListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The model argument is mapped to its managed peer type over the borrowed reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDivingLogListModel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/class[@name='DivingListUseCase']/method[@name='setDivingLogListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.domain.model.DivingLogListModel']]"
		[global::Android.Runtime.Register ("setDivingLogListModel", "(Lcom/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel;)V", "GetSetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_Handler")]
		public virtual unsafe void SetDivingLogListModel (global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// DivingLogListModel is itself a Java peer, so its handle is passed as is, and the
				// finally block keeps p0 alive until the call returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDivingLogListModel.(Lcom/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
