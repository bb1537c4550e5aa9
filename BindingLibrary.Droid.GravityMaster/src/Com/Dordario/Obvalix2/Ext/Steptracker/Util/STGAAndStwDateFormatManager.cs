/*
 * Binds Java classes for managed use: STGA carries a set of string constants and a constructor
 * that creates a matching Java object, while StwDateFormatManager exposes a static accessor for a
 * Java-side instance and a virtual Stopwatch getter that Java can also call back into. Each class
 * keeps its own _members table, which resolves its Java class and members by JNI name and
 * signature, and every reference Java returns is taken over by the wrapper. The interfaces nested
 * in WatchIFReceptor declare Java callback methods, each Register attribute naming the Java
 * method, its signature and the invoker type whose handler links Java calls to a managed
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Util
{
	/// <summary>
	/// DoNotGenerateAcw=true tells the build that this Java class already exists, so no Java
	/// wrapper is produced for STGA itself. The constants below are C# const values: their text is
	/// copied into each calling assembly at build time, so a change here reaches callers only after
	/// they are rebuilt, and no Java field is read at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/util/STGA", DoNotGenerateAcw=true)]
	public class STGA : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG001']"
		[global::Android.Runtime.Register("GA_MSG001")]
		public const string GaMsg001 = (string)"STWWalkThrough";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG002']"
		[global::Android.Runtime.Register("GA_MSG002")]
		public const string GaMsg002 = (string)"STWUnitSettings";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG003']"
		[global::Android.Runtime.Register("GA_MSG003")]
		public const string GaMsg003 = (string)"STWProfileSettings";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG004']"
		[global::Android.Runtime.Register("GA_MSG004")]
		public const string GaMsg004 = (string)"STWFirstGuideDialog";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG005']"
		[global::Android.Runtime.Register("GA_MSG005")]
		public const string GaMsg005 = (string)"STWStepTrackerCalendar";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG006']"
		[global::Android.Runtime.Register("GA_MSG006")]
		public const string GaMsg006 = (string)"STWStepTrackerActivityDetailDay";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG007']"
		[global::Android.Runtime.Register("GA_MSG007")]
		public const string GaMsg007 = (string)"STWStepTrackerActivityDetailWeek";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG008']"
		[global::Android.Runtime.Register("GA_MSG008")]
		public const string GaMsg008 = (string)"STWStepTrackerActivityDetailMonth";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG009']"
		[global::Android.Runtime.Register("GA_MSG009")]
		public const string GaMsg009 = (string)"STWStepTrackerActivityDetailMapAll";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG010']"
		[global::Android.Runtime.Register("GA_MSG010")]
		public const string GaMsg010 = (string)"STWStepTrackerActivityDetail3DMap";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG011']"
		[global::Android.Runtime.Register("GA_MSG011")]
		public const string GaMsg011 = (string)"STWStepTrackerCreateGCard";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG012']"
		[global::Android.Runtime.Register("GA_MSG012")]
		public const string GaMsg012 = (string)"STWIntervalList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG013']"
		[global::Android.Runtime.Register("GA_MSG013")]
		public const string GaMsg013 = (string)"STWIntervalListEdit";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG014']"
		[global::Android.Runtime.Register("GA_MSG014")]
		public const string GaMsg014 = (string)"STWIntervalDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG015']"
		[global::Android.Runtime.Register("GA_MSG015")]
		public const string GaMsg015 = (string)"STWIntervalDetailCreate";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG016']"
		[global::Android.Runtime.Register("GA_MSG016")]
		public const string GaMsg016 = (string)"STWIntervalDetailEdit";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG017']"
		[global::Android.Runtime.Register("GA_MSG017")]
		public const string GaMsg017 = (string)"STWIntervalCreateGCard";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG018']"
		[global::Android.Runtime.Register("GA_MSG018")]
		public const string GaMsg018 = (string)"STWStopwatchTargetTimeSettings";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG019']"
		[global::Android.Runtime.Register("GA_MSG019")]
		public const string GaMsg019 = (string)"STWStopwatchList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG020']"
		[global::Android.Runtime.Register("GA_MSG020")]
		public const string GaMsg020 = (string)"STWStopwatchDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG021']"
		[global::Android.Runtime.Register("GA_MSG021")]
		public const string GaMsg021 = (string)"STWStopwatchListDelete";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG022']"
		[global::Android.Runtime.Register("GA_MSG022")]
		public const string GaMsg022 = (string)"STWStopwatchLapSplitEdit";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG023']"
		[global::Android.Runtime.Register("GA_MSG023")]
		public const string GaMsg023 = (string)"STWShareLogList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG024']"
		[global::Android.Runtime.Register("GA_MSG024")]
		public const string GaMsg024 = (string)"STWShareLogListDelete";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG025']"
		[global::Android.Runtime.Register("GA_MSG025")]
		public const string GaMsg025 = (string)"RMWDataMigrationSetting";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG026']"
		[global::Android.Runtime.Register("GA_MSG026")]
		public const string GaMsg026 = (string)"RMWDataMigration";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG027']"
		[global::Android.Runtime.Register("GA_MSG027")]
		public const string GaMsg027 = (string)"RMWRegisteredWatchList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG028']"
		[global::Android.Runtime.Register("GA_MSG028")]
		public const string GaMsg028 = (string)"STWSnsTwitter";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG029']"
		[global::Android.Runtime.Register("GA_MSG029")]
		public const string GaMsg029 = (string)"STWSnsFacebook";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/field[@name='GA_MSG030']"
		[global::Android.Runtime.Register("GA_MSG030")]
		public const string GaMsg030 = (string)"STWSnsInstagram";

		/// <summary>
		/// Built once on first use of STGA; the JNI class name here must match the one in the
		/// Register attribute above or the class cannot be resolved.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/util/STGA", typeof (STGA));

		/// <summary>
		/// Handle of the Java class resolved by _members, exposed to other binding code in this
		/// assembly.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared table lets the base Java.Lang.Object machinery find this type's
		/// Java class and member IDs.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType both report what _members binds, so they agree with
		/// JniPeerMembers for STGA and for any subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java STGA object without running a Java
		/// constructor; transfer decides whether the wrapper takes over the reference.
		/// </summary>
		protected STGA (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STGA']/constructor[@name='STGA' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe STGA () : base ((global::System.IntPtr) global::System.IntPtr.Zero, (global::Android.Runtime.JniHandleOwnership) global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so in the normal case no Java object exists yet;
			// a non-zero handle means one was already attached, for example when Java created the
			// object and the runtime is building its managed peer, and a second Java object must
			// not be created.
			if (((global::Java.Lang.Object) (this)).Handle != global::System.IntPtr.Zero)
				return;
			// Passing the runtime type lets the runtime allocate the Java class of a managed
			// subclass instead of STGA when this constructor is reached through a subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is attached before the Java constructor runs, so Java code it triggers
			// that calls back into managed code can find this peer; TransferLocalRef makes the
			// wrapper own and release the local reference.
			SetHandle (__r.Handle, (global::Android.Runtime.JniHandleOwnership)JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the object allocated above; the "()V"
			// signature has to be the same in both calls.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Follows the same pattern as STGA: the Java class already exists, so only its managed view is
	/// declared here.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/util/StwDateFormatManager", DoNotGenerateAcw=true)]
	public class StwDateFormatManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared by Instance, Stopwatch and the overrides below, and built once on first use of
		/// the type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/util/StwDateFormatManager", typeof (StwDateFormatManager));

		/// <summary>
		/// Handle of the Java class resolved by _members, exposed to other binding code in this
		/// assembly.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference, such as the object Instance
		/// returns, without running a Java constructor.
		/// </summary>
		protected StwDateFormatManager (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate that links Java's getStopwatch to n_GetStopwatch; it starts null and
		/// is filled the first time the handler is requested.
		/// </summary>
		static Delegate cb_getStopwatch;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Stopwatch; the runtime calls it when
		/// a managed subclass that overrides Stopwatch is registered with Java, so Java can reach
		/// that override.
		/// </summary>
		static Delegate GetGetStopwatchHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetStopwatch so it can be registered as a
			// JNI native method; later calls reuse the cached delegate.
			if (cb_getStopwatch == null)
				cb_getStopwatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStopwatch);
			return cb_getStopwatch;
		}

		/// <summary>
		/// Entry point Java calls: jnienv is the calling thread's JNI environment and native__this
		/// is the Java object whose getter was invoked.
		/// </summary>
		static global::System.IntPtr n_GetStopwatch (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call and must not be released
			// here; reading Stopwatch on the managed peer runs any managed override, and
			// ToLocalJniHandle hands Java a fresh local reference to own.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Steptracker.Util.StwDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Stopwatch);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='StwDateFormatManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe Com.Dordario.Obvalix2.Ext.Steptracker.Util.StwDateFormatManager Instance
		{
			// Each read calls Java's static getInstance again and keeps no managed copy, so any
			// reuse of one instance is decided on the Java side.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/steptracker/util/StwDateFormatManager;", "")]
			get
			{
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/steptracker/util/StwDateFormatManager;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject takes over the returned local reference; if Java returns null the
					// handle is zero and the property yields null.
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Steptracker.Util.StwDateFormatManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='StwDateFormatManager']/method[@name='getStopwatch' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat Stopwatch
		{
			// The third Register argument names GetGetStopwatchHandler, which is how the runtime
			// finds the callback connector when a subclass overrides this property.
			[Register ("getStopwatch", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetStopwatchHandler")]
			get
			{
				const string __id = "getStopwatch.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;";
				try {
					// For a plain StwDateFormatManager this is an ordinary virtual Java call; for
					// a managed subclass the runtime calls the Java implementation directly, so a
					// base call from an override does not loop back through n_GetStopwatch.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned GDateFormat and takes over its local reference; a null
					// result from Java gives null.
					return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin
{
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchIFObserverInvoker")]
		public partial interface IEXTStepTrackerWatchIFObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor.EXTStepTrackerWatchIFObserver']/method[@name='onWatchConnection' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("onWatchConnection", "(Ljava/lang/Boolean;)V", "GetOnWatchConnection_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnWatchConnection (global::Java.Lang.Boolean p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor.EXTStepTrackerWatchIFObserver']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendGoogleAnalyticsScreenName (string p0);

		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchStatusObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchStatusObserverInvoker")]
		public partial interface IEXTStepTrackerWatchStatusObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor.EXTStepTrackerWatchStatusObserver']/method[@name='getWatchStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getWatchStatus", "(Ljava/lang/String;)V", "GetGetWatchStatus_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchStatusObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetWatchStatus (string p0);

		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker")]
		public partial interface IWatchIFReceptorOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor.WatchIFReceptorOutput']/method[@name='setDisplayed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDisplayed", "(Z)V", "GetSetDisplayed_ZHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetDisplayed (bool p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor.WatchIFReceptorOutput']/method[@name='setStepTrackerAllData' and count(parameter)=5 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.StepTrackerData'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.IntervalData'] and parameter[3][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.StopWatchData'] and parameter[4][@type='java.lang.Boolean'] and parameter[5][@type='java.lang.Boolean']]"
			[Register ("setStepTrackerAllData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;Ljava/lang/Boolean;Ljava/lang/Boolean;)V", "GetSetStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetStepTrackerAllData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData p1, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData p2, global::Java.Lang.Boolean p3, global::Java.Lang.Boolean p4);

		}
	}
}
