/*
 * Exposes Java presenter classes, a utility class and two Java callback interfaces to managed code
 * through JNI peers. Each type holds a static JniPeerMembers table, _members, built from its Java
 * class name. Managed calls pack their arguments into a stack-allocated array and dispatch through
 * that table to the Java method. Java-to-managed calls go the other way: a Register attribute
 * names a Get...Handler, which creates and caches a delegate to an n_ method. The n_ method finds
 * the managed peer for the Java object and calls its virtual member, so a managed subclass can
 * override a Java method. The two Invoker classes wrap Java objects that implement the interfaces;
 * each checks the object's type, keeps a global reference to its class and looks up method IDs on
 * first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/interface[@name='GVWWorldTimeTransferOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutputInvoker")]
	public interface IGVWWorldTimeTransferOutput : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/interface[@name='GVWWorldTimeTransferOutput']/method[@name='onWorldTimeSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onWorldTimeSettingResults", "(Z)V", "GetOnWorldTimeSettingResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnWorldTimeSettingResults (bool p0);
	}

	/// <summary>
	/// Wraps a Java object that implements GVWWorldTimeTransferOutput but has no managed peer of
	/// its own. DoNotGenerateAcw keeps the build from producing a Java callable wrapper for this
	/// helper type.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput", DoNotGenerateAcw=true)]
	internal class IGVWWorldTimeTransferOutputInvoker : global::Java.Lang.Object, IGVWWorldTimeTransferOutput {
		/// <summary>
		/// Handle of the interface class itself, taken from _members. It is used only by Validate
		/// for the instance-of check; method lookups use the instance's concrete class in class_ref
		/// instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposing _members lets the runtime find the peer type and cached member IDs for this
		/// wrapper.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, the runtime class of the wrapped object, not the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose releases it; it is IntPtr.Zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a Java handle through the runtime's peer lookup.
		/// transfer says whether the wrapper takes over the JNI reference.
		/// </summary>
		public static IGVWWorldTimeTransferOutput? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGVWWorldTimeTransferOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the interface throws InvalidCastException before any peer state is set up. The message
		/// names the object's actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime.GVWWorldTimeTransferOutput"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal. Resetting it to zero makes a
		/// second Dispose call skip the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked the handle by the time this body runs.
		/// </summary>
		public IGVWWorldTimeTransferOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so OnWorldTimeSettingResults can use it
			// on any later call, and the local one is deleted so it does not fill the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the native-callable delegate so that it is created once per process, not once per
		/// registration request.
		/// </summary>
		static Delegate? cb_onWorldTimeSettingResults_Z;
#pragma warning disable 0169
		static Delegate GetOnWorldTimeSettingResults_ZHandler ()
		{
			if (cb_onWorldTimeSettingResults_Z == null)
				cb_onWorldTimeSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWorldTimeSettingResults_Z);
			return cb_onWorldTimeSettingResults_Z;
		}

		/// <summary>
		/// Called from Java with a raw JNI environment and object pointer. DoNotTransfer means
		/// looking up the managed object does not take ownership of native__this. The call then
		/// goes through the interface, so for this invoker it goes back to the Java implementation.
		/// </summary>
		static void n_OnWorldTimeSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWorldTimeSettingResults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; it is looked up on class_ref the first time
		/// OnWorldTimeSettingResults runs. (Z)V is the JNI signature for a method taking a boolean
		/// and returning void.
		/// </summary>
		IntPtr id_onWorldTimeSettingResults_Z;
		public unsafe void OnWorldTimeSettingResults (bool p0)
		{
			if (id_onWorldTimeSettingResults_Z == IntPtr.Zero)
				id_onWorldTimeSettingResults_Z = JNIEnv.GetMethodID (class_ref, "onWorldTimeSettingResults", "(Z)V");
			// A one-element argument array on the stack; a boolean is a primitive, so it needs no
			// reference cleanup afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onWorldTimeSettingResults_Z, __args);
		}

		/// <summary>
		/// Maps the Java interface name to this managed type. It is static readonly because the
		/// class handle and cached IDs are shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput", typeof (IGVWWorldTimeTransferOutputInvoker));
	}
}
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.Search {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.search']/class[@name='GVWTimePlacePointSearchPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/search/GVWTimePlacePointSearchPresenter", DoNotGenerateAcw=true)]
	public class GVWTimePlacePointSearchPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, resolved through _members and shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the runtime uses to decide whether a call should dispatch virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor in this class. It wraps an existing Java instance from its handle;
		/// transfer decides whether the peer takes ownership of that reference.
		/// </summary>
		protected GVWTimePlacePointSearchPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the delegate that Java uses to reach n_LoadData_I.
		/// </summary>
		static Delegate? cb_loadData_I;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on LoadData(int). It creates the delegate on first
		/// request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Entry point from Java into a managed override. It resolves the peer without taking
		/// ownership of the reference and calls the virtual LoadData, so a managed subclass's
		/// version runs.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.Search.GVWTimePlacePointSearchPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.search']/class[@name='GVWTimePlacePointSearchPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// The key, method name plus JNI signature, that _members uses to look up and cache the
			// method ID. (I)V means the method takes one int and returns void.
			const string __id = "loadData.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Virtual dispatch through _members. When this object is a managed subclass, the call
			// goes non-virtually to the Java implementation, so an override that calls
			// base.LoadData does not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/search/GVWTimePlacePointSearchPresenter", typeof (GVWTimePlacePointSearchPresenter));
	}
}
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.List {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.list']/class[@name='GVWTimePlacePointListPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/list/GVWTimePlacePointListPresenter", DoNotGenerateAcw=true)]
	public class GVWTimePlacePointListPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Static handle of the GVWTimePlacePointListPresenter Java class, shared by its two
		/// LoadData overloads.
		/// </summary>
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
		/// Wraps an existing Java instance; no public constructor is declared for this class.
		/// </summary>
		protected GVWTimePlacePointListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for the no-argument loadData callback, which is separate from the
		/// three-argument overload's cache below.
		/// </summary>
		static Delegate? cb_loadData;
#pragma warning disable 0169
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Java-to-managed bridge for LoadData(). It takes no arguments beyond resolving the
		/// managed peer.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.List.GVWTimePlacePointListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.list']/class[@name='GVWTimePlacePointListPresenter']/method[@name='loadData' and count(parameter)=0]"
		[Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			// Java overloads share the name loadData, so the signature in this key tells this
			// overload apart from the three-argument one.
			const string __id = "loadData.()V";
			try {
				// The argument pointer is null because ()V takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the loadData(String, Date, Date) callback.
		/// </summary>
		static Delegate? cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the three-argument LoadData; the delegate is created
		/// once.
		/// </summary>
		static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ == null)
				cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_);
			return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;
		}

		/// <summary>
		/// Converts each raw argument before the managed call. The string becomes a managed string,
		/// and each Date handle is wrapped as a Java.Util.Date peer. None of them takes ownership
		/// of the incoming references.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.List.GVWTimePlacePointListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.list']/class[@name='GVWTimePlacePointListPresenter']/method[@name='loadData' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.Date']]"
		[Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler")]
		public virtual unsafe void LoadData (string? p0, global::Java.Util.Date? p1, global::Java.Util.Date? p2)
		{
			// The key pairs the name with the full JNI signature: a String followed by two Dates,
			// returning void.
			const string __id = "loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V";
			// Creates a new Java string as a local reference; the finally block deletes it even if
			// the Java call throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Date is passed as IntPtr.Zero, which Java receives as null; otherwise the
				// existing peer's handle is passed directly.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the Date peers reachable until the Java call has returned, so their
				// handles cannot be collected while Java is still reading them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/list/GVWTimePlacePointListPresenter", typeof (GVWTimePlacePointListPresenter));
	}
}
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.Detail {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.detail']/class[@name='GVWTimePlacePointDetailPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/detail/GVWTimePlacePointDetailPresenter", DoNotGenerateAcw=true)]
	public class GVWTimePlacePointDetailPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Static class handle for GVWTimePlacePointDetailPresenter.
		/// </summary>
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
		/// Wraps an existing Java instance; this class declares no public constructor.
		/// </summary>
		protected GVWTimePlacePointDetailPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for this class's own loadData(int) callback. It is separate from the
		/// same-named field in GVWTimePlacePointSearchPresenter.
		/// </summary>
		static Delegate? cb_loadData_I;
#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Resolves the detail-presenter peer for the Java object and calls its virtual LoadData
		/// with the int that was passed through.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Timeplace.Detail.GVWTimePlacePointDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.timeplace.detail']/class[@name='GVWTimePlacePointDetailPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// The same (I)V key form as the search presenter's. It resolves against this class's
			// own _members, so the two do not share a method ID.
			const string __id = "loadData.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/timeplace/detail/GVWTimePlacePointDetailPresenter", typeof (GVWTimePlacePointDetailPresenter));
	}
}
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder']/class[@name='GVWReminderUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/GVWReminderUtil", DoNotGenerateAcw=true)]
	public class GVWReminderUtil : global::Java.Lang.Object {
		/// <summary>
		/// Static class handle for GVWReminderUtil, used by both the constructor and the static
		/// IsEnableData.
		/// </summary>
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
		/// Used by the runtime to wrap a Java-created instance from its handle.
		/// </summary>
		protected GVWReminderUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder']/class[@name='GVWReminderUtil']/constructor[@name='GVWReminderUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GVWReminderUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is nonzero here only if the runtime has already bound this peer to a Java
			// object, for example when Java created it. In that case no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The actual runtime type is passed, so constructing a managed subclass creates an
			// instance of that subclass's Java counterpart rather than the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer takes over the local reference returned by StartCreateInstance. Setting the
			// handle before FinishCreateInstance means the peer is already registered when the
			// Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder']/class[@name='GVWReminderUtil']/method[@name='isEnableData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData']]"
		[Register ("isEnableData", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)Z", "")]
		public static unsafe bool IsEnableData (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData? p0)
		{
			// Static method key: it takes an RMData, written with $ as a nested Java class in the
			// signature, and returns a boolean.
			const string __id = "isEnableData.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null RMData is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static dispatch through _members.StaticMethods; no instance is involved.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps the RMData peer alive until the Java call has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/GVWReminderUtil", typeof (GVWReminderUtil));
	}
}
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListPresenter", DoNotGenerateAcw=true)]
	public class GVWReminderListPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput {
		/// <summary>
		/// Static class handle for GVWReminderListPresenter, which also implements
		/// IGVWReminderListUseCaseOutput.
		/// </summary>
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
		/// Wraps an existing Java presenter from its handle.
		/// </summary>
		protected GVWReminderListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']/constructor[@name='GVWReminderListPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list.GVWReminderListOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListOutput;)V", "")]
		public unsafe GVWReminderListPresenter (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.IGVWReminderListOutput? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime has already attached a Java object to this
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor key is only the JNI signature: it takes a GVWReminderListOutput and
			// returns void.
			const string __id = "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListOutput;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The output object's handle goes to the Java constructor; a null output becomes a
				// Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The two-step create with SetHandle in between works as in GVWReminderUtil. Here
				// both steps get the same argument array.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the output object's managed peer alive through both construction steps.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the Java isFirstTime getter callback.
		/// </summary>
		static Delegate? cb_isFirstTime;
#pragma warning disable 0169
		static Delegate GetIsFirstTimeHandler ()
		{
			if (cb_isFirstTime == null)
				cb_isFirstTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstTime);
			return cb_isFirstTime;
		}

		/// <summary>
		/// Returns the managed FirstTime value to Java, so a subclass that overrides the property
		/// answers Java's isFirstTime calls.
		/// </summary>
		static bool n_IsFirstTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Java setFirstTime callback.
		/// </summary>
		static Delegate? cb_setFirstTime_Z;
#pragma warning disable 0169
		static Delegate GetSetFirstTime_ZHandler ()
		{
			if (cb_setFirstTime_Z == null)
				cb_setFirstTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFirstTime_Z);
			return cb_setFirstTime_Z;
		}

		/// <summary>
		/// Passes the boolean from Java into the managed FirstTime setter.
		/// </summary>
		static void n_SetFirstTime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstTime = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']/method[@name='isFirstTime' and count(parameter)=0]"
		public virtual unsafe bool FirstTime {
			// Getter and setter each carry their own Register attribute, because they map to two
			// separate Java methods, isFirstTime and setFirstTime.
			[Register ("isFirstTime", "()Z", "GetIsFirstTimeHandler")]
			get {
				const string __id = "isFirstTime.()Z";
				try {
					// The arguments are null since ()Z takes none; the boolean result is returned
					// as-is.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFirstTime", "(Z)V", "GetSetFirstTime_ZHandler")]
			set {
				const string __id = "setFirstTime.(Z)V";
				// The setter's value is a primitive, so the stack argument needs no release.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for the isFirstTimeForGstB400 getter callback. It follows the same
		/// pattern as FirstTime but maps to a separate pair of Java methods.
		/// </summary>
		static Delegate? cb_isFirstTimeForGstB400;
#pragma warning disable 0169
		static Delegate GetIsFirstTimeForGstB400Handler ()
		{
			if (cb_isFirstTimeForGstB400 == null)
				cb_isFirstTimeForGstB400 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstTimeForGstB400);
			return cb_isFirstTimeForGstB400;
		}

		/// <summary>
		/// Returns the managed FirstTimeForGstB400 value to Java.
		/// </summary>
		static bool n_IsFirstTimeForGstB400 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstTimeForGstB400;
		}
#pragma warning restore 0169

		static Delegate? cb_setFirstTimeForGstB400_Z;
#pragma warning disable 0169
		static Delegate GetSetFirstTimeForGstB400_ZHandler ()
		{
			if (cb_setFirstTimeForGstB400_Z == null)
				cb_setFirstTimeForGstB400_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFirstTimeForGstB400_Z);
			return cb_setFirstTimeForGstB400_Z;
		}

		/// <summary>
		/// Passes Java's boolean into the managed FirstTimeForGstB400 setter.
		/// </summary>
		static void n_SetFirstTimeForGstB400_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstTimeForGstB400 = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']/method[@name='isFirstTimeForGstB400' and count(parameter)=0]"
		public virtual unsafe bool FirstTimeForGstB400 {
			// Maps to the Java getter isFirstTimeForGstB400; the setter below maps to
			// setFirstTimeForGstB400.
			[Register ("isFirstTimeForGstB400", "()Z", "GetIsFirstTimeForGstB400Handler")]
			get {
				const string __id = "isFirstTimeForGstB400.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFirstTimeForGstB400", "(Z)V", "GetSetFirstTimeForGstB400_ZHandler")]
			set {
				// Calls the Java setter with the new value through virtual dispatch.
				const string __id = "setFirstTimeForGstB400.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for this presenter's no-argument loadData callback.
		/// </summary>
		static Delegate? cb_loadData;
#pragma warning disable 0169
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Calls the managed LoadData so that an override can take over Java's loadData call.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']/method[@name='loadData' and count(parameter)=0]"
		[Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			// A no-argument virtual call; the cached method ID comes from this class's _members.
			const string __id = "loadData.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the setGVWReminderDataList callback.
		/// </summary>
		static Delegate? cb_setGVWReminderDataList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGVWReminderDataList_Ljava_util_List_Handler ()
		{
			if (cb_setGVWReminderDataList_Ljava_util_List_ == null)
				cb_setGVWReminderDataList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWReminderDataList_Ljava_util_List_);
			return cb_setGVWReminderDataList_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps Java's list as an IList of RMData without taking ownership of the reference, then
		/// calls the virtual managed setter.
		/// </summary>
		static void n_SetGVWReminderDataList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.GVWReminderListPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>? p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWReminderDataList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/class[@name='GVWReminderListPresenter']/method[@name='setGVWReminderDataList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData&gt;']]"
		[Register ("setGVWReminderDataList", "(Ljava/util/List;)V", "GetSetGVWReminderDataList_Ljava_util_List_Handler")]
		public virtual unsafe void SetGVWReminderDataList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>? p0)
		{
			// The JNI signature only says java.util.List; the RMData element type exists only on
			// the managed side.
			const string __id = "setGVWReminderDataList.(Ljava/util/List;)V";
			// Gets a local JNI reference for the managed list, which is released in finally once
			// the call ends.
			var native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list alive until Java has finished with the reference made
				// from it.
				GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListPresenter", typeof (GVWReminderListPresenter));
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/interface[@name='GVWReminderListOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.IGVWReminderListOutputInvoker")]
	public interface IGVWReminderListOutput : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list']/interface[@name='GVWReminderListOutput']/method[@name='setGVWReminderDataList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData&gt;']]"
		[Register ("setGVWReminderDataList", "(Ljava/util/List;)V", "GetSetGVWReminderDataList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.IGVWReminderListOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGVWReminderDataList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>? p0);

	}

	/// <summary>
	/// Wraps a Java object that implements GVWReminderListOutput. Its construction, validation and
	/// disposal work the same way as IGVWWorldTimeTransferOutputInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListOutput", DoNotGenerateAcw=true)]
	internal class IGVWReminderListOutputInvoker : global::Java.Lang.Object, IGVWReminderListOutput {
		/// <summary>
		/// Interface class handle, used only by Validate's instance-of check.
		/// </summary>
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

		/// <summary>
		/// Global reference to the wrapped object's runtime class; it is set in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IGVWReminderListOutput? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGVWReminderListOutput> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs if the handle's object does
		/// not implement GVWReminderListOutput.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.list.GVWReminderListOutput"));
			return handle;
		}
		/// <summary>
		/// Releases the class reference once; resetting it to zero keeps a repeated Dispose from
		/// deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the local class reference to a global one so that method lookups in later calls
		/// can use it.
		/// </summary>
		public IGVWReminderListOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_setGVWReminderDataList_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface's Register attribute; it builds the callback delegate once.
		/// </summary>
		static Delegate GetSetGVWReminderDataList_Ljava_util_List_Handler ()
		{
			if (cb_setGVWReminderDataList_Ljava_util_List_ == null)
				cb_setGVWReminderDataList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWReminderDataList_Ljava_util_List_);
			return cb_setGVWReminderDataList_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps Java's list argument and forwards it through the interface to whatever implements
		/// it.
		/// </summary>
		static void n_SetGVWReminderDataList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.List.IGVWReminderListOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>? p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWReminderDataList (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for setGVWReminderDataList, looked up on class_ref the first time
		/// it is called.
		/// </summary>
		IntPtr id_setGVWReminderDataList_Ljava_util_List_;
		public unsafe void SetGVWReminderDataList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>? p0)
		{
			if (id_setGVWReminderDataList_Ljava_util_List_ == IntPtr.Zero)
				id_setGVWReminderDataList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setGVWReminderDataList", "(Ljava/util/List;)V");
			// Gets a local reference for the list so that it can be passed as a JNI argument.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setGVWReminderDataList_Ljava_util_List_, __args);
			// Deletes the list's local reference after the call so that repeated calls do not
			// build up references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Maps the Java interface name to this invoker type for peer and member lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/list/GVWReminderListOutput", typeof (IGVWReminderListOutputInvoker));
	}
}
