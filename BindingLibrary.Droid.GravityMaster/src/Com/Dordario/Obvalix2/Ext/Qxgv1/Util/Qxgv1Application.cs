/*
 * Exposes a Java application-level class to C# through JNI. Static members call the Java class's
 * static methods, and instance members call Java methods on the wrapped object, both through the
 * shared _members table. Each overridable Java method is paired with a cached delegate and a
 * static n_ entry point, so a call Java makes on an instance whose managed subclass overrides that
 * member lands in the C# override. Calls in both directions convert arguments between managed
 * wrappers and JNI handles, and release the local references they create. The WatchStatus event
 * puts multicast C# handlers on top of one Java listener, added through AddWatchStatusListener and
 * removed through RemoveWatchStatusListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/util/Qxgv1Application", DoNotGenerateAcw=true)]
	public class Qxgv1Application : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle for the Java class, read from the static peer member table. It is
		/// internal so other wrappers in this assembly can reach it, and new so it hides an
		/// inherited member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				// Reading this property touches _members, so the static table is initialized
				// before the handle is read.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object resolves method and field lookups through this table, so every
		/// instance call below uses this class's JNI method IDs and not those of a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Works with ThresholdType: the runtime uses this pair of Java class and managed type to
		/// tell whether an instance is exactly this wrapper type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members, which is typeof(Qxgv1Application) as passed
			// to its constructor.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. transfer says whether this wrapper takes over the
		/// JNI reference and must release it, or leaves it with the caller. There is no public
		/// constructor, so managed code gets instances from Instance or from the runtime when Java
		/// passes one in, and never creates a new Java object here.
		/// </summary>
		protected Qxgv1Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static getter whose Java method takes no arguments, so null is passed as the argument
		/// pointer.
		/// </summary>
		public static unsafe global::Android.Content.Context ApplicationContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='getApplicationContext' and count(parameter)=0]"
			[Register ("getApplicationContext", "()Landroid/content/Context;", "")]
			get {
				// TransferLocalRef lets the returned wrapper take ownership of the local reference
				// the call produced, so nothing here deletes it. A Java null gives a zero handle,
				// and GetObject returns null for it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.StaticMethods.InvokeObjectMethod (
					"getApplicationContext.()Landroid/content/Context;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate bound to n_GetEXTQxgv1WatchIFObserver. It stays null until the
		/// runtime first asks for the handler, which it does when registering native methods for a
		/// managed subclass that overrides the property.
		/// </summary>
		static Delegate cb_getEXTQxgv1WatchIFObserver;
#pragma warning disable 0169
		static Delegate GetGetEXTQxgv1WatchIFObserverHandler ()
		{
			// Builds the delegate on first use and reuses it afterwards.
			// JNINativeWrapper.CreateDelegate wraps the entry point so a managed exception is
			// turned into a Java exception instead of crossing the JNI boundary. _JniMarshal_PP_L
			// matches the native shape: the environment and this pointers in, one reference out.
			if (cb_getEXTQxgv1WatchIFObserver == null)
				cb_getEXTQxgv1WatchIFObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEXTQxgv1WatchIFObserver);
			return cb_getEXTQxgv1WatchIFObserver;
		}

		/// <summary>
		/// Entry point Java reaches when it calls getEXTQxgv1WatchIFObserver on an instance backed
		/// by a managed subclass.
		/// </summary>
		static IntPtr n_GetEXTQxgv1WatchIFObserver (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the JNI frame of the
			// incoming call, so the wrapper must not delete it. GetObject finds or creates the
			// managed peer for that Java object.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through C# virtual dispatch, so an override supplies the value.
			// The value goes back to Java as a fresh local reference, which JNI frees when the
			// native method returns.
			return JNIEnv.ToLocalJniHandle (__this.EXTQxgv1WatchIFObserver);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so subclasses can supply the observer. The handler name in the Register
		/// attribute ties any override to GetGetEXTQxgv1WatchIFObserverHandler.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver EXTQxgv1WatchIFObserver {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='getEXTQxgv1WatchIFObserver' and count(parameter)=0]"
			[Register ("getEXTQxgv1WatchIFObserver", "()Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;", "GetGetEXTQxgv1WatchIFObserverHandler")]
			get {
				// Calls the Java getter on this object and wraps the result with TransferLocalRef.
				// The key string is the method name, a dot, then the JNI signature, and it must
				// match the Java declaration exactly or the method ID lookup fails on the first
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEXTQxgv1WatchIFObserver.()Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static accessor for the Java side's instance, typed as this wrapper. It returns null
		/// when Java returns null.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/qxgv1/util/Qxgv1Application;", "")]
			get {
				// The local reference returned by Java is handed to the wrapper that GetObject
				// builds or finds, so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/qxgv1/util/Qxgv1Application;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "")]
			get {
				// A static boolean call comes back as a primitive, so there is no handle to wrap
				// or release.
				return _members.StaticMethods.InvokeBooleanMethod ("isInitialized.()Z", null);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as the observer getter, here for addWatchStatusListener. Its
		/// delegate type _JniMarshal_PPL_V adds one reference argument and returns void.
		/// </summary>
		static Delegate cb_addWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddWatchStatusListener, so this exact name must be
		/// kept.
		/// </summary>
		static Delegate GetAddWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_Handler ()
		{
			if (cb_addWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ == null)
				cb_addWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_);
			return cb_addWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_;
		}

		/// <summary>
		/// Called from Java when addWatchStatusListener runs on an instance whose managed subclass
		/// overrides AddWatchStatusListener.
		/// </summary>
		static void n_AddWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is wrapped without taking ownership. A Java null yields a null
			// p0, which is passed to the override unchanged.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the C# virtual method, so the subclass's override receives the
			// listener.
			__this.AddWatchStatusListener (p0);
		}
#pragma warning restore 0169

		[Register ("addWatchStatusListener", "(Lcom/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener;)V", "GetAddWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_Handler")]
		public virtual unsafe void AddWatchStatusListener (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener p0)
		{
			// try/finally ensures the KeepAlive below runs even if the Java call throws.
			try {
				// stackalloc keeps the single JNI argument on the stack for the length of this
				// call only, which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero, a Java null. A non-null listener is cast to
				// Java.Lang.Object to reach its handle, so an implementation of the interface that
				// does not derive from Java.Lang.Object throws InvalidCastException here, before
				// any Java call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Runs Java's addWatchStatusListener on this object, with the listener handle as
				// its only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addWatchStatusListener.(Lcom/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned. Otherwise the garbage
				// collector could finalize the wrapper and release its handle while Java is still
				// using the raw value copied into __args.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='libraryInitialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void LibraryInitialize (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The context goes to Java as a raw handle, and null becomes a Java null. How a
				// null context is handled is up to the Java libraryInitialize.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static call with no instance. The key selects the one-parameter Java overload by
				// its signature.
				_members.StaticMethods.InvokeVoidMethod ("libraryInitialize.(Landroid/content/Context;)V", __args);
			} finally {
				// Keeps the context wrapper alive until the static call returns. KeepAlive accepts
				// null, so no check is needed.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='Qxgv1Application']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.EXTQxgv1WatchIFObserver']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;)V", "")]
		public static unsafe void LibraryInitialize (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver p1)
		{
			try {
				// Two argument slots, filled in Java parameter order: context first, observer
				// second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The observer is cast to Java.Lang.Object, so it must be implemented by a
				// Java.Lang.Object subclass. A null observer passes as a Java null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The longer signature string picks the two-parameter overload. The one-parameter
				// key above resolves to a different method ID even though both share the Java
				// name.
				_members.StaticMethods.InvokeVoidMethod ("libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;)V", __args);
			} finally {
				// Both wrappers stay reachable until the call returns. Each KeepAlive is
				// independent, and either argument may be null.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for onHomeTimeDSTSettingResults. _JniMarshal_PPZ_V takes a JNI boolean
		/// after the environment and this pointers.
		/// </summary>
		static Delegate cb_onHomeTimeDSTSettingResults_Z;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on OnHomeTimeDSTSettingResults.
		/// </summary>
		static Delegate GetOnHomeTimeDSTSettingResults_ZHandler ()
		{
			if (cb_onHomeTimeDSTSettingResults_Z == null)
				cb_onHomeTimeDSTSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnHomeTimeDSTSettingResults_Z);
			return cb_onHomeTimeDSTSettingResults_Z;
		}

		/// <summary>
		/// A primitive boolean arrives already marshaled as a C# bool, so only the this reference
		/// needs wrapping.
		/// </summary>
		static void n_OnHomeTimeDSTSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the flag to a managed override if one exists.
			__this.OnHomeTimeDSTSettingResults (p0);
		}
#pragma warning restore 0169

		[Register ("onHomeTimeDSTSettingResults", "(Z)V", "GetOnHomeTimeDSTSettingResults_ZHandler")]
		public virtual unsafe void OnHomeTimeDSTSettingResults (bool p0)
		{
			// No try/finally here. A bool argument carries no handle, so there is no wrapper to
			// keep alive and no local reference to release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java's onHomeTimeDSTSettingResults on this object with the flag.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onHomeTimeDSTSettingResults.(Z)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for onHomeTimeInfoResults, which takes one WTInfoData reference.
		/// </summary>
		static Delegate cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
#pragma warning disable 0169
		static Delegate GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
		{
			if (cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
				cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_);
			return cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		}

		/// <summary>
		/// Java's entry into a managed override of OnHomeTimeInfoResults.
		/// </summary>
		static void n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// WTInfoData is a class wrapper and not an interface, so GetObject wraps it directly.
			// DoNotTransfer leaves the reference owned by the incoming JNI frame.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnHomeTimeInfoResults (p0);
		}
#pragma warning restore 0169

		[Register ("onHomeTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
		public virtual unsafe void OnHomeTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Unlike the interface-typed parameters, p0 exposes Handle without a cast. Null
				// still maps to a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onHomeTimeInfoResults.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", this, __args);
			} finally {
				// Keeps the WTInfoData wrapper alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onReminderSettingListResults, whose single argument is a
		/// java.util.List.
		/// </summary>
		static Delegate cb_onReminderSettingListResults_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnReminderSettingListResults_Ljava_util_List_Handler ()
		{
			if (cb_onReminderSettingListResults_Ljava_util_List_ == null)
				cb_onReminderSettingListResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReminderSettingListResults_Ljava_util_List_);
			return cb_onReminderSettingListResults_Ljava_util_List_;
		}

		static void n_OnReminderSettingListResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<RMData>.FromJniHandle wraps the Java list so the override sees it as
			// IList<RMData>. DoNotTransfer leaves the reference with the caller.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReminderSettingListResults (p0);
		}
#pragma warning restore 0169

		[Register ("onReminderSettingListResults", "(Ljava/util/List;)V", "GetOnReminderSettingListResults_Ljava_util_List_Handler")]
		public virtual unsafe void OnReminderSettingListResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0)
		{
			// ToLocalJniHandle produces a JNI local reference for p0 that this method owns. It is
			// created before the try, so the finally always has this handle to delete.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReminderSettingListResults.(Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes that local reference even when the Java call throws. Otherwise it would
				// occupy a slot in the size-limited JNI local reference table until control
				// returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list reachable for the duration of the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onReminderSettingResults, using the same bool marshal shape as the
		/// other result callbacks.
		/// </summary>
		static Delegate cb_onReminderSettingResults_Z;
#pragma warning disable 0169
		static Delegate GetOnReminderSettingResults_ZHandler ()
		{
			if (cb_onReminderSettingResults_Z == null)
				cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
			return cb_onReminderSettingResults_Z;
		}

		static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean is forwarded unchanged to the virtual method.
			__this.OnReminderSettingResults (p0);
		}
#pragma warning restore 0169

		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler")]
		public virtual unsafe void OnReminderSettingResults (bool p0)
		{
			// A single primitive slot, with no references to manage.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java's onReminderSettingResults on this object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onReminderSettingResults.(Z)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for onWatchStatusResults. _JniMarshal_PPIL_V means an int and then a
		/// reference argument, matching the (ILjava/lang/String;)V signature.
		/// </summary>
		static Delegate cb_onWatchStatusResults_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnWatchStatusResults_ILjava_lang_String_Handler ()
		{
			if (cb_onWatchStatusResults_ILjava_lang_String_ == null)
				cb_onWatchStatusResults_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnWatchStatusResults_ILjava_lang_String_);
			return cb_onWatchStatusResults_ILjava_lang_String_;
		}

		/// <summary>
		/// The int arrives as a primitive, and the string arrives as a raw JNI reference.
		/// </summary>
		static void n_OnWatchStatusResults_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString turns the Java string into an ordinary managed string.
			// DoNotTransfer leaves the JNI reference with Java.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnWatchStatusResults (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onWatchStatusResults", "(ILjava/lang/String;)V", "GetOnWatchStatusResults_ILjava_lang_String_Handler")]
		public virtual unsafe void OnWatchStatusResults (int p0, string p1)
		{
			// NewString creates a Java string as a local reference owned by this method. It is
			// made before the try so the finally can release it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes in slot 0 and the string in slot 1, following the Java parameter
				// order.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchStatusResults.(ILjava/lang/String;)V", this, __args);
			} finally {
				// Releases the Java string. No KeepAlive is needed for p1, because a C# string is
				// not a Java peer and native_p1 is a separate Java object.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for onWorldTimeCityListResults, which also takes a java.util.List.
		/// </summary>
		static Delegate cb_onWorldTimeCityListResults_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnWorldTimeCityListResults_Ljava_util_List_Handler ()
		{
			if (cb_onWorldTimeCityListResults_Ljava_util_List_ == null)
				cb_onWorldTimeCityListResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWorldTimeCityListResults_Ljava_util_List_);
			return cb_onWorldTimeCityListResults_Ljava_util_List_;
		}

		static void n_OnWorldTimeCityListResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming list as IList<CityData> without taking ownership of the
			// reference.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWorldTimeCityListResults (p0);
		}
#pragma warning restore 0169

		[Register ("onWorldTimeCityListResults", "(Ljava/util/List;)V", "GetOnWorldTimeCityListResults_Ljava_util_List_Handler")]
		public virtual unsafe void OnWorldTimeCityListResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0)
		{
			// Creates a local reference for the list that this method owns and must release.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeCityListResults.(Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes the local reference on every path, including when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onWorldTimeInfoResults. Its shape matches onHomeTimeInfoResults, but
		/// it binds a separate Java method.
		/// </summary>
		static Delegate cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
#pragma warning disable 0169
		static Delegate GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
		{
			if (cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
				cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_);
			return cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		}

		static void n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the WTInfoData argument without taking ownership.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWorldTimeInfoResults (p0);
		}
#pragma warning restore 0169

		[Register ("onWorldTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
		public virtual unsafe void OnWorldTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a Java null. Otherwise its own handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeInfoResults.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onWorldTimeSettingResults, taking one boolean.
		/// </summary>
		static Delegate cb_onWorldTimeSettingResults_Z;
#pragma warning disable 0169
		static Delegate GetOnWorldTimeSettingResults_ZHandler ()
		{
			if (cb_onWorldTimeSettingResults_Z == null)
				cb_onWorldTimeSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWorldTimeSettingResults_Z);
			return cb_onWorldTimeSettingResults_Z;
		}

		static void n_OnWorldTimeSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag to the virtual method, so a managed override sees it.
			__this.OnWorldTimeSettingResults (p0);
		}
#pragma warning restore 0169

		[Register ("onWorldTimeSettingResults", "(Z)V", "GetOnWorldTimeSettingResults_ZHandler")]
		public virtual unsafe void OnWorldTimeSettingResults (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java's onWorldTimeSettingResults with the flag. Like the other bool callbacks,
			// it has no handles to clean up.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeSettingResults.(Z)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for removeWatchStatusListener, the counterpart of the add callback above.
		/// </summary>
		static Delegate cb_removeWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_;
#pragma warning disable 0169
		static Delegate GetRemoveWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_Handler ()
		{
			if (cb_removeWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ == null)
				cb_removeWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_);
			return cb_removeWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_;
		}

		static void n_RemoveWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped without taking ownership, and a Java null arrives as null.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveWatchStatusListener (p0);
		}
#pragma warning restore 0169

		[Register ("removeWatchStatusListener", "(Lcom/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener;)V", "GetRemoveWatchStatusListener_Lcom_dordario_obvalix2_ext_qxgv1_util_GVWWatchStatusListener_Handler")]
		public virtual unsafe void RemoveWatchStatusListener (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same cast as in AddWatchStatusListener: the listener must derive from
				// Java.Lang.Object, or this throws InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The WatchStatus event's remove accessor also ends up here once its last handler
				// is gone.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeWatchStatusListener.(Lcom/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setGVWHomeTimeSettingOutput. The setters that follow repeat this
		/// shape, each taking one interface-typed Java object.
		/// </summary>
		static Delegate cb_setGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_;
#pragma warning disable 0169
		static Delegate GetSetGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_Handler ()
		{
			if (cb_setGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_ == null)
				cb_setGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_);
			return cb_setGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_;
		}

		static void n_SetGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The output object is wrapped from a reference Java still owns.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWHomeTimeSettingOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setGVWHomeTimeSettingOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput;)V", "GetSetGVWHomeTimeSettingOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWHomeTimeSettingOutput_Handler")]
		public virtual unsafe void SetGVWHomeTimeSettingOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The output must be a Java.Lang.Object-derived implementation for this cast to
				// succeed. Null clears it as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGVWHomeTimeSettingOutput.(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setGVWWatchStatusOutput.
		/// </summary>
		static Delegate cb_setGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_;
#pragma warning disable 0169
		static Delegate GetSetGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_Handler ()
		{
			if (cb_setGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_ == null)
				cb_setGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_);
			return cb_setGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_;
		}

		static void n_SetGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the watch status output from the incoming JNI reference without taking
			// ownership.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Xamarin.IGVWWatchStatusOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Xamarin.IGVWWatchStatusOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWWatchStatusOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setGVWWatchStatusOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/xamarin/GVWWatchStatusOutput;)V", "GetSetGVWWatchStatusOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_xamarin_GVWWatchStatusOutput_Handler")]
		public virtual unsafe void SetGVWWatchStatusOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Xamarin.IGVWWatchStatusOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the output handle to Java's setGVWWatchStatusOutput on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGVWWatchStatusOutput.(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/xamarin/GVWWatchStatusOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setGVWWorldTimeInfoSourceOutput.
		/// </summary>
		static Delegate cb_setGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_;
#pragma warning disable 0169
		static Delegate GetSetGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_Handler ()
		{
			if (cb_setGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_ == null)
				cb_setGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_);
			return cb_setGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_;
		}

		static void n_SetGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWWorldTimeInfoSourceOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setGVWWorldTimeInfoSourceOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeInfoSourceOutput;)V", "GetSetGVWWorldTimeInfoSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeInfoSourceOutput_Handler")]
		public virtual unsafe void SetGVWWorldTimeInfoSourceOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the source output handle, or a Java null, to Java's setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGVWWorldTimeInfoSourceOutput.(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeInfoSourceOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setGVWWorldTimeTransferOutput.
		/// </summary>
		static Delegate cb_setGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_;
#pragma warning disable 0169
		static Delegate GetSetGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_Handler ()
		{
			if (cb_setGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_ == null)
				cb_setGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_);
			return cb_setGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_;
		}

		static void n_SetGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWWorldTimeTransferOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setGVWWorldTimeTransferOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput;)V", "GetSetGVWWorldTimeTransferOutput_Lcom_dordario_obvalix2_ext_qxgv1_presentation_presenter_worldtime_GVWWorldTimeTransferOutput_Handler")]
		public virtual unsafe void SetGVWWorldTimeTransferOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the transfer output handle to Java's setter on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGVWWorldTimeTransferOutput.(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setReminderDataSourceOutput.
		/// </summary>
		static Delegate cb_setReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_;
#pragma warning disable 0169
		static Delegate GetSetReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_Handler ()
		{
			if (cb_setReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_ == null)
				cb_setReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_);
			return cb_setReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_;
		}

		static void n_SetReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReminderDataSourceOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setReminderDataSourceOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/detail/GVWReminderDataSourceOutput;)V", "GetSetReminderDataSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_detail_GVWReminderDataSourceOutput_Handler")]
		public virtual unsafe void SetReminderDataSourceOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the reminder data source output to Java. The cast above carries the same
				// Java.Lang.Object requirement.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReminderDataSourceOutput.(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/detail/GVWReminderDataSourceOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setReminderListSourceOutput.
		/// </summary>
		static Delegate cb_setReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_;
#pragma warning disable 0169
		static Delegate GetSetReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_Handler ()
		{
			if (cb_setReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_ == null)
				cb_setReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_);
			return cb_setReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_;
		}

		static void n_SetReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReminderListSourceOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setReminderListSourceOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/list/GVWReminderListSourceOutput;)V", "GetSetReminderListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_reminder_list_GVWReminderListSourceOutput_Handler")]
		public virtual unsafe void SetReminderListSourceOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the reminder list source output handle to Java's setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReminderListSourceOutput.(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/list/GVWReminderListSourceOutput;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setWorldTimeCityListSourceOutput, the last of the output setters.
		/// </summary>
		static Delegate cb_setWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_;
#pragma warning disable 0169
		static Delegate GetSetWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_Handler ()
		{
			if (cb_setWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_ == null)
				cb_setWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_);
			return cb_setWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_;
		}

		static void n_SetWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWorldTimeCityListSourceOutput (p0);
		}
#pragma warning restore 0169

		[Register ("setWorldTimeCityListSourceOutput", "(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeCityListSourceOutput;)V", "GetSetWorldTimeCityListSourceOutput_Lcom_dordario_obvalix2_ext_qxgv1_data_datasource_worldtime_GVWWorldTimeCityListSourceOutput_Handler")]
		public virtual unsafe void SetWorldTimeCityListSourceOutput (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the city list source output to Java on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWorldTimeCityListSourceOutput.(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeCityListSourceOutput;)V", this, __args);
			} finally {
				// Keeps the output wrapper alive until Java has taken the handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Exposes the watch status listener as a C# event. All handlers share one implementor
		/// object, which is registered with Java once and unregistered when the last handler
		/// leaves.
		/// </summary>
		public event global::System.EventHandler<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWWatchStatusEventArgs> WatchStatus {
			add {
				// AddEventHandler reuses the implementor held in
				// weak_implementor_AddWatchStatusListener while it is still alive. Otherwise it
				// creates one with __CreateIGVWWatchStatusListenerImplementor, registers it
				// through AddWatchStatusListener and stores it. In both cases it then appends
				// value to that implementor's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerImplementor>(
						ref weak_implementor_AddWatchStatusListener,
						__CreateIGVWWatchStatusListenerImplementor,
						AddWatchStatusListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// RemoveEventHandler first detaches value. If __IsEmpty then reports no handlers
				// left, it unregisters the implementor through RemoveWatchStatusListener and
				// clears the weak reference, so a later add registers a fresh listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerImplementor>(
						ref weak_implementor_AddWatchStatusListener,
						global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerImplementor.__IsEmpty,
						__v => RemoveWatchStatusListener (__v),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler. The implementor is constructed with this instance.
		/// </summary>
		private global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerImplementor __CreateIGVWWatchStatusListenerImplementor ()
		{
			return new global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerImplementor (this);
		}

		/// <summary>
		/// Static peer member table built from the JNI class name and this managed type. Every
		/// property and method in the class looks up its Java method IDs through it, using the
		/// name-and-signature strings as keys. It is a static readonly initializer, so it runs
		/// before any static member that reads it, even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/util/Qxgv1Application", typeof (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.Qxgv1Application));

		/// <summary>
		/// Holds the shared implementor only weakly. While it is alive, further WatchStatus
		/// additions reuse it instead of registering another Java listener. Direct calls to
		/// AddWatchStatusListener do not use this field and register listeners of their own.
		/// </summary>
		WeakReference weak_implementor_AddWatchStatusListener;
	}
}
