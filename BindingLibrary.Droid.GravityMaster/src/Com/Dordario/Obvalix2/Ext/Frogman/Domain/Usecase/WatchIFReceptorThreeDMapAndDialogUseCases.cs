/*
 * Managed .NET wrappers for three Java types, so .NET code can call into Java over JNI and Java
 * can call back into managed code. The two invoker classes wrap a Java object that is known only
 * by its interface. Each one resolves that object's runtime class into a global reference and
 * calls methods through method IDs that it caches per instance. The use-case classes send calls
 * through a static JniPeerMembers table, looked up by method name plus JNI signature. Each
 * overridable method has a static handler getter whose delegate lets Java dispatch into the
 * managed override through the matching n_ method. String arguments become Java local references
 * that are deleted after the call, and object arguments travel as raw handles.
 */
namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase {
	using System;
	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// Wraps any Java object that implements the Java interface named in the attribute but has no
	/// managed peer class of its own, so it can be used through IWatchIFReceptorUseCaseOutput.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IWatchIFReceptorUseCaseOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput {

		/// <summary>
		/// Peer-member table for the Java interface type itself; its peer reference supplies
		/// java_class_ref, which Validate uses for the type check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCaseOutput", typeof (IWatchIFReceptorUseCaseOutputInvoker));

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped instance, not the
		/// interface; it is set in the constructor, released in Dispose, and used by GetMethodID so
		/// that method lookups resolve against the real implementing class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface, used only to test instances in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref rather than the interface class, so the threshold is
		/// the object's actual Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for handle, typed as the interface; transfer says whether the
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		public static Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument list, before the base class takes the handle,
		/// so an object that does not implement the interface is rejected with an
		/// InvalidCastException naming its actual Java class and no wrapper is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.domain.usecase.WatchIFReceptorUseCaseOutput"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and then zeroes it, so a second Dispose call does not
		/// delete it twice; the base class then releases the instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global reference for the life of the wrapper, and the local one is
		/// freed right away so it does not stay in the local reference table.
		/// </summary>
		public IWatchIFReceptorUseCaseOutputInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of setTopDivingLog; it is built on first request and
		/// reused afterward.
		/// </summary>
		static Delegate cb_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the n_ method below in a JNINativeWrapper delegate whose shape matches its
		/// parameters: the JNI environment, the receiver, one object reference and a void return.
		/// </summary>
		static Delegate GetSetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_Handler ()
		{
			if (cb_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ == null)
				cb_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_);
			return cb_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_;
		}

		/// <summary>
		/// Entry point when Java calls setTopDivingLog: it finds the managed objects for the
		/// receiver and the argument without taking ownership of either reference (DoNotTransfer),
		/// then calls the interface method on the receiver.
		/// </summary>
		static void n_SetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTopDivingLog (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setTopDivingLog, looked up on the first call to SetTopDivingLog against
		/// class_ref with the full JNI signature and then reused for this instance.
		/// </summary>
		IntPtr id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_;
		public unsafe void SetTopDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0)
		{
			if (id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ == IntPtr.Zero)
				id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ = JNIEnv.GetMethodID (class_ref, "setTopDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog;)V");
			// One-slot argument buffer on the stack; a null p0 is passed to Java as a null
			// reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_, __args);
		}

	}

	/// <summary>
	/// Managed peer of the Java use-case class. Its virtual methods call the Java implementation,
	/// and managed subclasses can override them and receive calls that Java makes.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCase", DoNotGenerateAcw=true)]
	public class WatchIFReceptorUseCase : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCase", typeof (WatchIFReceptorUseCase));

		/// <summary>
		/// Handle of the Java class taken from the shared peer-member table; every instance of this
		/// managed type uses the same value.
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
		/// ThresholdClass and ThresholdType let the peer-member infrastructure tell whether the
		/// runtime type is this class itself or a managed subclass when it picks how to dispatch
		/// the virtual calls below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer decides
		/// whether the wrapper owns javaReference.
		/// </summary>
		protected WatchIFReceptorUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Register maps this constructor to the Java no-argument constructor with signature ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptorUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists for this instance, so a
			// second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance receives GetType() so that a managed subclass gets its own Java
			// counterpart; the handle is then bound with TransferLocalRef, which passes ownership
			// of the local reference to this object. This happens before FinishCreateInstance runs
			// the Java constructor on that object.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of receptacleDivingLog, built by the getter below on
		/// first use.
		/// </summary>
		static Delegate cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;
