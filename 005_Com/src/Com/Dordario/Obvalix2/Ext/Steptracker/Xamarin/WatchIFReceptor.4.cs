using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin {
	public partial class WatchIFReceptor {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='showIntervaDifferenceDialog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showIntervaDifferenceDialog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowIntervaDifferenceDialog (global::Android.Content.Context p0, string p1)
		{
			const string __id = "showIntervaDifferenceDialog.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages", DoNotGenerateAcw=true)]
		public partial class ConnectMessages : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages", typeof (ConnectMessages));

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

			protected ConnectMessages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseDailyLog", DoNotGenerateAcw=true)]
		public partial class ExerciseDailyLog : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseDailyLog", typeof (ExerciseDailyLog));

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

			protected ExerciseDailyLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseHourLog", DoNotGenerateAcw=true)]
		public partial class ExerciseHourLog : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseHourLog", typeof (ExerciseHourLog));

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

			protected ExerciseHourLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData", DoNotGenerateAcw=true)]
		public partial class IntervalData : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData", typeof (IntervalData));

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

			protected IntervalData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ProfileSetting", DoNotGenerateAcw=true)]
		public partial class ProfileSetting : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ProfileSetting", typeof (ProfileSetting));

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

			protected ProfileSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager", DoNotGenerateAcw=true)]
		public partial class STWLocalManager : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager", typeof (STWLocalManager));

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

			protected STWLocalManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData", DoNotGenerateAcw=true)]
		public partial class StepTrackerData : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData", typeof (StepTrackerData));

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

			protected StepTrackerData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
