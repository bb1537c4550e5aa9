/*
 * Wraps the Java class com/dordario/obvalix2/ext/common/util/GFont, exposing two string constants,
 * a static Instance getter, and the instance methods checkIfInAssets and set. Every read of
 * Instance calls Java's static getInstance. The instance methods marshal their arguments, call
 * Java, and release any temporary strings. The two virtual methods also have handler pairs, so
 * calls made from Java reach a managed subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/util/GFont", DoNotGenerateAcw=true)]
	public class GFont : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']/field[@name='GFONT_FILE']"
		[Register ("GFONT_FILE")]
		public const string GfontFile = (string) "CO2-Regular.ttf";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']/field[@name='GFONT_WEB_DIR']"
		[Register ("GFONT_WEB_DIR")]
		public const string GfontWebDir = (string) "obb/assets/web/gravityMaster";

		/// <summary>
		/// Shared JNI member table for GFont; it resolves the class and caches method IDs by name
		/// and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/util/GFont", typeof (GFont));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The threshold members below let the runtime call non-virtually when the peer is a
		/// managed subclass, which avoids endless recursion between Java and the override.
		/// </summary>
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
		/// Wraps an existing Java object, for example the reference returned by Instance.
		/// </summary>
		protected GFont (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GFont? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/util/GFont;", "")]
			get {
				// Static members need no receiver. Register carries an empty connector because
				// static methods cannot be overridden from managed code.
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/util/GFont;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GFont> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegates for the two overridable methods, built on first use by their
		/// Get…Handler methods.
		/// </summary>
		static Delegate cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_set_Landroid_widget_TextView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']/method[@name='checkIfInAssets' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkIfInAssets", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckIfInAssets_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckIfInAssets (string? p0, string? p1)
		{
			// Both Java strings are created before the try and both are deleted in finally,
			// whatever the call does.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A boolean result is a primitive, so there is no returned reference to release.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkIfInAssets.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}


		/// <summary>
		/// Connector for CheckIfInAssets, named in its Register attribute.
		/// </summary>
		static Delegate GetCheckIfInAssets_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckIfInAssets_Ljava_lang_String_Ljava_lang_String_);
			return cb_checkIfInAssets_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string arguments are copied into managed strings before the managed override runs.
		/// The bool it returns goes straight back to Java.
		/// </summary>
		static bool n_CheckIfInAssets_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GFont> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.CheckIfInAssets (p0, p1);
			return __ret;
		}

		static Delegate GetSet_Landroid_widget_TextView_Handler ()
		{
			if (cb_set_Landroid_widget_TextView_ == null)
				cb_set_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Landroid_widget_TextView_);
			return cb_set_Landroid_widget_TextView_;
		}

		/// <summary>
		/// Wraps the Java TextView without taking ownership, then calls the managed Set.
		/// </summary>
		static void n_Set_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GFont> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Set (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GFont']/method[@name='set' and count(parameter)=1 and parameter[1][@type='android.widget.TextView']]"
		[Register ("set", "(Landroid/widget/TextView;)V", "GetSet_Landroid_widget_TextView_Handler")]
		public virtual unsafe void Set (global::Android.Widget.TextView? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Landroid/widget/TextView;)V", this, __args);
			} finally {
				// Keeps the TextView peer alive until Java has used its handle.
				GC.KeepAlive (p0);
			}
		}

	}
}
