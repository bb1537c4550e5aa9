using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/RMGA", DoNotGenerateAcw=true)]
	public class RMGA : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG001']"
		[Register ("GA_MSG001")]
		public const string GaMsg001 = (string) "RMWActivityList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG002']"
		[Register ("GA_MSG002")]
		public const string GaMsg002 = (string) "RMWActivityDelete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG003']"
		[Register ("GA_MSG003")]
		public const string GaMsg003 = (string) "RMWActivityDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG004']"
		[Register ("GA_MSG004")]
		public const string GaMsg004 = (string) "RMWActivitySelectThumbnail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG005']"
		[Register ("GA_MSG005")]
		public const string GaMsg005 = (string) "RMWActivityChangeTitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG006']"
		[Register ("GA_MSG006")]
		public const string GaMsg006 = (string) "RMWActivityMorePicture";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG007']"
		[Register ("GA_MSG007")]
		public const string GaMsg007 = (string) "RMWActivityDeletePicture";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG008']"
		[Register ("GA_MSG008")]
		public const string GaMsg008 = (string) "RMWActivityMapAll";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG009']"
		[Register ("GA_MSG009")]
		public const string GaMsg009 = (string) "RMWActivity3DMap";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG010']"
		[Register ("GA_MSG010")]
		public const string GaMsg010 = (string) "RMWActivityAlbum";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG011']"
		[Register ("GA_MSG011")]
		public const string GaMsg011 = (string) "RMWPointList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG012']"
		[Register ("GA_MSG012")]
		public const string GaMsg012 = (string) "RMWPointDelete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG013']"
		[Register ("GA_MSG013")]
		public const string GaMsg013 = (string) "RMWPointDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG014']"
		[Register ("GA_MSG014")]
		public const string GaMsg014 = (string) "RMWPointChangeTitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG015']"
		[Register ("GA_MSG015")]
		public const string GaMsg015 = (string) "RMWPointChangeMemo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG016']"
		[Register ("GA_MSG016")]
		public const string GaMsg016 = (string) "RMWPointMapAll";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG017']"
		[Register ("GA_MSG017")]
		public const string GaMsg017 = (string) "RMWRouteListFirstCoaching";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG018']"
		[Register ("GA_MSG018")]
		public const string GaMsg018 = (string) "RMWRouteListSelectNewCreate";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG019']"
		[Register ("GA_MSG019")]
		public const string GaMsg019 = (string) "RMWRouteList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG020']"
		[Register ("GA_MSG020")]
		public const string GaMsg020 = (string) "RMWRouteDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG021']"
		[Register ("GA_MSG021")]
		public const string GaMsg021 = (string) "RMWRouteDetailMapDownLoad";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG022']"
		[Register ("GA_MSG022")]
		public const string GaMsg022 = (string) "RMWRouteDetailMapAll";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG023']"
		[Register ("GA_MSG023")]
		public const string GaMsg023 = (string) "RMWRouteDetail3DMap";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG024']"
		[Register ("GA_MSG024")]
		public const string GaMsg024 = (string) "RMWRouteDelete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG025']"
		[Register ("GA_MSG025")]
		public const string GaMsg025 = (string) "RMWRouteCreateFirstDialog";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG026']"
		[Register ("GA_MSG026")]
		public const string GaMsg026 = (string) "RMWRouteCreateStartPoint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG027']"
		[Register ("GA_MSG027")]
		public const string GaMsg027 = (string) "RMWRouteCreateSelectMypoint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG028']"
		[Register ("GA_MSG028")]
		public const string GaMsg028 = (string) "RMWRouteCreateGoalPoint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG029']"
		[Register ("GA_MSG029")]
		public const string GaMsg029 = (string) "RMWRouteCreateRouteDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG030']"
		[Register ("GA_MSG030")]
		public const string GaMsg030 = (string) "RMWRouteCreateStopoverFirstDialog";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG031']"
		[Register ("GA_MSG031")]
		public const string GaMsg031 = (string) "RMWRouteCreateStopover";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG032']"
		[Register ("GA_MSG032")]
		public const string GaMsg032 = (string) "RMWRouteCreateFinish";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG033']"
		[Register ("GA_MSG033")]
		public const string GaMsg033 = (string) "RMWRouteCreateWatchTransfer";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG034']"
		[Register ("GA_MSG034")]
		public const string GaMsg034 = (string) "RMWRouteCreate3DMap";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG035']"
		[Register ("GA_MSG035")]
		public const string GaMsg035 = (string) "RMWRouteCreateActivityDataSelect";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG036']"
		[Register ("GA_MSG036")]
		public const string GaMsg036 = (string) "RMWRouteCreateActivity";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG037']"
		[Register ("GA_MSG037")]
		public const string GaMsg037 = (string) "RMWRouteCreateActivityStopover";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG038']"
		[Register ("GA_MSG038")]
		public const string GaMsg038 = (string) "RMWRouteCreateActivityFinish";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG039']"
		[Register ("GA_MSG039")]
		public const string GaMsg039 = (string) "RMWRouteCreateExternalDataSelect";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG040']"
		[Register ("GA_MSG040")]
		public const string GaMsg040 = (string) "RMWRouteCreateExternal";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG041']"
		[Register ("GA_MSG041")]
		public const string GaMsg041 = (string) "RMWRouteCreateExternalStopover";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG042']"
		[Register ("GA_MSG042")]
		public const string GaMsg042 = (string) "RMWRouteCreateExternalFinish";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG043']"
		[Register ("GA_MSG043")]
		public const string GaMsg043 = (string) "RMWWatchConnection";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG044']"
		[Register ("GA_MSG044")]
		public const string GaMsg044 = (string) "RMWWatchDataUptake";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG045']"
		[Register ("GA_MSG045")]
		public const string GaMsg045 = (string) "RMWBackUp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG046']"
		[Register ("GA_MSG046")]
		public const string GaMsg046 = (string) "RMWBackUpDataExport";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG047']"
		[Register ("GA_MSG047")]
		public const string GaMsg047 = (string) "RMWRestorationData";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG048']"
		[Register ("GA_MSG048")]
		public const string GaMsg048 = (string) "RMWTideList";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG049']"
		[Register ("GA_MSG049")]
		public const string GaMsg049 = (string) "RMWTideDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/field[@name='GA_MSG050']"
		[Register ("GA_MSG050")]
		public const string GaMsg050 = (string) "RMWWalkThrough";

		/// <summary>
		/// The GA_MSG constants above are C# const strings. Their values are copied into every
		/// calling assembly at build time and read with no JNI call. If the Java library changes a
		/// screen name, callers keep the old string until they are rebuilt against updated
		/// bindings. Each C# name GaMsgNNN corresponds to the Java field GA_MSGNNN, numbered 001 to
		/// 050 with no gaps.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Handle of the Java class from the shared peer members. It hides the base
				// class_ref so this type binds to its own Java class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base class calls look up ids in this table, so it must be the one built for the RMGA
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify where these bindings stop. The runtime uses
		/// them to tell RMGA itself from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
		/// owns the reference. It is protected so subclasses can pass the same arguments through.
		/// </summary>
		protected RMGA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI class name must match the Java class path. A mismatch fails when the type is
		/// first used rather than at build.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/RMGA", typeof (RMGA));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMGA']/constructor[@name='RMGA' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RMGA () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds a managed peer for a Java object
			// that exists. Creating a Java instance here would replace that binding with a new,
			// unrelated object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor: no parameters, returns void.
			const string __id = "()V";
			try {
				// GetType() rather than typeof(RMGA), so a managed subclass gets an instance of
				// its own Java class, not a plain RMGA.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Binds this wrapper to the new Java object and takes ownership of its local
				// reference. It must come before FinishCreateInstance, which acts on this
				// wrapper's handle.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
