/*
 * Wraps a Java class that has a no-argument constructor and two static getMediaImages overloads.
 * The parameterless overload returns nothing. The two-Date overload returns a Java list wrapped as
 * an IList<string>. No instance methods or callbacks are bound, so subclassing this wrapper adds
 * no overridable Java behavior.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreImagesSource']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreImagesSource", DoNotGenerateAcw=true)]
	public class MediaStoreImagesSource : global::Java.Lang.Object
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

		protected MediaStoreImagesSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreImagesSource']/constructor[@name='MediaStoreImagesSource' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe MediaStoreImagesSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means an existing Java object is being wrapped, so creation is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor takes no arguments, so null is passed to both creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreImagesSource']/method[@name='getMediaImages' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getMediaImages", "()V", "")]
		public static unsafe void GetMediaImages ()
		{
			// No-argument overload; it returns void, so nothing comes back to managed code.
			_members.StaticMethods.InvokeVoidMethod ("getMediaImages.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='MediaStoreImagesSource']/method[@name='getMediaImages' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Date']]"
		[global::Android.Runtime.RegisterAttribute ("getMediaImages", "(Ljava/util/Date;Ljava/util/Date;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> GetMediaImages (global::Java.Util.Date p0, global::Java.Util.Date p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null dates pass as null Java references; the wrapper does not check their values
				// or order.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMediaImages.(Ljava/util/Date;Ljava/util/Date;)Ljava/util/List;", __args);
				// The returned local list reference goes to a JavaList<string> wrapper with
				// TransferLocalRef, so the wrapper owns it and reads go to the Java list through
				// JNI.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both Date wrappers alive until the static call has returned.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreImagesSource", typeof (MediaStoreImagesSource));
	}
}
