/*
 * Binds a Java subclass of the charting library's LineChartRenderer and exposes two of its static
 * methods, each taking an int and returning a string. No public constructor is bound, so managed
 * code obtains instances only through the protected handle constructor, either when the runtime
 * wraps an existing Java object or from a subclass.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	[Register ("com/dordario/obvalix2/ext/rangeman/util/ImageLineChartRenderer", DoNotGenerateAcw=true)]
	public class ImageLineChartRenderer : Com.Github.Mikephil.Charting.Renderer.LineChartRenderer {
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		protected ImageLineChartRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static call with no instance: the int goes by value, and the returned Java string is
		/// converted to a managed string while its local reference is released.
		/// </summary>
		[Register ("getIconResourceIdForUtil", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetIconResourceIdForUtil (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getIconResourceIdForUtil.(I)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Marshalled exactly like GetIconResourceIdForUtil, against a different static method.
		/// </summary>
		[Register ("setTransitPointImage", "(I)Ljava/lang/String;", "")]
		public static unsafe string SetTransitPointImage (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("setTransitPointImage.(I)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/ImageLineChartRenderer", typeof (ImageLineChartRenderer));
	}
}
