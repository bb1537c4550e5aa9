/*
 * Binds a Java class whose Location value can be read and replaced through the virtual
 * CacheLocation property, with a shared object available from the static Instance property. Calls
 * from C# go out through _members. When a managed subclass overrides CacheLocation, Java calls
 * back through the two handlers named in the Register attributes; each builds its delegate once,
 * and the delegates map JNI handles to managed objects and call the property. The getter callback
 * hands a new local reference back to Java, and the setter callback only borrows the handle it
 * receives.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWLocationStoreSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/FMWLocationStoreSource", DoNotGenerateAcw=true)]
	public partial class FMWLocationStoreSource : global::Java.Lang.Object {
		/// <summary>
		/// Each delegate is created on first request by its handler and then shared by all
		/// instances.
		/// </summary>
		static Delegate cb_getCacheLocation;
		static Delegate cb_setCacheLocation_Landroid_location_Location_;
		#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this, as named by the getter's Register attribute, when binding
		/// getCacheLocation for a managed subclass.
		/// </summary>
		static Delegate GetGetCacheLocationHandler ()
		{
			if (cb_getCacheLocation == null)
				cb_getCacheLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheLocation);
			return cb_getCacheLocation;
		}

		/// <summary>
		/// Java calls this getter on an overriding managed peer; the Func signature (env, this)
		/// returns a jobject handle.
		/// </summary>
		static IntPtr n_GetCacheLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference that Java takes over. A null
			// CacheLocation becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.CacheLocation);
		}

		static Delegate GetSetCacheLocation_Landroid_location_Location_Handler ()
		{
			if (cb_setCacheLocation_Landroid_location_Location_ == null)
				cb_setCacheLocation_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCacheLocation_Landroid_location_Location_);
			return cb_setCacheLocation_Landroid_location_Location_;
		}

		/// <summary>
		/// Java calls this setter on an overriding managed peer. Both handles belong to the Java
		/// caller, so they are wrapped with DoNotTransfer.
		/// </summary>
		static void n_SetCacheLocation_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a subclass override sees the value.
			__this.CacheLocation = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Caches the class and method IDs that the CacheLocation accessors and Instance look up by
		/// their "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/FMWLocationStoreSource", typeof (FMWLocationStoreSource));
		internal static new IntPtr class_ref {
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
		/// The runtime uses this to wrap an existing Java object under the given ownership rule.
		/// </summary>
		protected FMWLocationStoreSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWLocationStoreSource']/constructor[@name='FMWLocationStoreSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMWLocationStoreSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already attached means the Java object exists, so none is created
			// here.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWLocationStoreSource']/method[@name='getCacheLocation' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location? CacheLocation {
			[Register ("getCacheLocation", "()Landroid/location/Location;", "GetGetCacheLocationHandler")]
			get {
				// GetObject takes ownership of the returned local reference; a null from Java
				// gives a null Location.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCacheLocation.()Landroid/location/Location;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCacheLocation", "(Landroid/location/Location;)V", "GetSetCacheLocation_Landroid_location_Location_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, so Java stores or receives null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCacheLocation.(Landroid/location/Location;)V", this, __args);
				} finally {
					// Keeps value's wrapper alive until Java has finished with its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWLocationStoreSource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMWLocationStoreSource;", "")]
			get {
				// A null from getInstance gives null here; otherwise the peer is reused or newly
				// created around the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWLocationStoreSource> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMWLocationStoreSource;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
