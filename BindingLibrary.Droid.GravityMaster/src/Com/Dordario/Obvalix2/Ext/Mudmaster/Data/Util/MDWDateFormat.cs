/*
 * Gives managed code an opaque peer for the Java MDWDateFormat class, with no methods or fields
 * bound. DoNotGenerateAcw=true marks it as binding a Java class that already exists, so no extra
 * Java wrapper class is made for it. Instances come from wrapping existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util {

	[Register ("com/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat", DoNotGenerateAcw=true)]
	public partial class MDWDateFormat : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat", typeof (MDWDateFormat));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected MDWDateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
