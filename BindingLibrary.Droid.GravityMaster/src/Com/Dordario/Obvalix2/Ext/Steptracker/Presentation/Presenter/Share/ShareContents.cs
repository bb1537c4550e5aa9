/*
 * Exposes a Java class made of string and integer constants, plus a parameterless constructor.
 * Each constant is a C# const tied by its Register attribute to a Java field name. Because C#
 * consts are copied into calling code at compile time, reading one makes no JNI call, and callers
 * keep the value they were compiled with. The instance members below only create or wrap the Java
 * object and connect it to this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/ShareContents", DoNotGenerateAcw=true)]
	public class ShareContents : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='PACKAGE_NAME_INSTAGRAM']"
		[Register ("PACKAGE_NAME_INSTAGRAM")]
		public const string PackageNameInstagram = (string) "com.instagram.android";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_BASE_URL']"
		[Register ("SERVER_BASE_URL")]
		public const string ServerBaseUrl = (string) "https://share-server.example/";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_DATA_API_KEY']"
		[Register ("SERVER_DATA_API_KEY")]
		public const string ServerDataApiKey = (string) "YOUR_API_KEY";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_DATA_TERMINAL_DATE_FORMAT']"
		[Register ("SERVER_DATA_TERMINAL_DATE_FORMAT")]
		public const string ServerDataTerminalDateFormat = (string) "yyyyMMddHHmmss";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_DOWNLOAD_URL']"
		[Register ("SERVER_DOWNLOAD_URL")]
		public const string ServerDownloadUrl = (string) "https://share-server.example/gsapi/qxsa8/sharedata/download/";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_KEY_API_KEY']"
		[Register ("SERVER_KEY_API_KEY")]
		public const string ServerKeyApiKey = (string) "api_key";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_KEY_ID']"
		[Register ("SERVER_KEY_ID")]
		public const string ServerKeyId = (string) "id";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_KEY_SHARE_DATA']"
		[Register ("SERVER_KEY_SHARE_DATA")]
		public const string ServerKeyShareData = (string) "sharedata";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_KEY_TERMINAL_DATE']"
		[Register ("SERVER_KEY_TERMINAL_DATE")]
		public const string ServerKeyTerminalDate = (string) "terminal_date";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SERVER_KEY_TYPE']"
		[Register ("SERVER_KEY_TYPE")]
		public const string ServerKeyType = (string) "type";


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SHARE_LOG_MODE_DELETE']"
		[Register ("SHARE_LOG_MODE_DELETE")]
		public const int ShareLogModeDelete = (int) 1;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='SHARE_LOG_MODE_DISPLAY']"
		[Register ("SHARE_LOG_MODE_DISPLAY")]
		public const int ShareLogModeDisplay = (int) 0;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='TYPE_INTERVAL']"
		[Register ("TYPE_INTERVAL")]
		public const int TypeInterval = (int) 4;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/field[@name='TYPE_STEP_TRACKER']"
		[Register ("TYPE_STEP_TRACKER")]
		public const int TypeStepTracker = (int) 1;

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so lookups resolve against
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI class handle the runtime uses as this wrapper's threshold when deciding between
		/// virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a managed subclass differs from it, and that
		/// difference is how the runtime recognises one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; no Java constructor runs.
		/// </summary>
		protected ShareContents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share']/class[@name='ShareContents']/constructor[@name='ShareContents' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShareContents ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set already when the runtime activates a managed subclass for an object Java
			// constructed; returning avoids a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The constructor takes no arguments, so a null argument pointer is passed and no
			// try/finally is needed.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef lets the wrapper take over the returned local reference instead of
			// leaving it in the JNI local table.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			// For this exact type the object already exists; for a managed subclass this runs the
			// Java constructor, after the handle is set.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Binds the Java class name to this type; the constructor and the properties above read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/ShareContents", typeof (ShareContents));
	}
}
