/*
 * Binds a Java class that is reached through the static Instance property; it has no public
 * constructor. SetActiveWatchName passes a string to a static Java method. Both members go through
 * the shared _members table, and the Java class, not this wrapper, keeps any state they change.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMPreferenceManager']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/FMPreferenceManager", DoNotGenerateAcw=true)]
	public partial class FMPreferenceManager : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class and method IDs that Instance and SetActiveWatchName look up by
		/// their "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/FMPreferenceManager", typeof (FMPreferenceManager));
		internal static new IntPtr class_ref {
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
		/// This is the only constructor, so C# code gets objects of this type from Instance or from
		/// the runtime wrapping a Java object.
		/// </summary>
		protected FMPreferenceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMPreferenceManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMPreferenceManager? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMPreferenceManager;", "")]
			get {
				// GetObject takes ownership of the returned local reference and either reuses an
				// existing peer or creates a new one. A null result from Java gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMPreferenceManager> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMPreferenceManager;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMPreferenceManager']/method[@name='setActiveWatchName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setActiveWatchName", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetActiveWatchName (string? p0)
		{
			// A null p0 gives a zero handle, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setActiveWatchName.(Ljava/lang/String;)V", __args);
			} finally {
				// Freed even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
