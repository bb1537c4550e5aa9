/*
 * Wraps a Java class that offers a static Instance, an asset check taking two strings, and a Set
 * call that takes a TextView. It also mirrors two of the class's string constants. Managed calls
 * convert string arguments into temporary Java strings or pass object handles, invoke the Java
 * method through the shared _members table, and clean up in finally blocks. Each instance method
 * has a cached delegate and an n_ callback, so Java can reach a managed override.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/util/GFont", DoNotGenerateAcw=true)]
	public partial class GFont : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']/field[@name='GFONT_FILE']"
		[Register ("GFONT_FILE")]
		public const string GfontFile = (string) "CO2-Regular.ttf";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']/field[@name='GFONT_WEB_DIR']"
		[Register ("GFONT_WEB_DIR")]
		public const string GfontWebDir = (string) "obb/assets/web/gravityMaster";

		/// <summary>
		/// Binds this wrapper to the Java class by JNI name. All calls look up method IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/util/GFont", typeof (GFont));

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
		/// Wraps an existing Java reference. The transfer argument decides whether the wrapper owns
		/// that reference.
		/// </summary>
		protected GFont (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']/method[@name='getInstance' and count(parameter)=0]"

		public static unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GFont Instance {
			// The handler name is empty, so getInstance is never called back into managed code.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GFont;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GFont;";
				try {
					// A static call with no arguments. Its result is wrapped with TransferLocalRef
					// below.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GFont> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for CheckIfInAssets overrides.
		/// </summary>
		static global::System.Delegate? cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_;

		static Delegate GetCheckIfInAssets_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckIfInAssets_Ljava_lang_String_Ljava_lang_String_);
			return cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for an overriding object. It copies both Java strings without taking
		/// their references, runs the managed override, and returns the bool directly.
		/// </summary>
		static bool n_CheckIfInAssets_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GFont> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckIfInAssets (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']/method[@name='checkIfInAssets' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkIfInAssets", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckIfInAssets_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckIfInAssets (string? p0, string? p1)
		{
			const string __id = "checkIfInAssets.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Each string gets its own local Java reference, and both are deleted in the finally
			// block even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The boolean comes back as a value, not a reference, so there is nothing to
				// release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached callback delegate for Set overrides.
		/// </summary>
		static global::System.Delegate? cb_set_Landroid_widget_TextView_;

		static Delegate GetSet_Landroid_widget_TextView_Handler ()
		{
			if (cb_set_Landroid_widget_TextView_ is null)
				cb_set_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Landroid_widget_TextView_);
			return cb_set_Landroid_widget_TextView_;
		}

		/// <summary>
		/// Java-side entry for set. It wraps the borrowed TextView reference and forwards it to the
		/// managed Set.
		/// </summary>
		static void n_Set_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GFont> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Set (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GFont']/method[@name='set' and count(parameter)=1 and parameter[1][@type='android.widget.TextView']]"
		[Register ("set", "(Landroid/widget/TextView;)V", "GetSet_Landroid_widget_TextView_Handler")]
		public virtual unsafe void Set (global::Android.Widget.TextView? p0)
		{
			const string __id = "set.(Landroid/widget/TextView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TextView is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A void call, so there is no returned reference to convert or release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the TextView wrapper alive until the Java call completes, so its handle
				// stays valid during the call.
				GC.KeepAlive (p0);
			}
		}
	}
}
