/*
 * Wraps a Java class with a static getInstance accessor and a read-write cached Location. Instance
 * calls the Java getInstance on every read and wraps whatever object comes back. The public
 * constructor always creates a new Java object, which need not be the one getInstance returns.
 * Both accessors of CacheLocation can be overridden: Java reaches a managed override through
 * n_GetCacheLocation and n_SetCacheLocation_Landroid_location_Location_, while managed reads and
 * writes call the Java getter and setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWLocationStoreSource']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/RMWLocationStoreSource", DoNotGenerateAcw=true)]
	public class RMWLocationStoreSource : global::Java.Lang.Object
	{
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

		protected RMWLocationStoreSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWLocationStoreSource']/constructor[@name='RMWLocationStoreSource' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RMWLocationStoreSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means an existing Java object is being wrapped, so no new one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// No constructor arguments, so null is passed to both creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for the Java getter; it is registered through the Register attribute on the
		/// CacheLocation getter.
		/// </summary>
		static Delegate cb_getCacheLocation;
#pragma warning disable 0169
		static Delegate GetGetCacheLocationHandler ()
		{
			if (cb_getCacheLocation == null)
				cb_getCacheLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCacheLocation);
			return cb_getCacheLocation;
		}

		/// <summary>
		/// Java-to-managed getter entry. It reads the managed property, so an override runs, and
		/// returns a new local JNI reference that Java receives as the call's result.
		/// </summary>
		static IntPtr n_GetCacheLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CacheLocation);
		}
#pragma warning restore 0169

		static Delegate cb_setCacheLocation_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetSetCacheLocation_Landroid_location_Location_Handler ()
		{
			if (cb_setCacheLocation_Landroid_location_Location_ == null)
				cb_setCacheLocation_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCacheLocation_Landroid_location_Location_);
			return cb_setCacheLocation_Landroid_location_Location_;
		}

		static void n_SetCacheLocation_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Location is wrapped without taking its reference, which belongs to the
			// JNI frame.
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CacheLocation = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a subclass can replace either accessor; the Register attributes on get and
		/// set connect each one to its callback.
		/// </summary>
		public virtual unsafe global::Android.Locations.Location CacheLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWLocationStoreSource']/method[@name='getCacheLocation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCacheLocation", "()Landroid/location/Location;", "GetGetCacheLocationHandler")]
			get {
				const string __id = "getCacheLocation.()Landroid/location/Location;";
				// No arguments; the call is non-virtual when this is a subclass, so a base call
				// from an override reaches Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference; if a managed peer for that
				// Java object already exists, it is reused.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWLocationStoreSource']/method[@name='setCacheLocation' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
			[global::Android.Runtime.Register ("setCacheLocation", "(Landroid/location/Location;)V", "GetSetCacheLocation_Landroid_location_Location_Handler")]
			set {
				const string __id = "setCacheLocation.(Landroid/location/Location;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value passes as a null Java reference; a non-null one lends its
					// existing handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned Location alive until the setter call returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWLocationStoreSource']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/RMWLocationStoreSource;", "")]
			get {
				// Static call made on every read; the result is not cached on the managed side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/RMWLocationStoreSource;", null);
				// Takes over the returned reference and returns the existing managed peer for that
				// Java object if there is one.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWLocationStoreSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-class table caching the Java class, field and method lookups keyed by the
		/// name-and-signature strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/RMWLocationStoreSource", typeof (RMWLocationStoreSource));
	}
}
