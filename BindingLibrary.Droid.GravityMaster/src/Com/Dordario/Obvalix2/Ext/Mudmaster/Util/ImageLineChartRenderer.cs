/*
 * Exposes a Java line-chart renderer class to managed code as a subclass of the charting library's
 * LineChartRenderer. It adds no members of its own: each property resolves the Java class through
 * one static peer-members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Util {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/util/ImageLineChartRenderer", DoNotGenerateAcw=true)]
	public partial class ImageLineChartRenderer : global::Com.Github.Mikephil.Charting.Renderer.LineChartRenderer {

		internal new static IntPtr class_ref {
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
		/// The runtime calls this when it wraps an existing Java renderer instance, and transfer
		/// says whether the wrapper takes ownership of that JNI reference.
		/// </summary>
		protected ImageLineChartRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/util/ImageLineChartRenderer", typeof (ImageLineChartRenderer));
	}
}
