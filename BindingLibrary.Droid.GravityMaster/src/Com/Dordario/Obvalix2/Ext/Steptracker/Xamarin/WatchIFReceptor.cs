/*
 * Exposes a Java class to .NET code as a managed peer object that calls across JNI in both
 * directions. A call from C# to one of its virtual methods packs the arguments into a
 * stack-allocated JniArgumentValue block, with managed objects reduced to their JNI handles and
 * null sent as IntPtr.Zero. It then dispatches through _members by a name-and-signature string,
 * with GC.KeepAlive keeping the arguments reachable until Java returns. When Java calls the same
 * method on an object whose type is a managed subclass, the call lands in a static n_ method,
 * which rebuilds managed values from the raw handles without taking ownership and invokes the
 * virtual method. Each Get...Handler method creates and caches the delegate for one n_ method, and
 * the Register attribute on each public method names that handler so the runtime can find it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer-type reference that
		/// ThresholdClass returns. No new reference is created here, so a caller that receives this
		/// IntPtr must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the member table for this type, so every
		/// name-and-signature lookup in this class resolves against the Java class named in the
		/// Register attribute above.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks this class as the point in the hierarchy that the
		/// base class compares the runtime type against when it decides how to dispatch. Both
		/// values come from _members, so they describe the same Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; an instance whose runtime type differs from this
		/// value is treated as a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// the wrapper takes over the given reference (TransferLocalRef, TransferGlobalRef) or
		/// leaves it with the caller (DoNotTransfer). The runtime uses this constructor when it
		/// needs a managed peer for a Java object that has none yet.
		/// </summary>
		protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the static Java getInstance() on every read; this property keeps no managed cache
		/// of its own, so any sharing of the returned object comes from the Java side.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor Instance {
			// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor;", "")]
			get {
				// InvokeObjectMethod returns a local reference, and TransferLocalRef hands it to
				// GetObject, which takes ownership and releases it, so repeated reads do not pile
				// up local references. A null Java result gives a null handle, and GetObject then
				// returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor>(_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the delegate behind the Java-to-managed path of connectionOperationPopup; it
		/// stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z;
		/// <summary>
		/// Named in the Register attribute on ConnectionOperationPopup and called by the runtime
		/// when it registers native methods for a managed subclass that overrides it. The delegate
		/// sits in a static field so it cannot be collected while Java still holds the native
		/// function pointer made from it.
		/// </summary>
		static Delegate GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_ZHandler ()
		{
			// Lazy initialization without a lock: two threads racing here may each build a
			// delegate and the last write wins, but both wrap the same n_ method.
			if (cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z == null)
				cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z);
			return cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z;
		}

		/// <summary>
		/// Entry point for Java calls: jnienv is the calling thread's JNI environment, native__this
		/// the Java receiver and native_p0 a handle to the ConnectMessages argument, all borrowed
		/// for the duration of this call; p1 arrives already as a bool.
		/// </summary>
		static void n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			// DoNotTransfer because the handle belongs to the JNI frame of this call and is
			// released by Java when the call returns. The trailing ! reflects that Java cannot
			// call an instance method on a null receiver.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the receiver, p0 can be null here: a null Java argument becomes a null
			// managed value and is forwarded as is.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lands in the managed override; if that override calls base, the
			// base method below forwards to the Java implementation.
			__this.ConnectionOperationPopup (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='connectionOperationPopup' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.ConnectMessages'] and parameter[2][@type='boolean']]"
		[Register ("connectionOperationPopup", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages;Z)V", "GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_ZHandler")]
		public virtual unsafe void ConnectionOperationPopup (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages? p0, bool p1)
		{
			// The try/finally keeps p0 reachable until the Java call has finished, whether it
			// returns or throws.
			try {
				// stackalloc keeps the argument block off the heap; it lives only for this call,
				// so the pointer must not escape the method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only the raw handle crosses to Java; a null p0 is passed as a null jobject
				// rather than rejected.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The string is the Java method name, a dot, then its JNI signature, and it must
				// match the Java declaration exactly or the lookup fails at call time. For a
				// managed subclass the member table calls the Java implementation non-virtually,
				// which keeps a base call from an override from looping back into that override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("connectionOperationPopup.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages;Z)V", this, __args);
			} finally {
				// Without this the collector could finalize p0 after its Handle was read but
				// before Java used it, releasing the reference mid-call.
				System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the initService handler delegate, filled on first request like the other cb_
		/// fields.
		/// </summary>
		static Delegate cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_;
		/// <summary>
		/// Returned to the runtime through the Register attribute on InitService; built once and
		/// then reused.
		/// </summary>
		static Delegate GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_Handler ()
		{
			if (cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_ == null)
				cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_);
			return cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_;
		}

		/// <summary>
		/// Returns IntPtr because the Java method returns an object, so the managed result has to
		/// be turned back into a JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! asserts non-null for the compiler only; a null Context from Java still reaches
			// the override as null, since nothing checks it at run time.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The observer handle is wrapped through its interface type with DoNotTransfer, so the
			// reference stays owned by the JNI frame of this call.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchCountObserver p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchCountObserver> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference as the return value; a null result
			// from the override becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.InitService (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='initService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.EXTStepTrackerWatchCountObserver']]"
		[Register ("initService", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchCountObserver;)Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager;", "GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerWatchCountObserver_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.STWLocalManager InitService (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchCountObserver p1)
		{
			// The finally block keeps both arguments reachable across the Java call, including
			// when it throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each argument is reduced to its handle; a null argument is sent as a null
				// jobject and the Java method decides what that means.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// __rm is a JniObjectReference holding a local reference to the returned
				// STWLocalManager.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("initService.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchCountObserver;)Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager;", this, __args);
				// TransferLocalRef lets GetObject take and release that local reference; without
				// it each call would leave a reference behind. A null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.STWLocalManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments are kept alive, so neither can be finalized while Java is still
				// using its handle.
				System.GC.KeepAlive (p0);
				System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cache for the isDisplayed handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_isDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		/// <summary>
		/// Named in the Register attribute on IsDisplayed and used only when a managed subclass
		/// overrides that method.
		/// </summary>
		static Delegate GetIsDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
		{
			if (cb_isDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ == null)
				cb_isDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IsDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
			return cb_isDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		}

		/// <summary>
		/// Java-to-managed entry for isDisplayed: one borrowed reference argument and no return
		/// value.
		/// </summary>
		static void n_IsDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The WatchIFReceptorOutput handle is wrapped through its interface type; the ! does
			// not stop a null from Java reaching the override.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The void result means nothing has to be converted back for Java.
			__this.IsDisplayed (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='isDisplayed' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.WatchIFReceptorOutput']]"
		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetIsDisplayed_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p0)
		{
			// The finally keeps p0 alive for the whole Java call.
			try {
				// One slot, matching the single reference parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is forwarded to Java as a null jobject.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same dispatch as the other void calls: the member table looks the method up by
				// the exact name-and-signature string.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("isDisplayed.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", this, __args);
			} finally {
				// Keeps the managed wrapper of p0, and so its handle, valid until Java returns.
				System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the libraryInitialize handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_;
		/// <summary>
		/// Named in the Register attribute on LibraryInitialize; the cached delegate stays
		/// referenced for as long as the type is loaded.
		/// </summary>
		static Delegate GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_Handler ()
		{
			if (cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_ == null)
				cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_);
			return cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_;
		}

		/// <summary>
		/// Java-to-managed entry for libraryInitialize with two borrowed reference arguments.
		/// </summary>
		static void n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Context is wrapped without taking ownership; the handle stays with the JNI frame
			// of this call.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The ! asserts non-null, yet LibraryInitialize declares p1 as nullable, so an
			// override receives whatever Java passed, including null.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerObserverGroup p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerObserverGroup> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Forwards both wrapped arguments to the virtual method; no result is returned to
			// Java.
			__this.LibraryInitialize (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.EXTStepTrackerObserverGroup']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerObserverGroup;)V", "GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_EXTStepTrackerObserverGroup_Handler")]
		public virtual unsafe void LibraryInitialize (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerObserverGroup? p1)
		{
			// The finally keeps both arguments alive until Java returns.
			try {
				// Two slots, one per reference parameter, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context first, matching the order in the JNI signature; swapping the slots would
				// hand Java objects of the wrong type.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null observer group is sent as a null jobject.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The member table resolves libraryInitialize by name and signature and dispatches
				// it as in the other void methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerObserverGroup;)V", this, __args);
			} finally {
				// Both wrappers stay reachable so their handles remain valid during the call.
				System.GC.KeepAlive (p0);
				System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cache for the onIntervalTimerDataReuslts handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_onIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Named in the Register attribute on OnIntervalTimerDataReuslts; built once and then
		/// reused.
		/// </summary>
		static Delegate GetOnIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_ == null)
				cb_onIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_OnIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_);
			return cb_onIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// p0 arrives as a bool directly; only the String and Context arrive as handles.
		/// </summary>
		static void n_OnIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a new managed string and leaves the local
			// reference with the JNI frame; a null Java string gives null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Context is wrapped without taking ownership, like the receiver.
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the flag, the copied text and the Context in their original order.
			__this.OnIntervalTimerDataReuslts (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='onIntervalTimerDataReuslts' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']"
		[Register ("onIntervalTimerDataReuslts", "(ZLjava/lang/String;Landroid/content/Context;)V", "GetOnIntervalTimerDataReuslts_ZLjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnIntervalTimerDataReuslts (bool p0, string? p1, global::Android.Content.Context p2)
		{
			// NewString makes a local reference to a new Java copy of p1 before the try, so the
			// finally can always delete it; a null p1 gives IntPtr.Zero, which Java sees as null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Everything after NewString sits inside the try so that the string reference is freed
			// even if the call throws.
			try {
				// Three slots in signature order: boolean, String, Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A bool goes into the block by value; no handle or KeepAlive is needed.
				__args [0] = new JniArgumentValue (p0);
				// The local string reference, not the managed string, is what Java receives.
				__args [1] = new JniArgumentValue (native_p1);
				// A null Context is passed as a null jobject.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatch by exact name and signature; the misspelling in the method name has to
				// match the Java declaration as it stands.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onIntervalTimerDataReuslts.(ZLjava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Frees the Java copy of the string. The managed p1 needs no KeepAlive, because
				// only that copy crossed to Java.
				JNIEnv.DeleteLocalRef (native_p1);
				// Only p2 needs keeping alive, since it is the only argument passed by the handle
				// of a managed wrapper.
				System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the onSettingDataResults handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_onSettingDataResults_ZLjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Named in the Register attribute on OnSettingDataResults.
		/// </summary>
		static Delegate GetOnSettingDataResults_ZLjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onSettingDataResults_ZLjava_lang_String_Landroid_content_Context_ == null)
				cb_onSettingDataResults_ZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_OnSettingDataResults_ZLjava_lang_String_Landroid_content_Context_);
			return cb_onSettingDataResults_ZLjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Same shape as the interval-timer entry point: a bool, a string handle and a Context
		/// handle.
		/// </summary>
		static void n_OnSettingDataResults_ZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string; a null string becomes null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Hands the values to the managed override in their original order.
			__this.OnSettingDataResults (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='onSettingDataResults' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']"
		[Register ("onSettingDataResults", "(ZLjava/lang/String;Landroid/content/Context;)V", "GetOnSettingDataResults_ZLjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnSettingDataResults (bool p0, string? p1, global::Android.Content.Context p2)
		{
			// Created before the try so the finally never deletes a reference that was not made.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots matching the signature
				// (ZLjava/lang/String;Landroid/content/Context;).
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatches onSettingDataResults through the member table by exact signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSettingDataResults.(ZLjava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Deletes the local string reference; without this, repeated calls from a
				// long-lived thread would fill the local reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Context wrapper alive until Java has finished with its handle.
				System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the onStopWatchDataReuslts handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_onStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Named in the Register attribute on OnStopWatchDataReuslts.
		/// </summary>
		static Delegate GetOnStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_ == null)
				cb_onStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_OnStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_);
			return cb_onStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Same argument layout as the other bool, String, Context callbacks.
		/// </summary>
		static void n_OnStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string, or gives null for a null handle.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method; a managed override receives the copied string.
			__this.OnStopWatchDataReuslts (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='onStopWatchDataReuslts' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']"
		[Register ("onStopWatchDataReuslts", "(ZLjava/lang/String;Landroid/content/Context;)V", "GetOnStopWatchDataReuslts_ZLjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnStopWatchDataReuslts (bool p0, string? p1, global::Android.Content.Context p2)
		{
			// The Java copy of p1 exists only for this call and is deleted in the finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatch by name and signature; the spelling matches the Java declaration.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStopWatchDataReuslts.(ZLjava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Frees the string reference made by NewString.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p2 reachable until the Java call returns.
				System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the onWatchCountResults handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_onWatchCountResults_ILandroid_content_Context_;
		/// <summary>
		/// Named in the Register attribute on OnWatchCountResults.
		/// </summary>
		static Delegate GetOnWatchCountResults_ILandroid_content_Context_Handler ()
		{
			if (cb_onWatchCountResults_ILandroid_content_Context_ == null)
				cb_onWatchCountResults_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnWatchCountResults_ILandroid_content_Context_);
			return cb_onWatchCountResults_ILandroid_content_Context_;
		}

		/// <summary>
		/// p0 arrives as a plain int, so only the Context needs wrapping.
		/// </summary>
		static void n_OnWatchCountResults_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Context is wrapped with DoNotTransfer; its reference stays with the calling JNI
			// frame.
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Passes the int through unchanged.
			__this.OnWatchCountResults (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchCountResults' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']"
		[Register ("onWatchCountResults", "(ILandroid/content/Context;)V", "GetOnWatchCountResults_ILandroid_content_Context_Handler")]
		public virtual unsafe void OnWatchCountResults (int p0, global::Android.Content.Context p1)
		{
			// The finally covers only p1, as the int needs no lifetime handling.
			try {
				// Two slots in signature order: int, then Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int is copied by value into the block.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Dispatches onWatchCountResults with signature (ILandroid/content/Context;)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchCountResults.(ILandroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context wrapper alive for the duration of the call.
				System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cache for the onWatchStatus handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Named in the Register attribute on OnWatchStatus.
		/// </summary>
		static Delegate GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ == null)
				cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_);
			return cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// An int, then a string handle and a Context handle, all borrowed for this call.
		/// </summary>
		static void n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string; null stays null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int, the copied string and the Context to the override.
			__this.OnWatchStatus (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchStatus' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']"
		[Register ("onWatchStatus", "(ILjava/lang/String;Landroid/content/Context;)V", "GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnWatchStatus (int p0, string? p1, global::Android.Content.Context p2)
		{
			// NewString runs before the try so the finally can always pair it with DeleteLocalRef.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots matching (ILjava/lang/String;Landroid/content/Context;).
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The int is copied by value.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatches onWatchStatus by exact name and signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchStatus.(ILjava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Frees the local string reference.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p2 reachable until Java returns.
				System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the sendActivityHomeMenuData handler delegate, filled on first request.
		/// </summary>
		static Delegate cb_sendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		/// <summary>
		/// Builds the delegate on first call and returns the cached one after that, the same
		/// pattern as the handlers above.
		/// </summary>
		static Delegate GetSendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
		{
			if (cb_sendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ == null)
				cb_sendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
			return cb_sendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		}

		/// <summary>
		/// Declared like the handler caches above, one field per Java method name and JNI
		/// signature, each starting out null.
		/// </summary>
		static Delegate cb_sendAppDate_Ljava_util_Date_D;
		static Delegate cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_sendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_showActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showIntervalDetail_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showIntervalList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showProfileSetting_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showSNSActivity_Landroid_content_Context_Landroid_content_Intent_;
		static Delegate cb_showSNSInterval_Landroid_content_Context_Landroid_content_Intent_;
		static Delegate cb_showShareLog_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showStopWatchDialog_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showStopWatchLog_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showStopWatchSetting_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showWalkThrough_Landroid_content_Context_ZZ;

		// Metadata.xml XPath field reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/field[@name='DEMO_DEVICE_ID']"
		[Register ("DEMO_DEVICE_ID")]
		public const string DemoDeviceId = (string) "DEMO_DEVICE_ID";
		// Metadata.xml XPath field reference: path="/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/field[@name='WATCH_NAME']"
		[Register ("WATCH_NAME")]
		public const string WatchName = (string) "WatchName";
	}
}

#pragma warning restore 1591
