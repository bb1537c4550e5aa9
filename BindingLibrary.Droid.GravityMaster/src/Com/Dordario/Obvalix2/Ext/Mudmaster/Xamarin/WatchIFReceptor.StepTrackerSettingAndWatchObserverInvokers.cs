/*
 * Lets managed code call Java objects that implement the observer interfaces nested in
 * WatchIFReceptor, and sends calls made from Java to the managed implementations of those
 * interfaces. Each invoker class first checks that a handle is an instance of its interface. It
 * then keeps a global reference to the object's runtime class until disposal. An outgoing call
 * looks up its Java method ID on first use, converts the arguments to JNI values, calls through
 * JNI and deletes the local references it created. An incoming call enters through a static n_
 * method, which the runtime reaches through a cached delegate; that method finds the managed peer
 * and forwards the converted arguments to the interface method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterStepTrackerTopObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTMudMasterStepTrackerTopObserverInvoker : global::Java.Lang.Object, IEXTMudMasterStepTrackerTopObserver {

			/// <summary>
			/// Resolves a JNI handle to the managed object typed as the interface. The transfer
			/// value says whether the caller's reference is handed over or stays with the caller.
			/// </summary>
			public static IEXTMudMasterStepTrackerTopObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterStepTrackerTopObserver> (handle, transfer);
			}

			/// <summary>
			/// Runs as part of the base constructor call. A handle whose Java object does not
			/// implement the interface therefore throws InvalidCastException before any wrapper is
			/// built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterStepTrackerTopObserver"));
				// Returns the handle unchanged so the check can sit inline in the constructor's
				// base call.
				return handle;
			}

			/// <summary>
			/// Releases the class reference taken in the constructor, then lets the base class
			/// release the object's own handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose skip DeleteGlobalRef instead of
				// deleting the same reference twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// By the time the body runs, the base constructor has wrapped the validated handle, so
			/// Handle can be used.
			/// </summary>
			public IEXTMudMasterStepTrackerTopObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields the object's concrete runtime class, not the interface, so
				// later method ID lookups resolve against the class that implements the method.
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// A local reference is valid only during the current JNI frame. It is promoted to
				// a global one so it stays usable for every later call on this invoker.
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				// Once the global reference exists the local one is not needed, and deleting it
				// keeps the thread's local reference table from growing.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

#pragma warning disable 0169
			/// <summary>
			/// Gives the runtime the delegate that Java reaches for didFindStepTrackerLog, building
			/// it on the first request and reusing it afterwards. The cast type name spells out the
			/// native shape: two pointers for environment and receiver, three object references
			/// (L), one long (J) and a void return (V).
			/// </summary>
			static Delegate GetDidFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_JHandler ()
			{
				// CreateDelegate wraps the static n_ method so it can be called from native code;
				// the null check means this happens only once.
				if (cb_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J == null)
					cb_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLJ_V) n_DidFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J);
				return cb_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J;
			}

			/// <summary>
			/// Entry point for calls from Java. Each argument arrives as a raw JNI reference or
			/// primitive and is turned into its managed form before the call is forwarded.
			/// </summary>
			static void n_DidFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, long p3)
			{
				// DoNotTransfer leaves the incoming reference with the Java caller. The lookup
				// finds the managed object that backs this Java instance.
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerDailyData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerDailyData> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// The java.util.List reference is exposed as an IList of StepTrackerWeekData
				// through JavaList.
				global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerWeekData> p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerWeekData>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// The string reference becomes a .NET string. The long p3 needs no conversion
				// because a JNI long maps directly to a C# long.
				string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the managed implementation with the arguments in the same order as
				// the Java method declares them.
				__this.DidFindStepTrackerLog (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls didFindStepTrackerLog on the wrapped Java object. For example, a list of two
			/// week entries and the string "x" become a local list reference and a local string
			/// reference, are passed with p0's handle and p3, and both new references are deleted
			/// after the call returns.
			/// </summary>
			public unsafe void DidFindStepTrackerLog (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerDailyData p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerWeekData> p1, string p2, long p3)
			{
				// The method ID is looked up once per instance against the stored runtime class
				// and then cached. The signature string must match the Java declaration exactly,
				// or the lookup will not find the method.
				if (id_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J == IntPtr.Zero)
					id_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "didFindStepTrackerLog", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerDailyData;Ljava/util/List;Ljava/lang/String;J)V");
				IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerWeekData>.ToLocalJniHandle (p1);
				IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
				// Four stack slots, one per Java parameter in declaration order; stackalloc is
				// allowed because the method is declared unsafe.
				JValue* __args = stackalloc JValue [4];
				// A p0 that has a Java peer is passed by its existing handle, so no reference is
				// created or deleted for it. A null p0 becomes a Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// The long goes straight into a JValue, with no JNI reference involved.
				__args [3] = new JValue (p3);
				// The call returns only after the Java method finishes, so the deletions below
				// cannot run while Java still uses the arguments.
				JNIEnv.CallVoidMethod (Handle, id_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J, __args);
				// Only references created in this method are deleted. p0's handle still belongs to
				// its managed wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}

			/// <summary>
			/// Pairs the JNI name of the step tracker observer interface with this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver", typeof (IEXTMudMasterStepTrackerTopObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterUnitSettingObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUnitSettingObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterUnitSettingObserverInvoker : global::Java.Lang.Object, IEXTMudMasterUnitSettingObserver {
			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is set in the constructor
			/// and cleared in Dispose, and zero means it has been released.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface class, taken from _members, which Validate tests
			/// incoming handles against.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared _members so base class member lookups use this interface's Java
			/// name.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
			/// managed type this wrapper stands for. Here they are the object's runtime class and
			/// the invoker type itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed entry for the unit setting observer. It has the same contract as the GetObject
			/// in the other invokers.
			/// </summary>
			public static IEXTMudMasterUnitSettingObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterUnitSettingObserver> (handle, transfer);
			}

			/// <summary>
			/// A handle of any other class throws. For example, an object of class Foo gives
			/// "Unable to convert instance of type 'Foo' to type
			/// '...EXTMudMasterUnitSettingObserver'."
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterUnitSettingObserver"));
				return handle;
			}

			/// <summary>
			/// The order matters: the class reference is released first, then the base releases the
			/// object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor stores the handle, so a wrong object never
			/// gets a class reference.
			/// </summary>
			public IEXTMudMasterUnitSettingObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Static delegate cache, shared by all instances because the n_ method it wraps is
			/// static.
			/// </summary>
			static Delegate cb_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLL_V stands for environment and receiver pointers, two object
			/// references and a void return. These match the parameters of the n_ method below.
			/// </summary>
			static Delegate GetShouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Handler ()
			{
				if (cb_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_ == null)
					cb_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_);
				return cb_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java UnitSetting and string into managed values, then forwards them to
			/// the managed observer.
			/// </summary>
			static void n_ShouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUnitSettingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUnitSettingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.ShouldSendUnitSettingToWatch (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache; it is zero until the first call.
			/// </summary>
			IntPtr id_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_;
			/// <summary>
			/// Sends the setting's existing handle and a new Java string to
			/// shouldSendUnitSettingToWatch.
			/// </summary>
			public unsafe void ShouldSendUnitSettingToWatch (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting p0, string p1)
			{
				if (id_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_ == IntPtr.Zero)
					id_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldSendUnitSettingToWatch", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;Ljava/lang/String;)V");
				// The string becomes a local JNI reference that this method owns until it deletes
				// it after the call.
				IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
				// Two slots, matching the two parameters in the signature string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_shouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_, __args);
				// Deleting the reference right after the call stops repeated calls from piling up
				// local references on the thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Ties this observer's Java interface name to the invoker; java_class_ref,
			/// JniPeerMembers and ThresholdType all read it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUnitSettingObserver", typeof (IEXTMudMasterUnitSettingObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterUpdateWatchStatusObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUpdateWatchStatusObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterUpdateWatchStatusObserverInvoker : global::Java.Lang.Object, IEXTMudMasterUpdateWatchStatusObserver {
			/// <summary>
			/// Holds the runtime class as a global reference for as long as this invoker is alive.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolved through _members, so it names the interface rather than the object's own
			/// class.
			/// </summary>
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

			/// <summary>
			/// Looks up or creates the managed wrapper for a handle, typed as the watch status
			/// observer.
			/// </summary>
			public static IEXTMudMasterUpdateWatchStatusObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterUpdateWatchStatusObserver> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the Java object is not an
			/// EXTMudMasterUpdateWatchStatusObserver, naming both classes in the message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterUpdateWatchStatusObserver"));
				return handle;
			}

			/// <summary>
			/// The guard on zero keeps a repeated Dispose from deleting the global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes the class of the validated object, keeps a global reference to it and drops
			/// the temporary local one.
			/// </summary>
			public IEXTMudMasterUpdateWatchStatusObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Delegate cache for shouldUpdateWatchStatusInLibrary; it stays null until the runtime
			/// first asks for the handler.
			/// </summary>
			static Delegate cb_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPL_V stands for environment, receiver and one object reference for the
			/// string, with nothing returned.
			/// </summary>
			static Delegate GetShouldUpdateWatchStatusInLibrary_Ljava_lang_String_Handler ()
			{
				if (cb_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_ == null)
					cb_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShouldUpdateWatchStatusInLibrary_Ljava_lang_String_);
				return cb_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls the method on an object backed by a managed implementation.
			/// </summary>
			static void n_ShouldUpdateWatchStatusInLibrary_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string into a .NET string. DoNotTransfer keeps the reference
				// with the caller, so nothing here deletes it.
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ShouldUpdateWatchStatusInLibrary (p0);
			}
#pragma warning restore 0169

			IntPtr id_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_;
			/// <summary>
			/// Passes p0 to Java as a new string reference and deletes that reference once the void
			/// call returns.
			/// </summary>
			public unsafe void ShouldUpdateWatchStatusInLibrary (string p0)
			{
				// "(Ljava/lang/String;)V" declares one String parameter and a void return.
				if (id_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_ == IntPtr.Zero)
					id_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldUpdateWatchStatusInLibrary", "(Ljava/lang/String;)V");
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_shouldUpdateWatchStatusInLibrary_Ljava_lang_String_, __args);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUpdateWatchStatusObserver", typeof (IEXTMudMasterUpdateWatchStatusObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterWatchConnectionObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchConnectionObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterWatchConnectionObserverInvoker : global::Java.Lang.Object, IEXTMudMasterWatchConnectionObserver {
			/// <summary>
			/// Zero before construction finishes and after disposal; otherwise a global class
			/// reference.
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

			public static IEXTMudMasterWatchConnectionObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterWatchConnectionObserver> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterWatchConnectionObserver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global class reference so the method ID lookup in
			/// ShouldKeepConnectionToWatch has a stable class.
			/// </summary>
			public IEXTMudMasterWatchConnectionObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Caches the delegate that Java uses to reach n_ShouldKeepConnectionToWatch.
			/// </summary>
			static Delegate cb_shouldKeepConnectionToWatch;
#pragma warning disable 0169
			/// <summary>
			/// With no arguments, the delegate type is _JniMarshal_PP_V: only the environment and
			/// receiver pointers, and a void return.
			/// </summary>
			static Delegate GetShouldKeepConnectionToWatchHandler ()
			{
				if (cb_shouldKeepConnectionToWatch == null)
					cb_shouldKeepConnectionToWatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShouldKeepConnectionToWatch);
				return cb_shouldKeepConnectionToWatch;
			}

			/// <summary>
			/// Only the receiver needs converting before the call is forwarded.
			/// </summary>
			static void n_ShouldKeepConnectionToWatch (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchConnectionObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchConnectionObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShouldKeepConnectionToWatch ();
			}
#pragma warning restore 0169

			IntPtr id_shouldKeepConnectionToWatch;
			/// <summary>
			/// No JValue array or unsafe block is needed because the Java method takes no
			/// arguments, and no local references are created, so none need deleting.
			/// </summary>
			public void ShouldKeepConnectionToWatch ()
			{
				// "()V" is the JNI signature of a method with no parameters that returns void.
				if (id_shouldKeepConnectionToWatch == IntPtr.Zero)
					id_shouldKeepConnectionToWatch = JNIEnv.GetMethodID (class_ref, "shouldKeepConnectionToWatch", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_shouldKeepConnectionToWatch);
			}

			/// <summary>
			/// Binds the connection observer's Java interface name to this invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchConnectionObserver", typeof (IEXTMudMasterWatchConnectionObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterWatchCountObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchCountObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterWatchCountObserverInvoker : global::Java.Lang.Object, IEXTMudMasterWatchCountObserver {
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

			public static IEXTMudMasterWatchCountObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterWatchCountObserver> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterWatchCountObserver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then stores a global reference to its runtime class for later
			/// method lookups.
			/// </summary>
			public IEXTMudMasterWatchCountObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Delegate cache for the watch count callback; it is filled on the first handler
			/// request.
			/// </summary>
			static Delegate cb_shouldUpdateRegisteredWatchCountInLibrary;
#pragma warning disable 0169
			/// <summary>
			/// Uses the same no-argument delegate shape as the connection observer: environment and
			/// receiver only.
			/// </summary>
			static Delegate GetShouldUpdateRegisteredWatchCountInLibraryHandler ()
			{
				if (cb_shouldUpdateRegisteredWatchCountInLibrary == null)
					cb_shouldUpdateRegisteredWatchCountInLibrary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShouldUpdateRegisteredWatchCountInLibrary);
				return cb_shouldUpdateRegisteredWatchCountInLibrary;
			}

			/// <summary>
			/// Finds the managed peer for the Java receiver and calls its
			/// ShouldUpdateRegisteredWatchCountInLibrary.
			/// </summary>
			static void n_ShouldUpdateRegisteredWatchCountInLibrary (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchCountObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchCountObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShouldUpdateRegisteredWatchCountInLibrary ();
			}
#pragma warning restore 0169

			IntPtr id_shouldUpdateRegisteredWatchCountInLibrary;
			/// <summary>
			/// Looks up the method ID once per instance, then makes a plain void call with no
			/// arguments.
			/// </summary>
			public void ShouldUpdateRegisteredWatchCountInLibrary ()
			{
				if (id_shouldUpdateRegisteredWatchCountInLibrary == IntPtr.Zero)
					id_shouldUpdateRegisteredWatchCountInLibrary = JNIEnv.GetMethodID (class_ref, "shouldUpdateRegisteredWatchCountInLibrary", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_shouldUpdateRegisteredWatchCountInLibrary);
			}

			/// <summary>
			/// Binds the watch count observer's Java interface name to this invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchCountObserver", typeof (IEXTMudMasterWatchCountObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor.EXTMudMasterWatchIFObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchIFObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterWatchIFObserverInvoker : global::Java.Lang.Object, IEXTMudMasterWatchIFObserver {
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

			public static IEXTMudMasterWatchIFObserver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterWatchIFObserver> (handle, transfer);
			}

			/// <summary>
			/// Checks the handle against the EXTMudMasterWatchIFObserver interface class before the
			/// wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterWatchIFObserver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class reference made here is released in Dispose, pairing each NewGlobalRef with
			/// one DeleteGlobalRef.
			/// </summary>
			public IEXTMudMasterWatchIFObserverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (c);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Delegate cache for shouldSendAnalyticsWithScreenName, shared by all instances.
			/// </summary>
			static Delegate cb_shouldSendAnalyticsWithScreenName_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPL_V: environment, receiver and one object reference for the screen
			/// name string.
			/// </summary>
			static Delegate GetShouldSendAnalyticsWithScreenName_Ljava_lang_String_Handler ()
			{
				if (cb_shouldSendAnalyticsWithScreenName_Ljava_lang_String_ == null)
					cb_shouldSendAnalyticsWithScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShouldSendAnalyticsWithScreenName_Ljava_lang_String_);
				return cb_shouldSendAnalyticsWithScreenName_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming screen name into a .NET string and forwards it to the managed
			/// observer.
			/// </summary>
			static void n_ShouldSendAnalyticsWithScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ShouldSendAnalyticsWithScreenName (p0);
			}
#pragma warning restore 0169

			IntPtr id_shouldSendAnalyticsWithScreenName_Ljava_lang_String_;
			/// <summary>
			/// Wraps p0 as a Java string, passes it as the only argument, then deletes it after the
			/// call.
			/// </summary>
			public unsafe void ShouldSendAnalyticsWithScreenName (string p0)
			{
				if (id_shouldSendAnalyticsWithScreenName_Ljava_lang_String_ == IntPtr.Zero)
					id_shouldSendAnalyticsWithScreenName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldSendAnalyticsWithScreenName", "(Ljava/lang/String;)V");
				// This is the only reference the method creates, and it is deleted right after the
				// call.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_shouldSendAnalyticsWithScreenName_Ljava_lang_String_, __args);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Binds this observer's Java interface name to the invoker; _members is read for the
			/// class check and the threshold type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchIFObserver", typeof (IEXTMudMasterWatchIFObserverInvoker));
		}

	}
}
#pragma warning restore 1591
