/*
 * Wraps a Java location-listener class so managed code can construct it, call its five Java
 * methods through JNI, and subclass it. Each Java method has a managed virtual method that
 * forwards the call to Java. It also has a static n_ callback and a cached delegate that carry
 * calls from Java back into a managed override. All JNI lookups go through the shared static
 * _members table, which binds this wrapper to one Java class name. String arguments become fresh
 * local Java strings that are deleted after the call. Object arguments lend their existing handles
 * and are kept alive until the call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/LocationSource", DoNotGenerateAcw=true)]
	public class LocationSource : global::Java.Lang.Object, global::Android.Locations.ILocationListener
	{
		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared member table so the class
		/// is looked up once per type rather than per call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so base-class JNI work resolves
		/// against this Java class and not a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// layer binds, both read from the same table as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected LocationSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/constructor[@name='LocationSource' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.data.datasource.LocationSourceOutput']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/LocationSourceOutput;)V", "")]
		public unsafe LocationSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.ILocationSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and the runtime is
			// building its managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack only for this call; a null output
				// interface is passed as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation is split in two steps: StartCreateInstance uses GetType(), so a managed
				// subclass gets its own Java object. The handle is stored with SetHandle before
				// FinishCreateInstance runs the Java constructor, so anything the constructor
				// calls back into can already find this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/LocationSourceOutput;)V", GetType (), __args);
				// TransferLocalRef lets the wrapper take over the local reference returned by
				// creation instead of borrowing it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/LocationSourceOutput;)V", this, __args);
			} finally {
				// Keeps p0's wrapper, and so its Java object, from being collected while only its
				// raw handle sits in the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate handed to JNI when a managed subclass overrides loadLocation; the
		/// Register attribute on LoadLocation names the getter below.
		/// </summary>
		static Delegate cb_loadLocation;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on first request and returns that same instance
		/// afterwards; the static field keeps it reachable while Java may call it.
		/// </summary>
		static Delegate GetLoadLocationHandler ()
		{
			if (cb_loadLocation == null)
				cb_loadLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadLocation);
			return cb_loadLocation;
		}

		/// <summary>
		/// Entry point when Java calls loadLocation on an object whose managed class overrides it.
		/// It looks up the managed peer for the Java this without taking ownership of the frame's
		/// reference, then makes a virtual call so the override runs.
		/// </summary>
		static void n_LoadLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadLocation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/method[@name='loadLocation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadLocation", "()V", "GetLoadLocationHandler")]
		public virtual unsafe void LoadLocation ()
		{
			// With no arguments, null is passed. Java.Interop calls non-virtually when this is a
			// managed subclass, so an override that calls base reaches the Java body instead of
			// looping back through n_LoadLocation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadLocation.()V", this, null);
		}

		/// <summary>
		/// Same caching pattern as loadLocation, here for the listener callback that receives a
		/// Location.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Location reference belongs to the JNI frame, so it is wrapped with DoNotTransfer
			// and never deleted here.
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[global::Android.Runtime.Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Location lends its existing handle, so no new local reference is made and
				// nothing needs deleting, unlike the string methods below.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLocationChanged.(Landroid/location/Location;)V", this, __args);
			} finally {
				// Keeps the Location wrapper alive until the Java call returns, because only its
				// raw handle went into the argument array.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before dispatch, so the override never
			// handles a JNI reference.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/method[@name='onProviderDisabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderDisabled (string p0)
		{
			// NewString creates a local reference this method owns. The finally block deletes it
			// even if the Java call throws, so repeated calls on a long-lived thread do not pile
			// up local references.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderDisabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Mirrors onProviderDisabled: same string marshalling and cleanup, aimed at a different
		/// Java method.
		/// </summary>
		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/method[@name='onProviderEnabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderEnabled (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderEnabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the three-argument status callback, whose delegate type takes a string
		/// reference, an int and a Bundle reference.
		/// </summary>
		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.LocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java int is cast straight to Availability. C# allows values that match no named
			// member, so an override should not assume only known values arrive.
			global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='LocationSource']/method[@name='onStatusChanged' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public virtual unsafe void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
		{
			// The string gets its own local reference, deleted in finally. The Bundle only lends
			// its handle and is kept alive instead, and the enum travels as its underlying int.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((int) p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStatusChanged.(Ljava/lang/String;ILandroid/os/Bundle;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// One table per class that caches the Java class lookup and method IDs keyed by the
		/// name-and-signature strings above. A signature that does not match the Java method is
		/// only caught when that method is first resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/LocationSource", typeof (LocationSource));
	}
}
