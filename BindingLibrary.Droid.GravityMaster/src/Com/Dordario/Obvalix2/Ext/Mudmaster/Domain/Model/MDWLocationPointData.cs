/*
 * Binds the Java MDWLocationPointData class as an opaque managed peer; none of its data is
 * readable from this binding. Its class handle and managed type both come from one static
 * _members. Construction goes only through wrapping an existing Java object with a stated
 * ownership transfer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model {

	[Register ("com/dordario/obvalix2/ext/mudmaster/domain/model/MDWLocationPointData", DoNotGenerateAcw=true)]
	public partial class MDWLocationPointData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/model/MDWLocationPointData", typeof (MDWLocationPointData));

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

		protected MDWLocationPointData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
