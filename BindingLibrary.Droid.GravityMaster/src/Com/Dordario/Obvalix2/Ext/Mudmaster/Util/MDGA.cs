/*
 * Binds a Java class that holds 25 string constants, which are copied here as C# const fields,
 * plus a parameterless constructor that creates the Java object. Every JNI lookup goes through one
 * static peer-members table keyed by the Java class name. The peer properties hand that table and
 * its class handle to the Java.Lang.Object base, which uses them to route calls. The constructor
 * creates the Java instance in two steps around SetHandle, so the managed wrapper owns the Java
 * object once construction ends.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Util {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/util/MDGA", DoNotGenerateAcw=true)]
	public partial class MDGA : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI handle of the Java class as resolved by _members, for other binding code
		/// in the assembly that needs the raw class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the runtime, which uses it to find Java methods and
		/// fields for this peer.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for. When the runtime type is a managed subclass, calls go through
		/// virtual dispatch so its overrides run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists, so no new Java instance
		/// is created here.
		/// </summary>
		protected MDGA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG001']"
		[Register ("GA_MSG001")]
		public const string GaMsg001 = (string) "MMWStepTrackerCalendar";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG002']"
		[Register ("GA_MSG002")]
		public const string GaMsg002 = (string) "MMWStepTrackerDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG003']"
		[Register ("GA_MSG003")]
		public const string GaMsg003 = (string) "MMWActivityList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG004']"
		[Register ("GA_MSG004")]
		public const string GaMsg004 = (string) "MMWActivityDelete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG005']"
		[Register ("GA_MSG005")]
		public const string GaMsg005 = (string) "MMWActivityDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG006']"
		[Register ("GA_MSG006")]
		public const string GaMsg006 = (string) "MMWActivityChangeTitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG007']"
		[Register ("GA_MSG007")]
		public const string GaMsg007 = (string) "MMWActivityMapAll";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG008']"
		[Register ("GA_MSG008")]
		public const string GaMsg008 = (string) "MMWActivityDeletePicture";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG009']"
		[Register ("GA_MSG009")]
		public const string GaMsg009 = (string) "MMWActivityMorePicture";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG010']"
		[Register ("GA_MSG010")]
		public const string GaMsg010 = (string) "MMWActivityAlbum";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG011']"
		[Register ("GA_MSG011")]
		public const string GaMsg011 = (string) "MMWActivityOutputGPX";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG012']"
		[Register ("GA_MSG012")]
		public const string GaMsg012 = (string) "MMWPointList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG013']"
		[Register ("GA_MSG013")]
		public const string GaMsg013 = (string) "MMWPointDelete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG014']"
		[Register ("GA_MSG014")]
		public const string GaMsg014 = (string) "MMWPointDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG015']"
		[Register ("GA_MSG015")]
		public const string GaMsg015 = (string) "MMWPointChangeTitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG016']"
		[Register ("GA_MSG016")]
		public const string GaMsg016 = (string) "MMWPointChangeMemo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG017']"
		[Register ("GA_MSG017")]
		public const string GaMsg017 = (string) "MMWPointChangeAltitude";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG018']"
		[Register ("GA_MSG018")]
		public const string GaMsg018 = (string) "MMWLocationPointDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG019']"
		[Register ("GA_MSG019")]
		public const string GaMsg019 = (string) "MMWLocationPointClear";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG020']"
		[Register ("GA_MSG020")]
		public const string GaMsg020 = (string) "MMWLocationIndicatorGuide";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG021']"
		[Register ("GA_MSG021")]
		public const string GaMsg021 = (string) "MMWUnitSettings";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG022']"
		[Register ("GA_MSG022")]
		public const string GaMsg022 = (string) "MMWUnitSettingsConnectInfoDialog";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG023']"
		[Register ("GA_MSG023")]
		public const string GaMsg023 = (string) "MMWProfileSettings";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG024']"
		[Register ("GA_MSG024")]
		public const string GaMsg024 = (string) "MMWProfileSettingsConnectInfoDialog";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/field[@name='GA_MSG025']"
		[Register ("GA_MSG025")]
		public const string GaMsg025 = (string) "MMWWalkThrough";

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDGA']/constructor[@name='MDGA' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MDGA () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when the Java side built the object first and the
			// runtime is now activating its managed peer. Creating another Java instance here
			// would leave two objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() rather than MDGA, so a managed subclass gets an instance of its own
			// Java class instead of the plain MDGA class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the peer take over the local reference returned by
			// StartCreateInstance, so the reference is not released separately afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the creation started two lines above, with the same "()V" signature. It
			// comes after SetHandle, so the peer already holds the Java object when construction
			// finishes.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static table keyed by the JNI class name, and the source of every class handle and
		/// member lookup in this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/util/MDGA", typeof (MDGA));
	}
}
