/*
 * Lets managed code drive a Java class through a peer object. Each method packs its arguments into
 * a stack-allocated JNI argument array and calls the Java member of the same name through the
 * shared _members table, which finds methods by "name.signature" strings. The static members
 * (Delete, DeleteMapCache, ExistAutoReleaseGroup, ExistGroup) need no instance. The instance
 * methods call through this object's handle, so the constructor must have created the Java object
 * first. Each overridable method has a cached delegate and an n_ callback, so that when Java calls
 * it, the call reaches a managed override. JNI local references made for strings and lists are
 * deleted in finally blocks, and GC.KeepAlive holds managed arguments until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase
{
	/// <summary>
	/// Binds this managed type to the named Java class, and DoNotGenerateAcw=true means no Java
	/// callable wrapper is generated for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCase", DoNotGenerateAcw=true)]
	public class StampListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampListSourceOutput {
		/// <summary>
		/// Created once for the type and shared by every instance. It resolves the Java class
		/// handle and caches method IDs by their "name.signature" keys, which is why each __id
		/// string must match the Java signature exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCase", typeof (StampListUseCase));

		/// <summary>
		/// Raw JNI class handle of the Java class, taken from the shared member table; new hides
		/// the base class_ref.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the shared member table, so the base class resolves calls against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime tell whether this is the bound type itself
		/// or a managed subclass when choosing a virtual or non-virtual Java call.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Compared with the runtime type of the instance, so that calls made from an override's
		/// base call do not dispatch back into the override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected StampListUseCase (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/constructor[@name='StampListUseCase' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.usecase.StampListUseCaseOutput']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCaseOutput;)V", "")]
		public unsafe StampListUseCase (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampListUseCaseOutput p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object and is now
			// building its managed peer; making a second Java instance here would orphan one of
			// them.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null p0 becomes a zero handle, which Java receives as null; otherwise p0 must
				// be a Java.Lang.Object so its handle can be passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance uses GetType() so a managed subclass gets its own Java
				// class. The handle is set before FinishCreateInstance runs the Java constructor,
				// so callbacks made during construction can find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCaseOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCaseOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has returned, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/util/List;)Z", "")]
		public static unsafe bool Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Converts the managed list of Integer into a Java list, producing a local reference
			// that this method owns and must release.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Static call, so no instance is needed, and the Java boolean result is returned
				// as is.
				return _members.StaticMethods.InvokeBooleanMethod ("delete.(Ljava/util/List;)Z", __args);
			} finally {
				// Runs even if the Java call throws, so the local reference is always released and
				// repeated calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='deleteMapCache' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("deleteMapCache", "(I)V", "")]
		public static unsafe void DeleteMapCache (int p0)
		{
			// A single int argument is passed by value, so there is no reference to free and no
			// finally block is needed.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("deleteMapCache.(I)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='existAutoReleaseGroup' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("existAutoReleaseGroup", "(Ljava/util/List;)Z", "")]
		public static unsafe bool ExistAutoReleaseGroup (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Marshalled the same way as Delete: a local Java list reference is made here and
			// released in the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeBooleanMethod ("existAutoReleaseGroup.(Ljava/util/List;)Z", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='existGroup' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("existGroup", "(Ljava/util/List;)Z", "")]
		public static unsafe bool ExistGroup (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Same list marshalling as ExistAutoReleaseGroup; only the Java method key differs.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeBooleanMethod ("existGroup.(Ljava/util/List;)Z", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Holds the delegate that Java calls for loadData(int), so it is created once and stays
		/// reachable while Java holds its native pointer.
		/// </summary>
		static global::System.Delegate? cb_loadData_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in LoadData(int)'s Register attribute; the runtime asks for it when it registers
		/// natives for a managed subclass that overrides LoadData.
		/// </summary>
		static global::System.Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Java enters here: native__this is found or wrapped as its managed peer without taking
		/// ownership, and the virtual LoadData runs so a managed override takes effect.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.StampListUseCase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// Key into the member table, in the form "javaName.signature".
			const string __id = "loadData.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Dispatches virtually or non-virtually depending on the threshold type, so an
				// override that calls base.LoadData reaches the Java code instead of looping.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the five-argument loadData overload, following the same lazy pattern
		/// as cb_loadData_I.
		/// </summary>
		static global::System.Delegate? cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
#pragma warning disable 0169
		static global::System.Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II == null)
				cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II);
			return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
		}

		/// <summary>
		/// Converts each Java argument before calling the managed override: the string handle is
		/// turned into a managed string, and both Date handles are wrapped as Java.Util.Date peers.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.StampListUseCase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='loadData' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler")]
		public virtual unsafe void LoadData (string? p0, global::Java.Util.Date? p1, global::Java.Util.Date? p2, int p3, int p4)
		{
			const string __id = "loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V";
			// Copies the managed string into a new Java string, creating a local reference that is
			// deleted in the finally block; p0 needs no KeepAlive because Java holds its own copy.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Null dates are sent as zero handles, that is Java null; otherwise their existing
				// handles are passed, and KeepAlive below keeps them valid until the call returns.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The two ints are passed by value in order, as arguments four and five of the
				// Java signature (…II)V.
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// Delegate cache for setMissionStampList, filled on first request by
		/// GetSetMissionStampList_Ljava_util_List_IHandler.
		/// </summary>
		static global::System.Delegate? cb_setMissionStampList_Ljava_util_List_I;
#pragma warning disable 0169
		static global::System.Delegate GetSetMissionStampList_Ljava_util_List_IHandler ()
		{
			if (cb_setMissionStampList_Ljava_util_List_I == null)
				cb_setMissionStampList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetMissionStampList_Ljava_util_List_I);
			return cb_setMissionStampList_Ljava_util_List_I;
		}

		static void n_SetMissionStampList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.StampListUseCase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java list is wrapped as a non-generic managed JavaList without taking
			// ownership of the reference, matching the managed signature's IList.
			var p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMissionStampList (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='setMissionStampList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMissionStampList", "(Ljava/util/List;I)V", "GetSetMissionStampList_Ljava_util_List_IHandler")]
		public virtual unsafe void SetMissionStampList (global::System.Collections.IList? p0, int p1)
		{
			const string __id = "setMissionStampList.(Ljava/util/List;I)V";
			// The non-generic list is turned into a Java list local reference, which must be
			// deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Delegate cache for setMissionStampListModel callbacks from Java.
		/// </summary>
		static global::System.Delegate? cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_;
#pragma warning disable 0169
		static global::System.Delegate GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler ()
		{
			if (cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ == null)
				cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_);
			return cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_;
		}

		/// <summary>
		/// The Java model object is wrapped as its MissionStampListModel peer before the managed,
		/// possibly overridden, setter is called.
		/// </summary>
		static void n_SetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.StampListUseCase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetMissionStampListModel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='StampListUseCase']/method[@name='setMissionStampListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.MissionStampListModel']]"
		[global::Android.Runtime.Register ("setMissionStampListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V", "GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler")]
		public virtual unsafe void SetMissionStampListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel? p0)
		{
			const string __id = "setMissionStampListModel.(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Passes the model's existing Java handle, or zero when it is null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
