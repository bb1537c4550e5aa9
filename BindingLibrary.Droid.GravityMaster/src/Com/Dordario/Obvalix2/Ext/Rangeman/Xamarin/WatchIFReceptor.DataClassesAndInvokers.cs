/*
 * Lets C# code use the nested Java classes of WatchIFReceptor through JNI. RouteData, TideData and
 * UnitSetting are data holders whose properties read and write fields on the Java instance;
 * nothing is cached on the managed side. Each field is found through the class's static
 * JniPeerMembers table by field name plus JNI type descriptor. Object and string fields go through
 * short-lived local references that are released in the same call. The two invoker classes wrap a
 * Java object that implements WatchIF or WatchIFReceptorOutput. They keep a global reference to
 * that object's runtime class until Dispose and resolve Java method IDs against it. The observer
 * interfaces map C# methods and getters onto Java callback methods by name and signature.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RouteData", DoNotGenerateAcw=true)]
		public partial class RouteData : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='date']"
			[Register ("date")]
			public global::Java.Util.Date Date {
				// Reads the Java field date, whose descriptor is Ljava/util/Date;. GetObjectValue
				// returns a new local reference, and TransferLocalRef hands it to GetObject, which
				// takes it over and releases it. Repeated reads therefore do not pile up local
				// references. A null Java field gives a zero handle, which GetObject maps to null.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("date.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// ToLocalJniHandle gives a local reference to the Java object behind value. A
					// null value gives a zero handle, so the Java field is set to null.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("date.Ljava/util/Date;", this, new JniObjectReference (native_value));
					} finally {
						// Once stored, the field holds its own reference to the object, so the
						// temporary local reference is released here, even when SetValue throws.
						// Without this, each set would leave a local reference alive until the
						// current JNI frame ends.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='endPointFlag']"
			[Register ("endPointFlag")]
			public int EndPointFlag {
				get {
					return _members.InstanceFields.GetInt32Value ("endPointFlag.I", this);
				}
				// The C# int is stored as is in the Java int field; no range or meaning is checked
				// here.
				set {
					_members.InstanceFields.SetValue ("endPointFlag.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='fileformatVersion']"
			[Register ("fileformatVersion")]
			public int FileformatVersion {
				// Passes through unchanged like the other int fields; nothing here compares it
				// with any known format.
				get {
					return _members.InstanceFields.GetInt32Value ("fileformatVersion.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("fileformatVersion.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='nodeCount']"
			[Register ("nodeCount")]
			public int NodeCount {
				// NodeCount and TransitPointCount are separate Java fields. Nothing in this class
				// keeps them consistent with each other or with any list.
				get {
					return _members.InstanceFields.GetInt32Value ("nodeCount.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("nodeCount.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='startPointFlag']"
			[Register ("startPointFlag")]
			public int StartPointFlag {
				// StartPointFlag and EndPointFlag are plain ints here. They are not converted to
				// bool or treated as bit masks.
				get {
					return _members.InstanceFields.GetInt32Value ("startPointFlag.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("startPointFlag.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.RouteData']/field[@name='transitPointCount']"
			[Register ("transitPointCount")]
			public int TransitPointCount {
				get {
					return _members.InstanceFields.GetInt32Value ("transitPointCount.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("transitPointCount.I", this, value);
				}
			}

			/// <summary>
			/// Handle of the Java class object, taken from the peer type that _members resolves
			/// from the JNI class name. It is internal, so only code in this assembly sees it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the member table for this class, which it uses for
			/// its own field and method access on this instance.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// For this data class the threshold class is fixed to RouteData's Java class from
			/// _members, not taken from the instance's runtime class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java RouteData. The transfer argument says how ownership of the
			/// given reference is handled once this wrapper holds it.
			/// </summary>
			protected RouteData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// One static table is shared by every RouteData wrapper. The JNI name uses $ because
			/// RouteData is nested inside WatchIFReceptor on the Java side. If this name did not
			/// match the Java binary name exactly, the class and its fields could not be found.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RouteData", typeof (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.RouteData));

			/// <summary>
			/// Creates a new Java RouteData through its no-argument constructor, signature ()V, and
			/// binds this wrapper to it.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe RouteData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passes a zero handle, so Handle is normally still zero here. If a
				// Java instance is already bound, the method returns so that a second Java object
				// is not created.
				if (Handle != IntPtr.Zero)
					return;

				// StartCreateInstance allocates the Java object. Passing GetType() instead of a
				// fixed type lets a managed subclass get an instance of its own Java peer class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs, so a call back into
				// managed code during construction can find this wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the ()V constructor on the object attached just above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$TideData", DoNotGenerateAcw=true)]
		public class TideData : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='CityName']"
			[Register ("CityName")]
			public string CityName {
				// String fields come back through JNIEnv.GetString, which builds a C# string from
				// the Java string and, with TransferLocalRef, frees the local reference. A null
				// Java field gives null.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("CityName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// NewString makes a Java string holding value as a local reference. After
					// SetValue, the Java field keeps the string alive on its own. A null value
					// gives a zero handle and stores null.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("CityName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='date']"
			[Register ("date")]
			public global::Java.Util.Date Date {
				// Same read pattern as RouteData.Date; only the declaring Java class differs.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("date.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("date.Ljava/util/Date;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='dstDiff']"
			[Register ("dstDiff")]
			public int DstDiff {
				// DstDiff, DstRule and TimeDiff are raw numbers. No unit or rule is applied to
				// them in this wrapper.
				get {
					return _members.InstanceFields.GetInt32Value ("dstDiff.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstDiff.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='dstRule']"
			[Register ("dstRule")]
			public int DstRule {
				get {
					return _members.InstanceFields.GetInt32Value ("dstRule.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstRule.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='dstStatus']"
			[Register ("dstStatus")]
			public bool DstStatus {
				// Z is the JNI descriptor for boolean, which maps to C# bool.
				get {
					return _members.InstanceFields.GetBooleanValue ("dstStatus.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("dstStatus.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='highTideHour']"
			[Register ("highTideHour")]
			public int HighTideHour {
				// HighTideHour and HighTideMinute are separate ints with no range check, so values
				// such as 25 or 61 pass through unchanged.
				get {
					return _members.InstanceFields.GetInt32Value ("highTideHour.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("highTideHour.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='highTideMinute']"
			[Register ("highTideMinute")]
			public int HighTideMinute {
				get {
					return _members.InstanceFields.GetInt32Value ("highTideMinute.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("highTideMinute.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='latitude']"
			[Register ("latitude")]
			public double Latitude {
				// D is the JNI descriptor for double. Latitude and Longitude keep the full 64-bit
				// value and have no range check.
				get {
					return _members.InstanceFields.GetDoubleValue ("latitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("latitude.D", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='longitude']"
			[Register ("longitude")]
			public double Longitude {
				get {
					return _members.InstanceFields.GetDoubleValue ("longitude.D", this);
				}
				set {
					_members.InstanceFields.SetValue ("longitude.D", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='portId']"
			[Register ("portId")]
			public int PortId {
				// PortId and PortListId are independent ints. Nothing here checks that a port id
				// belongs to the list id.
				get {
					return _members.InstanceFields.GetInt32Value ("portId.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("portId.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='portListId']"
			[Register ("portListId")]
			public int PortListId {
				get {
					return _members.InstanceFields.GetInt32Value ("portListId.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("portListId.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.TideData']/field[@name='timeDiff']"
			[Register ("timeDiff")]
			public long TimeDiff {
				// J is the JNI descriptor for long. TimeDiff is the only 64-bit whole-number field
				// in TideData; the others are ints.
				get {
					return _members.InstanceFields.GetInt64Value ("timeDiff.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("timeDiff.J", this, value);
				}
			}

			/// <summary>
			/// Same role as RouteData.class_ref, for TideData's Java class.
			/// </summary>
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

			/// <summary>
			/// Wraps an existing Java TideData; it is used instead of the public constructor, which
			/// would create a new Java object.
			/// </summary>
			protected TideData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Shared by every TideData wrapper. Each field accessor above resolves its field
			/// through this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$TideData", typeof (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.TideData));

			[Register (".ctor", "()V", "")]
			public unsafe TideData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as in RouteData: if a Java instance is already bound, no
				// second one is created.
				if (Handle != IntPtr.Zero)
					return;

				// Allocates first and constructs only after SetHandle, so construction-time
				// callbacks see the bound wrapper.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$UnitSetting", DoNotGenerateAcw=true)]
		public class UnitSetting : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='altiUnit']"
			[Register ("altiUnit")]
			public string AltiUnit {
				// Each unit setting is a Java String field. The wrapper neither checks nor
				// interprets the text, and null is allowed in both directions.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("altiUnit.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Same local-reference handling as TideData.CityName: a new Java string is
					// made, stored, and its local reference is deleted in finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("altiUnit.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='baroUnit']"
			[Register ("baroUnit")]
			public string BaroUnit {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("baroUnit.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("baroUnit.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='elevationData']"
			[Register ("elevationData")]
			public int ElevationData {
				// ElevationData is the only int field in UnitSetting; all the others are strings.
				get {
					return _members.InstanceFields.GetInt32Value ("elevationData.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("elevationData.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='gpsUnit']"
			[Register ("gpsUnit")]
			public string GpsUnit {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("gpsUnit.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("gpsUnit.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='latlonUnit']"
			[Register ("latlonUnit")]
			public string LatlonUnit {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("latlonUnit.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("latlonUnit.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.UnitSetting']/field[@name='thermoUnit']"
			[Register ("thermoUnit")]
			public string ThermoUnit {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("thermoUnit.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("thermoUnit.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of UnitSetting's Java class, resolved through _members.
			/// </summary>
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

			/// <summary>
			/// Wraps an existing Java UnitSetting, with the same ownership rules as the other data
			/// classes.
			/// </summary>
			protected UnitSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Shared by every UnitSetting wrapper and used by all six field accessors above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$UnitSetting", typeof (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.UnitSetting));

			/// <summary>
			/// Creates a new Java UnitSetting with its no-argument constructor.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe UnitSetting () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Same two-step creation as RouteData, which lets managed subclasses get their own
				// Java peer class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.WatchIF']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIF", DoNotGenerateAcw=true)]
		internal class IWatchIFInvoker : global::Java.Lang.Object, IWatchIF {

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. It is set once in
			/// the constructor and released in Dispose. It can name a concrete class that
			/// implements WatchIF rather than WatchIF itself.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper for a Java handle. GetObject can return a peer already
			/// registered for that handle or create a new one, and transfer decides whether the
			/// handle is taken over.
			/// </summary>
			public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIF GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIF> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle to an object that does not implement
			/// WatchIF is rejected before any wrapper holds it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Tests against the WatchIF interface class from _members, so any Java class
				// implementing WatchIF passes. On a mismatch, the message names the object's
				// actual Java class next to the expected interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.WatchIF"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference before the base Dispose releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field means a second Dispose skips the delete, so the global
				// reference is not freed twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base call. An invalid handle therefore throws before this
			/// body runs and before class_ref is set.
			/// </summary>
			public IWatchIFInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. A global reference is made from it so the class stays usable for as long
				// as this wrapper lives.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference can go once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Names the WatchIF interface class. java_class_ref, which Validate tests against,
			/// comes from this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIF", typeof (IWatchIFInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the data classes, the threshold class here is the wrapped object's runtime
			/// class from class_ref, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type stays the invoker type registered in _members, even though
			/// ThresholdClass varies per instance.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor.WatchIFReceptorOutput']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIFReceptorOutput", DoNotGenerateAcw=true)]
		internal class IWatchIFReceptorOutputInvoker : global::Java.Lang.Object, IWatchIFReceptorOutput {

			/// <summary>
			/// Runtime class of the wrapped object, used both as ThresholdClass and for looking up
			/// the setUnknownCount method ID.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Same lookup as IWatchIFInvoker.GetObject, typed as IWatchIFReceptorOutput.
			/// </summary>
			public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose object does not implement WatchIFReceptorOutput, before the
			/// base constructor stores it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.WatchIFReceptorOutput"));
				return handle;
			}

			/// <summary>
			/// Releases class_ref once and zeroes it, then lets the base class release the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first. After that, a global reference to the object's runtime class is
			/// kept, and its local reference is dropped.
			/// </summary>
			public IWatchIFReceptorOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Names the WatchIFReceptorOutput interface class that Validate checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIFReceptorOutput", typeof (IWatchIFReceptorOutputInvoker));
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

			/// <summary>
			/// Cached delegate for Java-to-managed calls of setUnknownCount. It is static, so once
			/// created it serves all instances.
			/// </summary>
			static Delegate cb_setUnknownCount_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on first request and returns the cached one after that.
			/// JNINativeWrapper.CreateDelegate wraps n_SetUnknownCount_I for calls coming from
			/// native code, with the exception handling the runtime adds at that boundary.
			/// </summary>
			static Delegate GetSetUnknownCount_IHandler ()
			{
				if (cb_setUnknownCount_I == null)
					cb_setUnknownCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknownCount_I);
				return cb_setUnknownCount_I;
			}

			/// <summary>
			/// Entry point when Java calls setUnknownCount(int) on an object that has a managed
			/// peer. It finds that peer and forwards p0.
			/// </summary>
			static void n_SetUnknownCount_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// DoNotTransfer is used because native__this belongs to the calling JNI frame;
				// taking it over would delete a reference this method does not own.
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the interface, so the call reaches whichever managed class
				// implements IWatchIFReceptorOutput for this Java object.
				__this.SetUnknownCount (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setUnknownCount with signature (I)V. It is zero until the first call
			/// and cached per wrapper after that.
			/// </summary>
			IntPtr id_setUnknownCount_I;
			public unsafe void SetUnknownCount (int p0)
			{
				// The lookup uses class_ref, the object's runtime class, so the ID is the one that
				// class resolves for this name and signature.
				if (id_setUnknownCount_I == IntPtr.Zero)
					id_setUnknownCount_I = JNIEnv.GetMethodID (class_ref, "setUnknownCount", "(I)V");
				// One JValue slot on the stack holds the single int argument. It lives only for
				// this call, which is as long as CallVoidMethod needs it.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls the Java method on the wrapped object. The method returns void, so nothing
				// is read back.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setUnknownCount_I, __args);
			}

		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanGeocodingObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanGeocodingObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanGeocodingObserverInvoker")]
		public interface IEXTRangemanGeocodingObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanGeocodingObserver']/method[@name='onGeocodingError' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onGeocodingError", "(I)V", "GetOnGeocodingError_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanGeocodingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnGeocodingError (int p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanGeocodingObserver']/method[@name='onGeocodingSuccess' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onGeocodingSuccess", "(I)V", "GetOnGeocodingSuccess_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanGeocodingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnGeocodingSuccess (int p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanLogDataObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanLogDataObserverInvoker")]
		public interface IEXTRangemanLogDataObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanLogDataObserver']/method[@name='getLogData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.util.Date&gt;']]"
			[Register ("getLogData", "(Ljava/util/List;)V", "GetGetLogData_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanLogDataObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetLogData (global::System.Collections.Generic.IList<global::Java.Util.Date> p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanLogGroupHeaderDataObserver']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogGroupHeaderDataObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanLogGroupHeaderDataObserverInvoker")]
		public interface IEXTRangemanLogGroupHeaderDataObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanLogGroupHeaderDataObserver']/method[@name='getLogGroupHeaderData' and count(parameter)=0]"
			[Register ("getLogGroupHeaderData", "()V", "GetGetLogGroupHeaderDataHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanLogGroupHeaderDataObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetLogGroupHeaderData ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']"
		[Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanObserverGroup", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker")]
		public interface IEXTRangemanObserverGroup : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getKeepConnectionObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchIFObserver KeepConnectionObserver {
				// Each property in this interface maps to a Java getter and has no setter. The
				// Register string on the get accessor gives the Java method name, its JNI
				// signature including the returned observer type, and the handler name and type
				// that connect an implementation to Java.
				[Register ("getKeepConnectionObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchIFObserver;", "GetGetKeepConnectionObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getLogDataObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver LogDataObserver {
				// The returned observer has the GetLogData callback, which takes a list of Java
				// dates marshalled as IList of Java.Util.Date.
				[Register ("getLogDataObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver;", "GetGetLogDataObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getRouteDataObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver RouteDataObserver {
				// Java signature ()Lcom/.../WatchIFReceptor$EXTRangemanRouteDataObserver; the $
				// marks the nested Java interface and must match its binary name exactly.
				[Register ("getRouteDataObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver;", "GetGetRouteDataObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getSettingObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanSettingObserver SettingObserver {
				// Read-only like the other getters here: Java asks the group for its setting
				// observer and cannot replace it through this interface.
				[Register ("getSettingObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanSettingObserver;", "GetGetSettingObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getTideAppDateObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideAppDateObserver TideAppDateObserver {
				// Returns IEXTRangemanTideAppDateObserver, a separate type from the one that
				// TideObserver returns below.
				[Register ("getTideAppDateObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideAppDateObserver;", "GetGetTideAppDateObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getTideObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideObserver TideObserver {
				// The handler named in the Register string belongs to
				// IEXTRangemanObserverGroupInvoker in this assembly and is found by name, so the
				// name must match that member.
				[Register ("getTideObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideObserver;", "GetGetTideObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getWatchConnectionObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchConnectionObserver WatchConnectionObserver {
				// Returns the connection observer type, which is distinct from the
				// IEXTRangemanWatchIFObserver that KeepConnectionObserver returns.
				[Register ("getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchConnectionObserver;", "GetGetWatchConnectionObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanObserverGroup']/method[@name='getWatchStatusObserver' and count(parameter)=0]"
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchStatusObserver WatchStatusObserver {
				// The last getter of the group. As with the others, the C# property name drops the
				// get prefix of the Java method it is registered to.
				[Register ("getWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchStatusObserver;", "GetGetWatchStatusObserverHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get;
			}

		}
	}
}
