/*
 * Wraps a Java class that is constructed with an output callback interface. It exposes two static
 * Java methods and one overridable instance method. The static methods go straight to JNI and have
 * no managed callback, so they cannot be overridden from managed code. loadData has an n_ callback
 * and a cached delegate, so a managed subclass override runs when Java calls it. None of the bound
 * methods returns a value to managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreGpxSource']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSource", DoNotGenerateAcw=true)]
	public class MediaStoreGpxSource : global::Java.Lang.Object
	{
		/// <summary>
		/// Java class handle from the shared table, resolved once for this type.
		/// </summary>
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

		protected MediaStoreGpxSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreGpxSource']/constructor[@name='MediaStoreGpxSource' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.data.datasource.MediaStoreGpxSourceOutput']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSourceOutput;)V", "")]
		public unsafe MediaStoreGpxSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.IMediaStoreGpxSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the managed peer is being attached to an existing Java
			// object, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Allocation and constructor run as separate steps, with the handle set in between
				// so the constructor can reach this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSourceOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSourceOutput;)V", this, __args);
			} finally {
				// Keeps the output interface's wrapper alive while only its raw handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreGpxSource']/method[@name='getGpxFiles' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getGpxFiles", "()V", "")]
		public static unsafe void GetGpxFiles ()
		{
			// Static call with no arguments, so null is passed and nothing needs releasing
			// afterward.
			_members.StaticMethods.InvokeVoidMethod ("getGpxFiles.()V", null);
		}

		static Delegate cb_loadData;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and reuses it; the static field keeps it reachable for JNI.
		/// </summary>
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Java-to-managed entry for loadData. It finds the existing peer without taking ownership
		/// and calls the virtual method so a subclass override runs.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.MediaStoreGpxSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.MediaStoreGpxSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreGpxSource']/method[@name='loadData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			// A non-virtual call is used when this is a subclass, so a base call from an override
			// goes to Java rather than recursing into n_LoadData.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreGpxSource']/method[@name='parseGpxFiles' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("parseGpxFiles", "()V", "")]
		public static unsafe void ParseGpxFiles ()
		{
			// Like getGpxFiles, this is registered without a connector, so Java calls to it never
			// reach managed code.
			_members.StaticMethods.InvokeVoidMethod ("parseGpxFiles.()V", null);
		}

		/// <summary>
		/// Shared per-class table that caches the class lookup and the method IDs used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSource", typeof (MediaStoreGpxSource));
	}
}
