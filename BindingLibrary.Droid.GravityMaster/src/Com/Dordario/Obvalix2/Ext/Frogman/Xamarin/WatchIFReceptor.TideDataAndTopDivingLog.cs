/*
 * Gives managed code access to Java classes nested in WatchIFReceptor. FMLocalManager, TideData
 * and TopDivingLog are peers wrapping existing Java objects, and TideData and TopDivingLog expose
 * Java instance fields as properties. Each peer class keeps one static JniPeerMembers for its Java
 * class, and its properties read and write fields through it by name and JNI signature. In the
 * invoker part, a Java call to setDisplayed reaches the managed object, and a managed SetDisplayed
 * call goes to the Java object, with the method ID and delegate cached on first use. The static
 * cb_ fields hold one delegate per Java method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin {
	public partial class WatchIFReceptor {

		/// <summary>
		/// Each cb_ field is named after one Java method plus its JNI parameter signature, so
		/// _ILandroid_content_Context_ means an int followed by a Context. As static Delegate
		/// fields, they start out null.
		/// </summary>
		static Delegate cb_onTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_onWatchCountResults_ILandroid_content_Context_;
		static Delegate cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		static Delegate cb_receptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_;
		/// <summary>
		/// Ljava_util_Date_D reads as a java.util.Date followed by a double, using the JNI type
		/// code D.
		/// </summary>
		static Delegate cb_sendAppDate_Ljava_util_Date_D;
		static Delegate cb_sendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		static Delegate cb_setFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_;
		static Delegate cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showLocationIndicatorDialog_Landroid_content_Context_;
		static Delegate cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_Z;

		[Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMLocalManager", DoNotGenerateAcw=true)]
		public partial class FMLocalManager : global::Java.Lang.Object {
			/// <summary>
			/// One JniPeerMembers per Java class, keyed by its JNI name, with $ marking the nested
			/// class; every member below resolves through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMLocalManager", typeof (FMLocalManager));

			/// <summary>
			/// Handle of the Java class object, taken from _members, for looking up members of this
			/// class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from the same _members, so the Java class
			/// and managed type reported for this binding stay paired.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap a Java object that already exists. transfer says
			/// whether this peer takes over the given JNI reference.
			/// </summary>
			protected FMLocalManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TideData", DoNotGenerateAcw=true)]
		public partial class TideData : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TideData", typeof (TideData));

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
			/// Wraps an existing Java TideData object; this part declares no public constructor.
			/// </summary>
			protected TideData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field keys such as CityName.Ljava/lang/String; must match the Java field's name and
			/// type exactly, including the capital C. The field is resolved by that text at run
			/// time, so a mismatch shows up only when the property is used.
			/// </summary>
			[Register ("CityName")]
			public string CityName {
				get {
					// TransferLocalRef hands the local reference to GetString, which releases it
					// after copying the text. A null Java string comes back as null.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("CityName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Creates a Java string as a local reference. The finally block deletes that
					// reference even if SetValue throws, since the Java field then holds its own
					// reference to the string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("CityName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("date")]
			public global::Java.Util.Date Date {
				get {
					// Returns the managed peer for the Java Date and takes over the local
					// reference that GetObjectValue produced.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("date.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// ToLocalJniHandle gives a local reference for value, and the finally block
					// releases it after the field is set.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("date.Ljava/util/Date;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("dstDiff")]
			public int DstDiff {
				get {
					return _members.InstanceFields.GetInt32Value ("dstDiff.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstDiff.I", this, value);
				}
			}

			[Register ("dstRule")]
			public int DstRule {
				get {
					return _members.InstanceFields.GetInt32Value ("dstRule.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstRule.I", this, value);
				}
			}

			[Register ("dstStatus")]
			public bool DstStatus {
				get {
					return _members.InstanceFields.GetBooleanValue ("dstStatus.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstStatus.Z", this, value);
				}
			}

			[Register ("highTideHour")]
			public int HighTideHour {
				get {
					return _members.InstanceFields.GetInt32Value ("highTideHour.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("highTideHour.I", this, value);
				}
			}

			[Register ("highTideMinute")]
			public int HighTideMinute {
				get {
					return _members.InstanceFields.GetInt32Value ("highTideMinute.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("highTideMinute.I", this, value);
				}
			}

			[Register ("latitude")]
			public double Latitude {
				get {
					return _members.InstanceFields.GetDoubleValue ("latitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("latitude.D", this, value);
				}
			}

			[Register ("longitude")]
			public double Longitude {
				get {
					return _members.InstanceFields.GetDoubleValue ("longitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("longitude.D", this, value);
				}
			}

			[Register ("portId")]
			public int PortId {
				get {
					return _members.InstanceFields.GetInt32Value ("portId.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("portId.I", this, value);
				}
			}

			[Register ("portListId")]
			public int PortListId {
				get {
					return _members.InstanceFields.GetInt32Value ("portListId.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("portListId.I", this, value);
				}
			}

			[Register ("timeDiff")]
			public long TimeDiff {
				get {
					return _members.InstanceFields.GetInt64Value ("timeDiff.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("timeDiff.J", this, value);
				}
			}

			[Register ("pointType")]
			public int PointType {
				get {
					return _members.InstanceFields.GetInt32Value ("pointType.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("pointType.I", this, value);
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog", DoNotGenerateAcw=true)]
		public partial class TopDivingLog : global::Java.Lang.Object {
			/// <summary>
			/// Same peer pattern as TideData, but with its own _members for the TopDivingLog Java
			/// class. Its latitude, longitude and pointType are separate from TideData's fields of
			/// the same names.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog", typeof (TopDivingLog));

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

			protected TopDivingLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("latitude")]
			public double Latitude {
				get {
					return _members.InstanceFields.GetDoubleValue ("latitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("latitude.D", this, value);
				}
			}

			[Register ("longitude")]
			public double Longitude {
				get {
					return _members.InstanceFields.GetDoubleValue ("longitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("longitude.D", this, value);
				}
			}

			/// <summary>
			/// Same local-reference handling as TideData.CityName.
			/// </summary>
			[Register ("tideName")]
			public string TideName {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("tideName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("tideName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("totalTime")]
			public int TotalTime {
				get {
					return _members.InstanceFields.GetInt32Value ("totalTime.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("totalTime.I", this, value);
				}
			}

			[Register ("totalDive")]
			public int TotalDive {
				get {
					return _members.InstanceFields.GetInt32Value ("totalDive.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("totalDive.I", this, value);
				}
			}

			[Register ("allPointCount")]
			public int AllPointCount {
				get {
					return _members.InstanceFields.GetInt32Value ("allPointCount.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("allPointCount.I", this, value);
				}
			}

			[Register ("pointType")]
			public int PointType {
				get {
					return _members.InstanceFields.GetInt32Value ("pointType.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("pointType.I", this, value);
				}
			}
		}

		internal partial class IWatchIFReceptorOutputInvoker {

			/// <summary>
			/// Starts as IntPtr.Zero, the same not-yet-resolved marker that SetDisplayed checks for
			/// its own method ID.
			/// </summary>
			IntPtr id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_;

			static Delegate cb_setDisplayed_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for Java's setDisplayed callback on the first call and caches it
			/// in cb_setDisplayed_Z, so later calls return the same delegate.
			/// </summary>
			static Delegate GetSetDisplayed_ZHandler ()
			{
				if (cb_setDisplayed_Z == null)
					cb_setDisplayed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDisplayed_Z);
				return cb_setDisplayed_Z;
			}

			/// <summary>
			/// Entry point for calls from Java. DoNotTransfer is used because native__this belongs
			/// to the JNI call, not to the peer; the call is then handed to the managed
			/// IWatchIFReceptorOutput.
			/// </summary>
			static void n_SetDisplayed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetDisplayed (p0);
			}
#pragma warning restore 0169

			IntPtr id_setDisplayed_Z;
			public unsafe void SetDisplayed (bool p0)
			{
				// The method ID is looked up once per invoker instance, since the field is not
				// static, using the signature (Z)V: a boolean in and void out.
				if (id_setDisplayed_Z == IntPtr.Zero)
					id_setDisplayed_Z = JNIEnv.GetMethodID (class_ref, "setDisplayed", "(Z)V");
				// One stack-allocated JValue holds the single boolean argument, so nothing is
				// heap-allocated for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setDisplayed_Z, __args);
			}
		}
	}
}
