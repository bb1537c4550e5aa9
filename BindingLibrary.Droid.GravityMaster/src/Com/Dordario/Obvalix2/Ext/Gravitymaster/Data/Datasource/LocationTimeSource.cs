/*
 * Exposes a Java location-listener class to C#. Calls made from C# are forwarded through JNI to
 * the matching Java method. When Java calls a method that a managed subclass overrides, the call
 * comes back through a static n_ method, which finds the managed peer and runs the virtual C#
 * method. One static JniPeerMembers instance is shared by every member and resolves the Java class
 * and its methods by name and signature. The four ILocationListener callbacks and
 * RegistLocationTime each use the same three parts: a lazily cached connector delegate, a static
 * trampoline that unmarshals Java arguments, and a virtual method that marshals them back to Java.
 */
using System;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin;
using Java.Interop;
using Android.Locations;
using Android.OS;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource {
	[Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/LocationTimeSource", DoNotGenerateAcw=true)]
	public class LocationTimeSource : Java.Lang.Object, global::Android.Locations.ILocationListener {
		/// <summary>
		/// Links this type to the Java class named in the Register attribute. Every property and
		/// method below looks up its class and method IDs through this instance, so the string must
		/// match that attribute exactly or lookups fail when first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/LocationTimeSource", typeof (LocationTimeSource));

		/// <summary>
		/// Handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime tell an instance of exactly this type from
		/// one of a managed subclass when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected LocationTimeSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe LocationTimeSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass instantiated from the Java side already has its handle by the
			// time this body runs. Skipping here prevents a second, orphan Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// StartCreateInstance allocates the Java object for GetType(), which may be a
			// subclass. SetHandle takes ownership of the returned local reference, and
			// FinishCreateInstance runs the ()V constructor on it. These steps depend on running
			// in this order.
			var __ptr = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Created on first request and then reused. Keeping it in a static field stops the
		/// delegate from being collected while Java can still call through it.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;

		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnLocationChanged_Landroid_location_Location_));
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// Wraps the raw handles without taking ownership, since those references belong to the JNI
		/// call, then calls the virtual method so an override runs. A null location from Java
		/// arrives here as a null p0.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocationTimeSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}

		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public unsafe virtual void OnLocationChanged (global::Android.Locations.Location p0)
		{
			// A null location is sent as a zero handle. When this is a managed subclass, the
			// invoke dispatches non-virtually to the Java implementation, so an override calling
			// base does not loop back into itself. KeepAlive holds p0 until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLocationChanged.(Landroid/location/Location;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		static Delegate cb_onProviderDisabled_Ljava_lang_String_;

		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnProviderDisabled_Ljava_lang_String_));
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocationTimeSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. The Java reference stays with the
			// caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}
		
		[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public unsafe virtual void OnProviderDisabled (string p0)
		{
			// The local reference created for the string is deleted in finally, so it is released
			// even when the Java method throws and does not accumulate across repeated calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderDisabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onProviderEnabled_Ljava_lang_String_;

		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnProviderEnabled_Ljava_lang_String_));
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocationTimeSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}

		[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public unsafe virtual void OnProviderEnabled (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderEnabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;

		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIL_V (n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_));
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// The status int is cast straight to Availability without a range check, so any value Java
		/// sends passes through, even one with no named member.
		/// </summary>
		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<LocationTimeSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = (global::Android.Locations.Availability) native_p1;
			var p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}

		[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public unsafe virtual void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The order is fixed by the signature: String, int, Bundle. Only the string owns a
				// local reference that must be deleted; the Bundle handle belongs to p2, which is
				// kept alive until the call finishes.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((int) p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStatusChanged.(Ljava/lang/String;ILandroid/os/Bundle;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p2);
			}
		}

		static Delegate cb_registLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_;

		static Delegate GetRegistLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_Handler ()
		{
			if (cb_registLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ == null)
				cb_registLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RegistLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_));
			return cb_registLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_;
		}

		static void n_RegistLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocationTimeSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegistLocationTime (p0);
		}

		/// <summary>
		/// Marshals its argument the same way as OnLocationChanged. The '$' in the JNI signature
		/// names the nested Java class and must match the Java side exactly, or the method lookup
		/// fails at call time.
		/// </summary>
		[Register ("registLocationTime", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)V", "GetRegistLocationTime_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_Handler")]
		public unsafe virtual void RegistLocationTime (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registLocationTime.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
