/*
 * Wraps the Java GroupListModel class for managed code without exposing any of its methods or
 * fields. A single static _members, keyed by the JNI class name, supplies the class handle and the
 * managed type. Instances are made by wrapping an existing Java reference through the protected
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model {

	[Register ("com/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel", DoNotGenerateAcw=true)]
	public partial class GroupListModel : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel", typeof (GroupListModel));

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

		protected GroupListModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
