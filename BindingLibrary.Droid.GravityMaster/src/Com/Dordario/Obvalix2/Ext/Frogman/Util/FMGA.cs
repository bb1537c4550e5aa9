using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/util/FMGA", DoNotGenerateAcw=true)]
	public class FMGA : global::Java.Lang.Object {
		/// <summary>
		/// Screen names reported for usage tracking. The strings are C# const copies of the Java
		/// static final values, so callers compile the text into their own assemblies and no JNI
		/// read happens. If the Java library changes a value, it is not picked up until the
		/// constant here is edited and callers are rebuilt. _members is still used by the
		/// constructor and for type lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/FMGA", typeof (FMGA));
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG001']"
		[Register ("GA_MSG001")]
		public const string GaMsg001 = (string) "FMWActivityList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG002']"
		[Register ("GA_MSG002")]
		public const string GaMsg002 = (string) "FMWActivityDelete";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG003']"
		[Register ("GA_MSG003")]
		public const string GaMsg003 = (string) "FMWActivityDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG004']"
		[Register ("GA_MSG004")]
		public const string GaMsg004 = (string) "FMWActivitySelectThumbnail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG005']"
		[Register ("GA_MSG005")]
		public const string GaMsg005 = (string) "FMWActivityChangeTitle";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG006']"
		[Register ("GA_MSG006")]
		public const string GaMsg006 = (string) "FMWActivityMorePicture";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG007']"
		[Register ("GA_MSG007")]
		public const string GaMsg007 = (string) "FMWActivityDeletePicture";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG008']"
		[Register ("GA_MSG008")]
		public const string GaMsg008 = (string) "FMWActivityMapAll";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG009']"
		[Register ("GA_MSG009")]
		public const string GaMsg009 = (string) "FMWActivity3DMap";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG010']"
		[Register ("GA_MSG010")]
		public const string GaMsg010 = (string) "FMWActivityAlbum";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG011']"
		[Register ("GA_MSG011")]
		public const string GaMsg011 = (string) "FMWPointList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG012']"
		[Register ("GA_MSG012")]
		public const string GaMsg012 = (string) "FMWPointDelete";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG013']"
		[Register ("GA_MSG013")]
		public const string GaMsg013 = (string) "FMWPointDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG014']"
		[Register ("GA_MSG014")]
		public const string GaMsg014 = (string) "FMWPointChangeTitle";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG015']"
		[Register ("GA_MSG015")]
		public const string GaMsg015 = (string) "FMWPointChangeMemo";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG016']"
		[Register ("GA_MSG016")]
		public const string GaMsg016 = (string) "FMWPointMapAll";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG017']"
		[Register ("GA_MSG017")]
		public const string GaMsg017 = (string) "FMWRouteListFirstCoaching";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG018']"
		[Register ("GA_MSG018")]
		public const string GaMsg018 = (string) "FMWRouteListSelectNewCreate";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG019']"
		[Register ("GA_MSG019")]
		public const string GaMsg019 = (string) "FMWRouteList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG020']"
		[Register ("GA_MSG020")]
		public const string GaMsg020 = (string) "FMWRouteDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG021']"
		[Register ("GA_MSG021")]
		public const string GaMsg021 = (string) "FMWRouteDetailMapDownLoad";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG022']"
		[Register ("GA_MSG022")]
		public const string GaMsg022 = (string) "FMWRouteDetailMapAll";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG023']"
		[Register ("GA_MSG023")]
		public const string GaMsg023 = (string) "FMWRouteDetail3DMap";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG024']"
		[Register ("GA_MSG024")]
		public const string GaMsg024 = (string) "FMWRouteDelete";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG025']"
		[Register ("GA_MSG025")]
		public const string GaMsg025 = (string) "FMWRouteCreateFirstDialog";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG026']"
		[Register ("GA_MSG026")]
		public const string GaMsg026 = (string) "FMWRouteCreateStartPoint";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG027']"
		[Register ("GA_MSG027")]
		public const string GaMsg027 = (string) "FMWRouteCreateSelectMypoint";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG028']"
		[Register ("GA_MSG028")]
		public const string GaMsg028 = (string) "FMWRouteCreateGoalPoint";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG029']"
		[Register ("GA_MSG029")]
		public const string GaMsg029 = (string) "FMWRouteCreateRouteDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG030']"
		[Register ("GA_MSG030")]
		public const string GaMsg030 = (string) "FMWRouteCreateStopoverFirstDialog";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG031']"
		[Register ("GA_MSG031")]
		public const string GaMsg031 = (string) "FMWRouteCreateStopover";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG032']"
		[Register ("GA_MSG032")]
		public const string GaMsg032 = (string) "FMWRouteCreateFinish";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG033']"
		[Register ("GA_MSG033")]
		public const string GaMsg033 = (string) "FMWRouteCreateWatchTransfer";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG034']"
		[Register ("GA_MSG034")]
		public const string GaMsg034 = (string) "FMWRouteCreate3DMap";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG035']"
		[Register ("GA_MSG035")]
		public const string GaMsg035 = (string) "FMWRouteCreateActivityDataSelect";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG036']"
		[Register ("GA_MSG036")]
		public const string GaMsg036 = (string) "FMWRouteCreateActivity";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG037']"
		[Register ("GA_MSG037")]
		public const string GaMsg037 = (string) "FMWRouteCreateActivityStopover";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG038']"
		[Register ("GA_MSG038")]
		public const string GaMsg038 = (string) "FMWRouteCreateActivityFinish";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG039']"
		[Register ("GA_MSG039")]
		public const string GaMsg039 = (string) "FMWRouteCreateExternalDataSelect";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG040']"
		[Register ("GA_MSG040")]
		public const string GaMsg040 = (string) "FMWRouteCreateExternal";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG041']"
		[Register ("GA_MSG041")]
		public const string GaMsg041 = (string) "FMWRouteCreateExternalStopover";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG042']"
		[Register ("GA_MSG042")]
		public const string GaMsg042 = (string) "FMWRouteCreateExternalFinish";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG043']"
		[Register ("GA_MSG043")]
		public const string GaMsg043 = (string) "FMWWatchConnection";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG044']"
		[Register ("GA_MSG044")]
		public const string GaMsg044 = (string) "FMWWatchDataUptake";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG045']"
		[Register ("GA_MSG045")]
		public const string GaMsg045 = (string) "FMWBackUp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG046']"
		[Register ("GA_MSG046")]
		public const string GaMsg046 = (string) "FMWBackUpDataExport";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG047']"
		[Register ("GA_MSG047")]
		public const string GaMsg047 = (string) "FMWRestorationData";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG048']"
		[Register ("GA_MSG048")]
		public const string GaMsg048 = (string) "FMWTideList";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG049']"
		[Register ("GA_MSG049")]
		public const string GaMsg049 = (string) "FMWTideDetail";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/field[@name='GA_MSG050']"
		[Register ("GA_MSG050")]
		public const string GaMsg050 = (string) "FMWWalkThrough";

		/// <summary>
		/// This is the FMGA class handle, owned by _members. It hides the inherited class_ref and
		/// must not be deleted by callers.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own member cache makes base-class calls resolve against the FMGA
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java.Lang.Object compares this class and type with the runtime type. A managed subclass
		/// then gets non-virtual calls into FMGA's Java code and does not loop back into its own
		/// overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java FMGA, or to activate a managed subclass
		/// created from Java. It must stay even though app code does not call it.
		/// </summary>
		protected FMGA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMGA']/constructor[@name='FMGA' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMGA () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// "()V" is the JNI signature of the no-argument Java constructor.
			const string __id = "()V";

			// Handle is already set when Java created the object first and the runtime is only
			// attaching this managed peer. Building another Java instance at that point would
			// leave the first without a peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes JNI allocate an instance of a managed subclass's Java type
			// when this is a subclass, rather than plain FMGA.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java constructor
			// on the object this wrapper now refers to.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
