/*
 * Managed peer for a Java adapter class and its nested DisplayItem class. Each keeps its own
 * peer-members object, so lookups go to the right Java class. Neither exposes more than the
 * runtime needs to wrap existing Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Detail {

	[Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter", DoNotGenerateAcw=true)]
	public partial class StopwatchDetailListAdapter : global::Java.Lang.Object {

		[Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter$DisplayItem", DoNotGenerateAcw=true)]
		public partial class DisplayItem : global::Java.Lang.Object {
			/// <summary>
			/// The $ in the JNI name marks DisplayItem as a nested Java class; inside DisplayItem,
			/// this _members shadows the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter$DisplayItem", typeof (DisplayItem));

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

			protected DisplayItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// The outer adapter's own member table, used by the accessors below and independent of
		/// DisplayItem's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter", typeof (StopwatchDetailListAdapter));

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

		/// <summary>
		/// Wraps an existing Java adapter; transfer says whether the wrapper takes ownership of the
		/// handle.
		/// </summary>
		protected StopwatchDetailListAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
