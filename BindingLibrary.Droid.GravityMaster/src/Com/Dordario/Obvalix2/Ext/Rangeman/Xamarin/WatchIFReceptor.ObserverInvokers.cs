/*
 * Lets managed code and Java objects call each other across JNI for the observer interfaces nested
 * in WatchIFReceptor. Each invoker wraps a Java handle and forwards every interface member to the
 * Java method of the same name. It looks up a JNI method ID on the object's runtime class once,
 * then calls CallVoidMethod or CallObjectMethod. In the other direction, the static n_ methods
 * receive calls from Java, find the managed object for the handle with GetObject and call its
 * implementation. The Get...Handler methods build and cache the delegates that wrap these n_
 * methods. Method IDs are cached per instance and delegates per class, and Dispose releases the
 * class reference taken in the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/interface[@name='EXTRangemanGeocodingObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTRangemanGeocodingObserverInvoker : global::Java.Lang.Object, IEXTRangemanGeocodingObserver {

			/// <summary>
			/// Builds the delegate for n_OnGeocodingSuccess_I on the first request and returns the
			/// cached instance after that, so all later requests share one delegate.
			/// </summary>
			static Delegate GetOnGeocodingSuccess_IHandler ()
			{
				// The static field starts null; JNINativeWrapper.CreateDelegate wraps
				// n_OnGeocodingSuccess_I so it can be invoked for calls arriving from Java.
				if (cb_onGeocodingSuccess_I == null)
					cb_onGeocodingSuccess_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnGeocodingSuccess_I);
				return cb_onGeocodingSuccess_I;
			}

			/// <summary>
			/// Entry point for calls from Java: jnienv is the JNI environment, native__this the
			/// Java object, and p0 the int argument, passed on unchanged.
			/// </summary>
			static void n_OnGeocodingSuccess_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// DoNotTransfer because the reference belongs to the calling Java frame; GetObject
				// resolves the managed object bound to that handle, and the call goes to its
				// OnGeocodingSuccess.
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanGeocodingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnGeocodingSuccess (p0);
			}

			/// <summary>
			/// Managed-to-Java direction: forwards the call to onGeocodingSuccess(int) on the
			/// wrapped Java object.
			/// </summary>
			public unsafe void OnGeocodingSuccess (int p0)
			{
				// The ID is looked up on class_ref only on the first call and then reused; "(I)V"
				// is the JNI descriptor for one int parameter and a void return, and it must match
				// the Java method or the lookup fails.
				if (id_onGeocodingSuccess_I == IntPtr.Zero)
					id_onGeocodingSuccess_I = JNIEnv.GetMethodID (class_ref, "onGeocodingSuccess", "(I)V");
				// One JValue per argument, allocated on the stack, which is why the method is
				// unsafe; the buffer exists only for the duration of this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For example, OnGeocodingSuccess(5) stores 5 in __args[0], and the Java object
				// receives onGeocodingSuccess(5) through its handle.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onGeocodingSuccess_I, __args);
			}
			
			/// <summary>
			/// Peer metadata keyed by the JNI name of the nested interface, with $ between the
			/// outer class and the interface; it ties that Java type to this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver", typeof (IEXTRangemanGeocodingObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/interface[@name='EXTRangemanLogDataObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver", DoNotGenerateAcw=true)]
		internal class IEXTRangemanLogDataObserverInvoker : global::Java.Lang.Object, IEXTRangemanLogDataObserver {

			/// <summary>
			/// Handle of the interface's Java class, taken from _members; Validate tests incoming
			/// instances against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			/// <summary>
			/// Global reference to the wrapped object's own runtime class, not to the interface; it
			/// is set in the constructor, freed in Dispose, and GetMethodID looks methods up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so callers get the result typed as the interface; the
			/// transfer value decides who owns the handle.
			/// </summary>
			public static new IEXTRangemanLogDataObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTRangemanLogDataObserver> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, so a handle whose object does not implement
			/// the interface is rejected before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// On a mismatch, the message names the object's actual Java class and the expected
				// interface; a matching handle is returned unchanged.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanLogDataObserver"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference first, then lets the base class release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset that follows make a second Dispose skip
				// DeleteGlobalRef, so the same reference is never deleted twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// transfer tells the base class whether it now owns the handle; Validate has already
			/// checked the type before the body runs.
			/// </summary>
			public IEXTRangemanLogDataObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so it stays valid for the life of this wrapper,
				// since later GetMethodID calls may happen in other frames.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists; deleting it
				// keeps the local-reference table from filling up.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Gives the base class the runtime class held in class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Reports the managed type recorded in _members for this invoker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for the getLogData callback; it is static, so one instance serves
			/// every invoker, and it stays null until the handler method below first runs.
			/// </summary>
			static Delegate cb_getLogData_Ljava_util_List_;
			#pragma warning restore 0169

			/// <summary>
			/// Same lazy pattern as the geocoding handler: create the delegate once, then return
			/// the cached one.
			/// </summary>
			static Delegate GetGetLogData_Ljava_util_List_Handler ()
			{
				if (cb_getLogData_Ljava_util_List_ == null)
					cb_getLogData_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetLogData_Ljava_util_List_);
				return cb_getLogData_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for getLogData(List); native_p0 is the Java list reference
			/// supplied by the caller.
			/// </summary>
			static void n_GetLogData_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JavaList wraps the Java list as an IList of Java.Util.Date without taking
				// ownership (DoNotTransfer), so the caller's reference is left for Java to
				// release.
				global::System.Collections.Generic.IList<global::Java.Util.Date> p0 = global::Android.Runtime.JavaList<global::Java.Util.Date>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GetLogData (p0);
			}

			/// <summary>
			/// Per-instance cache of the getLogData method ID; IntPtr.Zero means it has not been
			/// looked up yet.
			/// </summary>
			IntPtr id_getLogData_Ljava_util_List_;
			/// <summary>
			/// Passes p0 to getLogData on the Java object; the descriptor "(Ljava/util/List;)V"
			/// means one java.util.List argument and a void return.
			/// </summary>
			public unsafe void GetLogData (global::System.Collections.Generic.IList<global::Java.Util.Date> p0)
			{
				if (id_getLogData_Ljava_util_List_ == IntPtr.Zero)
					id_getLogData_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "getLogData", "(Ljava/util/List;)V");
				// Converts the managed list into a JNI local reference, which this method owns and
				// must free.
				IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Util.Date>.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getLogData_Ljava_util_List_, __args);
				// Deleted only after CallVoidMethod returns, because Java reads the list during
				// the call; without this, each call would leave one local reference behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			
			/// <summary>
			/// Binds the JNI name of the log-data interface to this invoker; java_class_ref and
			/// ThresholdType both read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver", typeof (IEXTRangemanLogDataObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/interface[@name='EXTRangemanLogGroupHeaderDataObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogGroupHeaderDataObserver", DoNotGenerateAcw=true)]
		internal class IEXTRangemanLogGroupHeaderDataObserverInvoker : global::Java.Lang.Object, IEXTRangemanLogGroupHeaderDataObserver {

			/// <summary>
			/// Interface class handle used by Validate, as in the log-data invoker.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			IntPtr class_ref;

			public static new IEXTRangemanLogGroupHeaderDataObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTRangemanLogGroupHeaderDataObserver> (handle, transfer);
			}

			/// <summary>
			/// Same check as the log-data invoker, with the group-header interface name in the
			/// error message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanLogGroupHeaderDataObserver"));
				return handle;
			}

			/// <summary>
			/// Frees class_ref and zeroes it, so a repeated Dispose does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Resolves the runtime class through a short-lived local reference, keeps a global
			/// copy in class_ref and drops the local one.
			/// </summary>
			public IEXTRangemanLogGroupHeaderDataObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			#pragma warning disable 0169
			/// <summary>
			/// Delegate for the no-argument getLogGroupHeaderData callback, cached on the first
			/// request.
			/// </summary>
			static Delegate cb_getLogGroupHeaderData;
			#pragma warning restore 0169

			/// <summary>
			/// The delegate takes only the environment and the object, matching
			/// n_GetLogGroupHeaderData, which has no parameters.
			/// </summary>
			static Delegate GetGetLogGroupHeaderDataHandler ()
			{
				if (cb_getLogGroupHeaderData == null)
					cb_getLogGroupHeaderData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetLogGroupHeaderData);
				return cb_getLogGroupHeaderData;
			}

			/// <summary>
			/// Called from Java; resolves the managed implementation and invokes
			/// GetLogGroupHeaderData with nothing to convert.
			/// </summary>
			static void n_GetLogGroupHeaderData (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogGroupHeaderDataObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogGroupHeaderDataObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.GetLogGroupHeaderData ();
			}

			IntPtr id_getLogGroupHeaderData;
			/// <summary>
			/// With no arguments there is no JValue buffer, so this method needs no unsafe context;
			/// its descriptor is "()V".
			/// </summary>
			public void GetLogGroupHeaderData ()
			{
				if (id_getLogGroupHeaderData == IntPtr.Zero)
					id_getLogGroupHeaderData = JNIEnv.GetMethodID (class_ref, "getLogGroupHeaderData", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getLogGroupHeaderData);
			}
			
			/// <summary>
			/// Peer metadata for the group-header interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogGroupHeaderDataObserver", typeof (IEXTRangemanLogGroupHeaderDataObserverInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/interface[@name='EXTRangemanObserverGroup']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanObserverGroup", DoNotGenerateAcw=true)]
		internal class IEXTRangemanObserverGroupInvoker : global::Java.Lang.Object, IEXTRangemanObserverGroup {

			/// <summary>
			/// Class handle of the observer-group interface, checked in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			IntPtr class_ref;

			/// <summary>
			/// Typed GetObject for the group interface.
			/// </summary>
			public static new IEXTRangemanObserverGroup GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTRangemanObserverGroup> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException for handles that do not implement the group interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanObserverGroup"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Same setup as the other invokers: validate the handle, then hold a global reference
			/// to the runtime class for the property getters below.
			/// </summary>
			public IEXTRangemanObserverGroupInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			#pragma warning disable 0169
			/// <summary>
			/// Delegate for the getKeepConnectionObserver callback; unlike the void callbacks
			/// above, its target returns an object reference.
			/// </summary>
			static Delegate cb_getKeepConnectionObserver;
			#pragma warning restore 0169

			/// <summary>
			/// Created once and cached; later requests return the same delegate.
			/// </summary>
			static Delegate GetGetKeepConnectionObserverHandler ()
			{
				if (cb_getKeepConnectionObserver == null)
					cb_getKeepConnectionObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeepConnectionObserver);
				return cb_getKeepConnectionObserver;
			}

			/// <summary>
			/// Java asks the managed group for its keep-connection observer; the IntPtr result goes
			/// back to Java as the return value.
			/// </summary>
			static IntPtr n_GetKeepConnectionObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed observer into a local JNI reference, which
				// becomes the return value Java receives.
				return JNIEnv.ToLocalJniHandle (__this.KeepConnectionObserver);
			}

			IntPtr id_getKeepConnectionObserver;
			/// <summary>
			/// Reads the observer from the wrapped Java object; every get makes a JNI call, and
			/// only the method ID is cached.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchIFObserver KeepConnectionObserver {
				get {
					if (id_getKeepConnectionObserver == IntPtr.Zero)
						id_getKeepConnectionObserver = JNIEnv.GetMethodID (class_ref, "getKeepConnectionObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchIFObserver;");
					// CallObjectMethod returns a local reference; TransferLocalRef hands it to
					// GetObject to own and free, so none is left behind. The descriptor "()L...;"
					// means no arguments and a return of the nested observer type.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchIFObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKeepConnectionObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getLogDataObserver;
			#pragma warning restore 0169

			static Delegate GetGetLogDataObserverHandler ()
			{
				if (cb_getLogDataObserver == null)
					cb_getLogDataObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogDataObserver);
				return cb_getLogDataObserver;
			}

			static IntPtr n_GetLogDataObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LogDataObserver);
			}

			IntPtr id_getLogDataObserver;
			/// <summary>
			/// Same steps as KeepConnectionObserver, with the result typed as the log-data observer
			/// interface.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver LogDataObserver {
				get {
					if (id_getLogDataObserver == IntPtr.Zero)
						id_getLogDataObserver = JNIEnv.GetMethodID (class_ref, "getLogDataObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver;");
					// The descriptor's return type must name the log-data interface with $ between
					// the outer class and the nested interface, exactly as Java declares it.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLogDataObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getRouteDataObserver;
			#pragma warning restore 0169

			static Delegate GetGetRouteDataObserverHandler ()
			{
				if (cb_getRouteDataObserver == null)
					cb_getRouteDataObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRouteDataObserver);
				return cb_getRouteDataObserver;
			}

			static IntPtr n_GetRouteDataObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.RouteDataObserver);
			}

			IntPtr id_getRouteDataObserver;
			/// <summary>
			/// Route-data observer, fetched through getRouteDataObserver on every read.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver RouteDataObserver {
				get {
					if (id_getRouteDataObserver == IntPtr.Zero)
						id_getRouteDataObserver = JNIEnv.GetMethodID (class_ref, "getRouteDataObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRouteDataObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getSettingObserver;
			#pragma warning restore 0169

			static Delegate GetGetSettingObserverHandler ()
			{
				if (cb_getSettingObserver == null)
					cb_getSettingObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSettingObserver);
				return cb_getSettingObserver;
			}

			static IntPtr n_GetSettingObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SettingObserver);
			}

			IntPtr id_getSettingObserver;
			/// <summary>
			/// Setting observer, fetched the same way; ownership of the returned local reference
			/// moves to GetObject.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanSettingObserver SettingObserver {
				get {
					if (id_getSettingObserver == IntPtr.Zero)
						id_getSettingObserver = JNIEnv.GetMethodID (class_ref, "getSettingObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanSettingObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanSettingObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSettingObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getTideAppDateObserver;
			#pragma warning restore 0169

			static Delegate GetGetTideAppDateObserverHandler ()
			{
				if (cb_getTideAppDateObserver == null)
					cb_getTideAppDateObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTideAppDateObserver);
				return cb_getTideAppDateObserver;
			}

			static IntPtr n_GetTideAppDateObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TideAppDateObserver);
			}

			IntPtr id_getTideAppDateObserver;
			/// <summary>
			/// Tide-app-date observer accessor; the method ID is cached per instance after the
			/// first read.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideAppDateObserver TideAppDateObserver {
				get {
					if (id_getTideAppDateObserver == IntPtr.Zero)
						id_getTideAppDateObserver = JNIEnv.GetMethodID (class_ref, "getTideAppDateObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideAppDateObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideAppDateObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTideAppDateObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getTideObserver;
			#pragma warning restore 0169

			static Delegate GetGetTideObserverHandler ()
			{
				if (cb_getTideObserver == null)
					cb_getTideObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTideObserver);
				return cb_getTideObserver;
			}

			static IntPtr n_GetTideObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TideObserver);
			}

			IntPtr id_getTideObserver;
			/// <summary>
			/// Tide observer accessor, using the same lookup-and-wrap steps.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideObserver TideObserver {
				get {
					if (id_getTideObserver == IntPtr.Zero)
						id_getTideObserver = JNIEnv.GetMethodID (class_ref, "getTideObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTideObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getWatchConnectionObserver;
			#pragma warning restore 0169

			static Delegate GetGetWatchConnectionObserverHandler ()
			{
				if (cb_getWatchConnectionObserver == null)
					cb_getWatchConnectionObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWatchConnectionObserver);
				return cb_getWatchConnectionObserver;
			}

			static IntPtr n_GetWatchConnectionObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WatchConnectionObserver);
			}

			IntPtr id_getWatchConnectionObserver;
			/// <summary>
			/// Watch-connection observer accessor.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchConnectionObserver WatchConnectionObserver {
				get {
					if (id_getWatchConnectionObserver == IntPtr.Zero)
						id_getWatchConnectionObserver = JNIEnv.GetMethodID (class_ref, "getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchConnectionObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchConnectionObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getWatchConnectionObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			static Delegate cb_getWatchStatusObserver;
			#pragma warning restore 0169

			static Delegate GetGetWatchStatusObserverHandler ()
			{
				if (cb_getWatchStatusObserver == null)
					cb_getWatchStatusObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWatchStatusObserver);
				return cb_getWatchStatusObserver;
			}

			static IntPtr n_GetWatchStatusObserver (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WatchStatusObserver);
			}

			IntPtr id_getWatchStatusObserver;
			/// <summary>
			/// Watch-status observer accessor; like the other seven getters, it passes Java's
			/// returned local reference to GetObject with TransferLocalRef.
			/// </summary>
			public global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchStatusObserver WatchStatusObserver {
				get {
					if (id_getWatchStatusObserver == IntPtr.Zero)
						id_getWatchStatusObserver = JNIEnv.GetMethodID (class_ref, "getWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchStatusObserver;");
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchStatusObserver> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getWatchStatusObserver), JniHandleOwnership.TransferLocalRef);
				}
			}
			
			/// <summary>
			/// Peer metadata for the observer-group interface; java_class_ref and ThresholdType
			/// read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanObserverGroup", typeof (IEXTRangemanObserverGroupInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/interface[@name='EXTRangemanRouteDataObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTRangemanRouteDataObserverInvoker : global::Java.Lang.Object, IEXTRangemanRouteDataObserver {

			/// <summary>
			/// Class handle of the route-data interface, used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			public static new IEXTRangemanRouteDataObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTRangemanRouteDataObserver> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the actual Java class when the handle does not
			/// implement the route-data interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanRouteDataObserver"));
				return handle;
			}

			/// <summary>
			/// Releases class_ref; the field is declared further down, which makes no difference
			/// because C# field order within a class does not affect access from methods.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, zero after Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Same constructor sequence as the other invokers: validate, take the class as a
			/// global reference, drop the local one.
			/// </summary>
			public IEXTRangemanRouteDataObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for cancelRouteData callbacks from Java.
			/// </summary>
			static Delegate cb_cancelRouteData;
			#pragma warning restore 0169

			/// <summary>
			/// Builds the delegate for n_CancelRouteData on the first request only.
			/// </summary>
			static Delegate GetCancelRouteDataHandler ()
			{
				if (cb_cancelRouteData == null)
					cb_cancelRouteData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelRouteData);
				return cb_cancelRouteData;
			}

			/// <summary>
			/// Java-to-managed call with no arguments, forwarded to the managed CancelRouteData.
			/// </summary>
			static void n_CancelRouteData (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CancelRouteData ();
			}

			IntPtr id_cancelRouteData;
			/// <summary>
			/// Calls cancelRouteData() on the Java object, fetching the method ID on first use.
			/// </summary>
			public void CancelRouteData ()
			{
				if (id_cancelRouteData == IntPtr.Zero)
					id_cancelRouteData = JNIEnv.GetMethodID (class_ref, "cancelRouteData", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cancelRouteData);
			}

			#pragma warning disable 0169
			static Delegate cb_clearRouteData;
			#pragma warning restore 0169

			static Delegate GetClearRouteDataHandler ()
			{
				if (cb_clearRouteData == null)
					cb_clearRouteData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearRouteData);
				return cb_clearRouteData;
			}

			static void n_ClearRouteData (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearRouteData ();
			}

			IntPtr id_clearRouteData;
			/// <summary>
			/// Calls clearRouteData() on the Java object, in the same way as CancelRouteData.
			/// </summary>
			public void ClearRouteData ()
			{
				if (id_clearRouteData == IntPtr.Zero)
					id_clearRouteData = JNIEnv.GetMethodID (class_ref, "clearRouteData", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clearRouteData);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for sendRouteData, whose single argument is a RouteData object
			/// reference.
			/// </summary>
			static Delegate cb_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_;
			#pragma warning restore 0169

			/// <summary>
			/// Lazily wraps n_SendRouteData_... in a delegate taking the environment, the object
			/// and one object reference, then returns the cached instance.
			/// </summary>
			static Delegate GetSendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_Handler ()
			{
				if (cb_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_ == null)
					cb_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_);
				return cb_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_;
			}

			/// <summary>
			/// Per-instance slot for the sendRouteData method ID; it holds IntPtr.Zero until
			/// something assigns it.
			/// </summary>
			IntPtr id_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_;
		}
	}
}
