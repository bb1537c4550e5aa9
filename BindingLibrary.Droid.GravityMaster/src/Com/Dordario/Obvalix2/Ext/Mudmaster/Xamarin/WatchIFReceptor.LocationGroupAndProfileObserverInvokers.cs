/*
 * Lets managed code call Java objects that implement several observer interfaces nested in
 * WatchIFReceptor, and lets Java call managed implementations of the same interfaces. In the
 * invokers that define a constructor, it checks the handle against the interface's Java class and
 * keeps a global reference to the object's runtime class. Each outgoing call then looks up its JNI
 * method ID once and marshals its arguments. In the other direction, static n_ callbacks find the
 * managed object for the Java receiver, convert the arguments and call the interface member. The
 * group invoker's getters wrap the Java objects it returns as the matching observer interfaces.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	public partial class WatchIFReceptor : global::Java.Lang.Object {

		internal partial class IEXTMudMasterClearLocationPointObserverInvoker : global::Java.Lang.Object, IEXTMudMasterClearLocationPointObserver {

			/// <summary>
			/// Finds the managed peer already registered for handle or creates one; transfer
			/// decides whether the caller's JNI reference is taken over or left to the caller.
			/// </summary>
			public static IEXTMudMasterClearLocationPointObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterClearLocationPointObserver> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument list, so a handle whose Java object is not
			/// an instance of the observer class is rejected before any peer exists; the exception
			/// message names the handle's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterClearLocationPointObserver"));
				return handle;
			}

			/// <summary>
			/// The global class reference from the constructor is released here; zeroing the field
			/// afterwards means a repeated Dispose skips the delete rather than freeing the same
			/// global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle, so an object of the
			/// wrong Java class never becomes owned by this wrapper.
			/// </summary>
			public IEXTMudMasterClearLocationPointObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields the object's runtime class, which may be a subclass
				// implementing the interface, and method IDs are later resolved against that
				// class.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Only a global reference stays valid after the current JNI frame returns, and
				// class_ref is reused by later calls; the local reference is deleted at once so it
				// does not stay in the local reference table.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the callback delegate on first request and caches it in a static field, so
			/// every later request returns the same delegate; the cast fixes the native shape: env
			/// pointer, receiver, one reference argument, void result.
			/// </summary>
			static Delegate GetShouldClearLocationPoint_Ljava_lang_String_Handler ()
			{
				if (cb_shouldClearLocationPoint_Ljava_lang_String_ == null)
					cb_shouldClearLocationPoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShouldClearLocationPoint_Ljava_lang_String_);
				return cb_shouldClearLocationPoint_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry for Java calling shouldClearLocationPoint on a managed implementation;
			/// DoNotTransfer is used for the receiver and the string because these references
			/// belong to the Java caller's frame and must not be freed here.
			/// </summary>
			static void n_ShouldClearLocationPoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Looks up the managed object already paired with the Java receiver, so the call
				// reaches the user's implementation and not a new wrapper.
				IEXTMudMasterClearLocationPointObserver __this = global::Java.Lang.Object.GetObject<IEXTMudMasterClearLocationPointObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ShouldClearLocationPoint (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java method on the wrapped object; class_ref must be set, which the
			/// constructor guarantees and Dispose undoes.
			/// </summary>
			public unsafe void ShouldClearLocationPoint (string p0)
			{
				// The method ID is resolved on the first call only; the descriptor
				// (Ljava/lang/String;)V stands for one String parameter and a void return, and it
				// must match the Java declaration or the lookup fails.
				if (id_shouldClearLocationPoint_Ljava_lang_String_ == IntPtr.Zero)
					id_shouldClearLocationPoint_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldClearLocationPoint", "(Ljava/lang/String;)V");
				// NewString creates a local reference that belongs to this method; it is deleted
				// after the call so repeated calls do not build up local references.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The argument array lives only for this call and has one slot per Java parameter,
				// in declaration order.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_shouldClearLocationPoint_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Ties this invoker type to the JNI name of the nested Java interface, where $
			/// separates the outer class from the nested one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterClearLocationPointObserver", typeof (IEXTMudMasterClearLocationPointObserverInvoker));
		}

		/// <summary>
		/// DoNotGenerateAcw=true means no Java wrapper class is generated for this type; it only
		/// wraps Java objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterLocationIndicatorGuideObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterLocationIndicatorGuideObserverInvoker : global::Java.Lang.Object, IEXTMudMasterLocationIndicatorGuideObserver {
			/// <summary>
			/// Handle of the interface's Java class as resolved through _members; Validate tests
			/// incoming instances against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points base Java.Lang.Object member lookups at this invoker's peer members.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the runtime class held in class_ref, rather than the interface
			/// class, for its member lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type registered in _members, so the base class treats this invoker as
			/// the peer type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is set by the constructor
			/// and is IntPtr.Zero after Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IEXTMudMasterLocationIndicatorGuideObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterLocationIndicatorGuideObserver> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterLocationIndicatorGuideObserver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEXTMudMasterLocationIndicatorGuideObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static, so a single delegate is shared by every instance and by every registration
			/// of the callback.
			/// </summary>
			static Delegate cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLZ_V matches the native shape env, receiver, one reference, one
			/// boolean, void result.
			/// </summary>
			static Delegate GetShouldShowLocationIndicatorGuide_Ljava_lang_String_ZHandler ()
			{
				if (cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z == null)
					cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ShouldShowLocationIndicatorGuide_Ljava_lang_String_Z);
				return cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
			}

			/// <summary>
			/// The boolean arrives already converted and is passed as is; only the string reference
			/// needs converting.
			/// </summary>
			static void n_ShouldShowLocationIndicatorGuide_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				IEXTMudMasterLocationIndicatorGuideObserver __this = global::Java.Lang.Object.GetObject<IEXTMudMasterLocationIndicatorGuideObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ShouldShowLocationIndicatorGuide (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static, because the ID is resolved on this
			/// instance's runtime class, which can differ between wrapped objects.
			/// </summary>
			IntPtr id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
			public unsafe void ShouldShowLocationIndicatorGuide (string p0, bool p1)
			{
				if (id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z == IntPtr.Zero)
					id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "shouldShowLocationIndicatorGuide", "(Ljava/lang/String;Z)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Two slots in the order the descriptor gives, string then boolean; any other
				// order or count would hand Java the wrong values.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z, __args);
				// Frees only the string created above; p1 was passed by value and has no reference
				// to release.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterLocationIndicatorGuideObserver", typeof (IEXTMudMasterLocationIndicatorGuideObserverInvoker));
		}

		/// <summary>
		/// Wraps a Java object whose getters each return another observer from this file's set of
		/// interfaces, such as the clear-location and location-indicator observers.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterObserverGroup", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterObserverGroupInvoker : global::Java.Lang.Object, IEXTMudMasterObserverGroup {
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
			/// Same role as in the other invokers: the runtime class used for every getter's
			/// method-ID lookup.
			/// </summary>
			IntPtr class_ref;

			public static IEXTMudMasterObserverGroup GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterObserverGroup> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterObserverGroup"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEXTMudMasterObserverGroupInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the delegate that lets Java call getClearLocationPointObserver on a
			/// managed group.
			/// </summary>
			static Delegate cb_getClearLocationPointObserver;
#pragma warning disable 0169
			static Delegate GetGetClearLocationPointObserverHandler ()
			{
				if (cb_getClearLocationPointObserver == null)
					cb_getClearLocationPointObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClearLocationPointObserver);
				return cb_getClearLocationPointObserver;
			}

			/// <summary>
			/// Java-to-managed getter: reads the managed property and converts the result into a
			/// new local JNI reference that Java receives as the return value.
			/// </summary>
			static IntPtr n_GetClearLocationPointObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearLocationPointObserver);
			}
#pragma warning restore 0169

			IntPtr id_getClearLocationPointObserver;
			/// <summary>
			/// Getter on the Java side; the descriptor's empty parentheses mean no arguments, and
			/// its return type is the nested clear-location observer interface.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterClearLocationPointObserver ClearLocationPointObserver {
				get {
					if (id_getClearLocationPointObserver == IntPtr.Zero)
						id_getClearLocationPointObserver = JNIEnv.GetMethodID (class_ref, "getClearLocationPointObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterClearLocationPointObserver;");
					// CallObjectMethod returns a local reference, and TransferLocalRef lets
					// GetObject take ownership of it, which is why no DeleteLocalRef follows,
					// unlike the string arguments elsewhere.
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterClearLocationPointObserver> (JNIEnv.CallObjectMethod  (Handle, id_getClearLocationPointObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same delegate caching as the clear-location getter, for the location-indicator-guide
			/// observer.
			/// </summary>
			static Delegate cb_getLocationIndicatorGuideObserver;
#pragma warning disable 0169
			static Delegate GetGetLocationIndicatorGuideObserverHandler ()
			{
				if (cb_getLocationIndicatorGuideObserver == null)
					cb_getLocationIndicatorGuideObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocationIndicatorGuideObserver);
				return cb_getLocationIndicatorGuideObserver;
			}

			static IntPtr n_GetLocationIndicatorGuideObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned local reference is handed to Java, so it is not deleted here.
				return JNIEnv.ToLocalJniHandle (__this.LocationIndicatorGuideObserver);
			}
#pragma warning restore 0169

			IntPtr id_getLocationIndicatorGuideObserver;
			/// <summary>
			/// Follows the same lazy-lookup and TransferLocalRef pattern, returning the
			/// location-indicator-guide observer.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterLocationIndicatorGuideObserver LocationIndicatorGuideObserver {
				get {
					if (id_getLocationIndicatorGuideObserver == IntPtr.Zero)
						id_getLocationIndicatorGuideObserver = JNIEnv.GetMethodID (class_ref, "getLocationIndicatorGuideObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterLocationIndicatorGuideObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterLocationIndicatorGuideObserver> (JNIEnv.CallObjectMethod  (Handle, id_getLocationIndicatorGuideObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the profile-setting getter callback.
			/// </summary>
			static Delegate cb_getProfileSettingObserver;
#pragma warning disable 0169
			static Delegate GetGetProfileSettingObserverHandler ()
			{
				if (cb_getProfileSettingObserver == null)
					cb_getProfileSettingObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProfileSettingObserver);
				return cb_getProfileSettingObserver;
			}

			static IntPtr n_GetProfileSettingObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ProfileSettingObserver);
			}
#pragma warning restore 0169

			IntPtr id_getProfileSettingObserver;
			/// <summary>
			/// Returns the Java group's profile-setting observer as its managed interface, looking
			/// up the method ID on first use.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterProfileSettingObserver ProfileSettingObserver {
				get {
					if (id_getProfileSettingObserver == IntPtr.Zero)
						id_getProfileSettingObserver = JNIEnv.GetMethodID (class_ref, "getProfileSettingObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterProfileSettingObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterProfileSettingObserver> (JNIEnv.CallObjectMethod  (Handle, id_getProfileSettingObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the unit-setting getter callback.
			/// </summary>
			static Delegate cb_getUnitSettingObserver;
#pragma warning disable 0169
			static Delegate GetGetUnitSettingObserverHandler ()
			{
				if (cb_getUnitSettingObserver == null)
					cb_getUnitSettingObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnitSettingObserver);
				return cb_getUnitSettingObserver;
			}

			static IntPtr n_GetUnitSettingObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.UnitSettingObserver);
			}
#pragma warning restore 0169

			IntPtr id_getUnitSettingObserver;
			/// <summary>
			/// Returns the unit-setting observer; the descriptor names the nested Java interface,
			/// so the Java return type must match exactly.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterUnitSettingObserver UnitSettingObserver {
				get {
					if (id_getUnitSettingObserver == IntPtr.Zero)
						id_getUnitSettingObserver = JNIEnv.GetMethodID (class_ref, "getUnitSettingObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUnitSettingObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUnitSettingObserver> (JNIEnv.CallObjectMethod  (Handle, id_getUnitSettingObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the update-watch-status getter callback.
			/// </summary>
			static Delegate cb_getUpdateWatchStatusObserver;
#pragma warning disable 0169
			static Delegate GetGetUpdateWatchStatusObserverHandler ()
			{
				if (cb_getUpdateWatchStatusObserver == null)
					cb_getUpdateWatchStatusObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUpdateWatchStatusObserver);
				return cb_getUpdateWatchStatusObserver;
			}

			static IntPtr n_GetUpdateWatchStatusObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.UpdateWatchStatusObserver);
			}
#pragma warning restore 0169

			IntPtr id_getUpdateWatchStatusObserver;
			/// <summary>
			/// Returns the update-watch-status observer through the same cached method-ID lookup.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver UpdateWatchStatusObserver {
				get {
					if (id_getUpdateWatchStatusObserver == IntPtr.Zero)
						id_getUpdateWatchStatusObserver = JNIEnv.GetMethodID (class_ref, "getUpdateWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUpdateWatchStatusObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateWatchStatusObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the watch-connection getter callback.
			/// </summary>
			static Delegate cb_getWatchConnectionObserver;
#pragma warning disable 0169
			static Delegate GetGetWatchConnectionObserverHandler ()
			{
				if (cb_getWatchConnectionObserver == null)
					cb_getWatchConnectionObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWatchConnectionObserver);
				return cb_getWatchConnectionObserver;
			}

			static IntPtr n_GetWatchConnectionObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WatchConnectionObserver);
			}
#pragma warning restore 0169

			IntPtr id_getWatchConnectionObserver;
			/// <summary>
			/// Returns the watch-connection observer, with ownership of the returned local
			/// reference moved to the wrapper.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterWatchConnectionObserver WatchConnectionObserver {
				get {
					if (id_getWatchConnectionObserver == IntPtr.Zero)
						id_getWatchConnectionObserver = JNIEnv.GetMethodID (class_ref, "getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchConnectionObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchConnectionObserver> (JNIEnv.CallObjectMethod  (Handle, id_getWatchConnectionObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the WatchIF observer getter callback.
			/// </summary>
			static Delegate cb_getWatchIFObserver;
#pragma warning disable 0169
			static Delegate GetGetWatchIFObserverHandler ()
			{
				if (cb_getWatchIFObserver == null)
					cb_getWatchIFObserver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWatchIFObserver);
				return cb_getWatchIFObserver;
			}

			static IntPtr n_GetWatchIFObserver (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.IEXTMudMasterObserverGroup __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WatchIFObserver);
			}
#pragma warning restore 0169

			IntPtr id_getWatchIFObserver;
			/// <summary>
			/// Returns the WatchIF observer; as with the other getters, a method ID resolved once
			/// is reused on every later read.
			/// </summary>
			public WatchIFReceptor.IEXTMudMasterWatchIFObserver WatchIFObserver {
				get {
					if (id_getWatchIFObserver == IntPtr.Zero)
						id_getWatchIFObserver = JNIEnv.GetMethodID (class_ref, "getWatchIFObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchIFObserver;");
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchIFObserver> (JNIEnv.CallObjectMethod  (Handle, id_getWatchIFObserver), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Peer members for the group interface; java_class_ref and ThresholdType both read
			/// from this.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterObserverGroup", typeof (IEXTMudMasterObserverGroupInvoker));
		}

		/// <summary>
		/// Wraps a Java profile-setting observer that receives a ProfileSetting object and a
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterProfileSettingObserver", DoNotGenerateAcw=true)]
		internal class IEXTMudMasterProfileSettingObserverInvoker : global::Java.Lang.Object, IEXTMudMasterProfileSettingObserver {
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

			IntPtr class_ref;

			public static IEXTMudMasterProfileSettingObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEXTMudMasterProfileSettingObserver> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterProfileSettingObserver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEXTMudMasterProfileSettingObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetShouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_Handler ()
			{
				if (cb_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_ == null)
					cb_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_);
				return cb_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_;
			}

			/// <summary>
			/// Both references belong to the Java caller, so DoNotTransfer is used; the
			/// ProfileSetting argument becomes its managed peer type through GetObject instead of
			/// being copied field by field.
			/// </summary>
			static void n_ShouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				WatchIFReceptor.IEXTMudMasterProfileSettingObserver __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.IEXTMudMasterProfileSettingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				WatchIFReceptor.ProfileSetting p0 = global::Java.Lang.Object.GetObject<WatchIFReceptor.ProfileSetting> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.ShouldSendProfileSettingToWatch (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_;
			/// <summary>
			/// p0 is passed through its existing handle, so no new reference is made for it; only
			/// the string gets a fresh local reference.
			/// </summary>
			public unsafe void ShouldSendProfileSettingToWatch (WatchIFReceptor.ProfileSetting p0, string p1)
			{
				if (id_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_ == IntPtr.Zero)
					id_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldSendProfileSettingToWatch", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ProfileSetting;Ljava/lang/String;)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				// A null ProfileSetting goes to Java as a null reference instead of reading Handle
				// on null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_shouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_, __args);
				// Deletes only native_p1; p0's handle still belongs to its managed wrapper and
				// must not be freed here.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Peer members for the profile-setting interface, read by java_class_ref,
			/// JniPeerMembers and ThresholdType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterProfileSettingObserver", typeof (IEXTMudMasterProfileSettingObserverInvoker));
		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTMudMasterStepTrackerTopObserverInvoker : global::Java.Lang.Object, IEXTMudMasterStepTrackerTopObserver {
			/// <summary>
			/// Same class lookup through _members as in the other invokers, for the step-tracker
			/// interface.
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
			/// Runtime-class reference used for this invoker's method-ID lookups, as in the other
			/// invokers.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Static delegate cache for the didFindStepTrackerLog callback, shared by every
			/// instance like the other cb_ fields.
			/// </summary>
			static Delegate cb_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J;

			/// <summary>
			/// Per-instance method-ID cache that stays IntPtr.Zero until the first lookup against
			/// class_ref.
			/// </summary>
			IntPtr id_didFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_J;
		}
	}
}
