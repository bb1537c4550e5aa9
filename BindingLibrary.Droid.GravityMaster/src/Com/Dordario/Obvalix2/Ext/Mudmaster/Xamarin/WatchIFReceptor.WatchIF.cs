/*
 * Wraps a Java object that implements WatchIF so managed code can treat it as IWatchIF. The
 * constructor checks the instance's type and keeps a global reference to its actual Java class,
 * and Dispose releases that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='WatchIF']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$WatchIF", DoNotGenerateAcw=true)]
		internal class IWatchIFInvoker : global::Java.Lang.Object, IWatchIF {
			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which can be a subclass
			/// of WatchIF. ThresholdClass returns this rather than java_class_ref.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			public static new global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IWatchIF? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IWatchIF> (handle, transfer);
			}

			 static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException when the handle's object does not implement WatchIF,
				// before the base constructor takes the handle.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.WatchIF"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the class reference once and then zeroes it, so a second Dispose does
				// not free it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IWatchIFInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class comes back as a local reference that is only valid during the current
				// JNI call, so it is promoted to a global reference and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$WatchIF", typeof (IWatchIFInvoker));
		}
	}
}
