/*
 * Exposes two Java types to C#: the Java class GroupListPresenter and a wrapper,
 * IGroupListOutputInvoker, for Java objects that implement GroupListOutput but have no C#
 * counterpart. Calls from C# pack their arguments into a stack-allocated JNI argument array and
 * pass it, together with a string key of method name and JNI signature, to the Java method. Calls
 * from Java arrive in the static n_ methods, which look up the C# object for the Java this and
 * forward to the C# member, so a C# subclass or implementation can override them. The handler
 * getters named in the Register attributes build these callback delegates on first use and cache
 * them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist {
	/// <summary>
	/// Binds this C# type to the Java class at that path; DoNotGenerateAcw means the existing Java
	/// class is used and no Java wrapper class is produced for this type.
	/// </summary>
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListPresenter", DoNotGenerateAcw=true)]
	public class GroupListPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGroupListUseCaseOutput {
		/// <summary>
		/// Per-type table that resolves the Java class and looks up its constructors and methods by
		/// JNI signature; every call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListPresenter", typeof (GroupListPresenter));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the runtime which Java class and C# type this binding stands
		/// for, so it can tell a plain instance from a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected GroupListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput;)V", "")]
		public unsafe GroupListPresenter (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IGroupListOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A C# subclass created from the Java side already has its handle, and a second Java
			// object must not be made for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance uses GetType(), so a C# subclass gets a Java object of its
				// own class rather than a plain GroupListPresenter; SetHandle binds that object to
				// this wrapper before FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its handle is not
				// released while Java still uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("goDetail", "(Landroid/content/Context;I)V", "")]
		public static unsafe void GoDetail (global::Android.Content.Context p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The key joins the Java method name and its JNI signature with a dot; p1 is
				// passed unchanged as a Java int.
				_members.StaticMethods.InvokeVoidMethod ("goDetail.(Landroid/content/Context;I)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
#pragma warning disable 169
		/// <summary>
		/// Cached callback delegates, one per overridable Java method, each filled by its handler
		/// getter the first time it is asked for.
		/// </summary>
		static Delegate cb_loadData_I;
		static Delegate cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
		static Delegate cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_;
#pragma warning restore 169

#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of LoadData(int); creates the delegate once and returns
		/// the cached one afterward.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame, so the lookup
			// must neither take it over nor free it.
			global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.GroupListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadData (p0);
		}
#pragma warning restore 0169

		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// When this is a C# subclass, the runtime calls the Java method non-virtually, so an
			// override that calls base.LoadData does not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II == null)
				cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II);
			return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
		}

		static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			// The Java string and the two Date objects are turned into C# values before
			// forwarding; p3 and p4 pass through as ints.
			global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.GroupListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadData (JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer), global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer), global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, JniHandleOwnership.DoNotTransfer), p3, p4);
		}
#pragma warning restore 0169

		[Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler")]
		public virtual unsafe void LoadData (string p0, global::Java.Util.Date p1, global::Java.Util.Date p2, int p3, int p4)
		{
			// The Java string is a local reference created here and owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always freed
				// and both Date objects stay alive for the whole call.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetSetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_Handler ()
		{
			if (cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ == null)
				cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_);
			return cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_;
		}

		static void n_SetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The model argument is looked up as a C# GroupListModel without taking over its
			// reference.
			global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.GroupListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetGroupListModel (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel> (native_p0, JniHandleOwnership.DoNotTransfer));
		}
#pragma warning restore 0169

		[Register ("setGroupListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel;)V", "GetSetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_Handler")]
		public virtual unsafe void SetGroupListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGroupListModel.(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}

	/// <summary>
	/// Wraps a Java object that implements GroupListOutput, so C# code can call it through
	/// IGroupListOutput; the Register path names the interface, while calls resolve against the
	/// object's own class.
	/// </summary>
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput", DoNotGenerateAcw=true)]
	internal class IGroupListOutputInvoker : Java.Lang.Object, IGroupListOutput {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput", typeof (IGroupListOutputInvoker));
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface;
		/// method IDs are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IGroupListOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGroupListOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object of the wrong Java
			// type is refused with an InvalidCastException naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist.GroupListOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion keeps a second Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGroupListOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives the current JNI frame and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_;
#pragma warning disable 0169
		static Delegate GetSetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_Handler ()
		{
			if (cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ == null)
				cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_);
			return cb_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_;
		}

		static void n_SetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both lookups use DoNotTransfer, since the references belong to the calling Java
			// frame.
			IGroupListOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IGroupListOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGroupListModel (p0);
		}
#pragma warning restore 0169

		IntPtr id_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_;
		public unsafe void SetGroupListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel p0)
		{
			// The method ID is looked up on the object's own class on the first call and kept for
			// every later call on this instance.
			if (id_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ == IntPtr.Zero)
				id_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_ = JNIEnv.GetMethodID (class_ref, "setGroupListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null p0 is passed as a Java null; the call dispatches virtually on the wrapped
			// Java object.
			JNIEnv.CallVoidMethod  (Handle, id_setGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_, __args);
		}

	}
}