#pragma warning disable 0169
		static Delegate GetReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler ()
		{
			// A null check means the delegate is created only when the cache is empty; after that,
			// every call returns the same delegate.
			if (cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ == null)
				cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_);
			return cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;
		}

		/// <summary>
		/// Resolves the receiver and the DivingLogDateList argument without taking ownership, then
		/// passes the managed override's bool result back to Java as the JNI boolean return.
		/// </summary>
		static bool n_ReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ReceptacleDivingLog (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler getter, which is what lets a managed
		/// override of this method receive Java calls.
		/// </summary>
		[global::Android.Runtime.Register ("receptacleDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)Z", "GetReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler")]
		public virtual unsafe bool ReceptacleDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList p0)
		{
			// Only p0's raw handle reaches Java, so the KeepAlive in finally keeps p0's managed
			// wrapper, and with it the handle, from being collected before the call returns, even
			// if the call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the Java method through the member key name.signature and returns its
				// boolean result to the caller.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("receptacleDivingLog.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of sendAppDate, created on first request.
		/// </summary>
		static Delegate cb_sendAppDate_Ljava_util_Date_D;
#pragma warning disable 0169
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			if (cb_sendAppDate_Ljava_util_Date_D == null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// Only the Date reference needs a lookup; the double p1 arrives as a primitive and is
		/// passed through unchanged.
		/// </summary>
		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendAppDate (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date p0, double p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendAppDate.(Ljava/util/Date;D)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of sendHomeMenuData.
		/// </summary>
		static Delegate cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_;
#pragma warning disable 0169
		static Delegate GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_Handler ()
		{
			if (cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_ == null)
				cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_);
			return cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_;
		}

		/// <summary>
		/// The Java string is copied into a managed string without releasing the caller's
		/// reference. The output object is resolved as the interface type, so a Java object with no
		/// managed peer can be wrapped by IWatchIFReceptorUseCaseOutputInvoker.
		/// </summary>
		static void n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendHomeMenuData (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Receives a string plus an output object, and passes the output object to the Java method
		/// as a handle.
		/// </summary>
		[global::Android.Runtime.Register ("sendHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCaseOutput;)V", "GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_domain_usecase_WatchIFReceptorUseCaseOutput_Handler")]
		public virtual unsafe void SendHomeMenuData (string p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutput p1)
		{
			// NewString creates a Java local reference for p0, and the finally block deletes it
			// whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCaseOutput;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1's wrapper alive until the Java call has finished with its handle; p0
				// needs no KeepAlive because its Java copy is held through native_p0.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Static Java method; the empty connector in Register means there is no handler getter, so
		/// it cannot be overridden from managed code and goes through StaticMethods on the class
		/// itself.
		/// </summary>
		[global::Android.Runtime.Register ("setDemoMode", "(Z)V", "")]
		public static unsafe void SetDemoMode (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("setDemoMode.(Z)V", __args);
		}

		/// <summary>
		/// Cached delegate for Java calls of setDeviceName.
		/// </summary>
		static Delegate cb_setDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into a managed string and hands it to the virtual
		/// SetDeviceName, so a managed override receives it.
		/// </summary>
		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceName (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts p0 into a Java string for the call and releases that local reference in
		/// finally.
		/// </summary>
		[global::Android.Runtime.Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceName (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeviceName.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed {
	using System;
	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// Same invoker pattern as IWatchIFReceptorUseCaseOutputInvoker, for the 3D map output
	/// interface, which has the single method setJson.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/threed/ThreeDMapUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IThreeDMapUseCaseOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/threed/ThreeDMapUseCaseOutput", typeof (IThreeDMapUseCaseOutputInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object does not implement the ThreeDMapUseCaseOutput interface
		/// before the base constructor takes them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.domain.usecase.threed.ThreeDMapUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the runtime class to a global reference so that SetJson can look up its method
		/// ID later, outside the current JNI frame.
		/// </summary>
		public IThreeDMapUseCaseOutputInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setJson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setJson: it copies the Java string into a managed string and
		/// calls the interface method on the resolved receiver.
		/// </summary>
		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetJson (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, looked up on the first SetJson call against the concrete
		/// class in class_ref.
		/// </summary>
		IntPtr id_setJson_Ljava_lang_String_;
		public unsafe void SetJson (string p0)
		{
			if (id_setJson_Ljava_lang_String_ == IntPtr.Zero)
				id_setJson_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setJson", "(Ljava/lang/String;)V");
			// Creates a Java string for p0, passes it as the only argument, and deletes the local
			// reference after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setJson_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Dialog {
	using System;
	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// Managed peer of the Java dialog use-case class; only its constructors are exposed, with no
	/// methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/dialog/MysctivityNotificationDialogUseCase", DoNotGenerateAcw=true)]
	public class MysctivityNotificationDialogUseCase : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/dialog/MysctivityNotificationDialogUseCase", typeof (MysctivityNotificationDialogUseCase));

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
		/// Wraps a Java instance that already exists, with ownership of javaReference decided by
		/// transfer.
		/// </summary>
		protected MysctivityNotificationDialogUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MysctivityNotificationDialogUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound; otherwise it runs the same
			// start, bind and finish sequence as the WatchIFReceptorUseCase constructor.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
