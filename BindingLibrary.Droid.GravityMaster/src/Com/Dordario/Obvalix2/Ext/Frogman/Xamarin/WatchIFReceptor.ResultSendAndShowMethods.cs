/*
 * Binds the methods of a Java class to C# in both directions. Each virtual C# method packs its
 * arguments into JNI values and calls the Java method through _members, using a "name.signature"
 * string. Each static n_ method works the other way: it turns the raw JNI handles it gets from
 * Java back into managed objects and calls the matching virtual C# method, so an override in a C#
 * subclass sees calls made on the Java side. The Get...Handler methods build and cache the
 * delegate that wraps each n_ method, and the Register attribute on each virtual method names its
 * handler so the runtime can find it. The static methods name no handler, so calls through them
 * only go from C# to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']"
	public partial class WatchIFReceptor : Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on OnTideDataResults, and reached
		/// only through that name, never by a direct call here. The runtime asks for it when it
		/// registers native methods for a Java class that stands for a C# subclass. The delegate is
		/// built on the first request and kept in the cb_ field, so later requests reuse it. The
		/// field also holds a reference that keeps the delegate from being collected while Java can
		/// still call through it.
		/// </summary>
		static Delegate GetOnTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ is null)
				cb_onTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_);
			return cb_onTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. jnienv is the JNI environment and native__this
		/// is the receiving Java object. The other pointers are local references owned by the
		/// calling JNI frame. Each one is resolved to a managed object before the virtual method
		/// runs.
		/// </summary>
		static void n_OnTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer leaves ownership of each reference with the Java frame, which frees it
			// when the native call returns, so this code must not delete it. GetObject returns the
			// managed wrapper already tied to the Java object or creates a new one.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null java.lang.Boolean arrives as a zero handle, and GetObject then yields null.
			// The null-forgiving operator only silences the nullable warning, so an override still
			// has to accept a null p0.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a .NET string and returns null for a zero
			// handle, which is why p1 is declared nullable.
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Because OnTideDataResults is virtual, this reaches the most derived C# override. A
			// call to the base body goes back out to the Java implementation.
			__this.OnTideDataResults (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as above, for OnWatchCountResults. The PPIL shape carries the int by
		/// value, so only one argument is a reference.
		/// </summary>
		static Delegate GetOnWatchCountResults_ILandroid_content_Context_Handler ()
		{
			if (cb_onWatchCountResults_ILandroid_content_Context_ is null)
				cb_onWatchCountResults_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnWatchCountResults_ILandroid_content_Context_);
			return cb_onWatchCountResults_ILandroid_content_Context_;
		}

		/// <summary>
		/// p0 is a plain JNI int and needs no conversion. Only the Context reference is wrapped
		/// before OnWatchCountResults runs.
		/// </summary>
		static void n_OnWatchCountResults_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWatchCountResults (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for OnWatchStatus. PPILL matches an int followed by two references, the String
		/// and the Context.
		/// </summary>
		static Delegate GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ is null)
				cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_);
			return cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// The conversions follow the JNI signature order (int, String, Context), so each value
		/// lands in the parameter at the same position.
		/// </summary>
		static void n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string becomes a null p1 here rather than an empty string.
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWatchStatus (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ReceptDivingLog. PPLL matches one reference for the nested DivingLogDateList
		/// object and one for the Context.
		/// </summary>
		static Delegate GetReceptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_Handler ()
		{
			if (cb_receptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_ is null)
				cb_receptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ReceptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_);
			return cb_receptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_;
		}

		static void n_ReceptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java object is wrapped as the nested DivingLogDateList type, the type named in
			// the JNI signature as WatchIFReceptor$DivingLogDateList.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceptDivingLog (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for SendAppDate. In PPLD the D is a double passed by value after the Date
		/// reference.
		/// </summary>
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			if (cb_sendAppDate_Ljava_util_Date_D is null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// p1 arrives as a raw JNI double and goes through unchanged. Only the Date needs wrapping.
		/// </summary>
		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendAppDate (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for SendHomeMenuData. PPLLL matches its three references: the Context, the
		/// String and the output object.
		/// </summary>
		static Delegate GetSendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
		{
			if (cb_sendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ is null)
				cb_sendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
			return cb_sendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		}

		/// <summary>
		/// Unlike OnTideDataResults, the Context comes first here and the string second, so the
		/// conversions below follow that order.
		/// </summary>
		static void n_SendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The third reference is wrapped behind the IWatchIFReceptorOutput interface. That
			// interface corresponds to WatchIFReceptor$WatchIFReceptorOutput in the JNI signature.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p2 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SendHomeMenuData (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for SetFMWTideAppDateCallback. PPL matches its single reference argument.
		/// </summary>
		static Delegate GetSetFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_Handler ()
		{
			if (cb_setFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_ is null)
				cb_setFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_);
			return cb_setFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_;
		}

		static void n_SetFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java callback object is wrapped behind the IFMWTideAppDateCallback interface
			// before it is handed to the virtual setter.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IFMWTideAppDateCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IFMWTideAppDateCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFMWTideAppDateCallback (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ShowDisplayMapSetting. PPLL matches the Context followed by the String.
		/// </summary>
		static Delegate GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_);
			return cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The string is the second argument, after the Context. Swapping these two conversions
			// would give GetString the handle of the Context object.
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowDisplayMapSetting (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ShowDivingLogDetail. It has the same (Context, String) shape and caching as
		/// ShowDisplayMapSetting.
		/// </summary>
		static Delegate GetShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_);
			return cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A null Java string reaches the override as a null p1.
			__this.ShowDivingLogDetail (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ShowDivingLogList, again with the (Context, String) shape.
		/// </summary>
		static Delegate GetShowDivingLogList_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowDivingLogList_Landroid_content_Context_Ljava_lang_String_);
			return cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ShowDivingLogList_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowDivingLogList (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ShowLocationIndicatorDialog, which takes a single Context reference (PPL).
		/// </summary>
		static Delegate GetShowLocationIndicatorDialog_Landroid_content_Context_Handler ()
		{
			if (cb_showLocationIndicatorDialog_Landroid_content_Context_ is null)
				cb_showLocationIndicatorDialog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowLocationIndicatorDialog_Landroid_content_Context_);
			return cb_showLocationIndicatorDialog_Landroid_content_Context_;
		}

		static void n_ShowLocationIndicatorDialog_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowLocationIndicatorDialog (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for ShowTideSetting, the last of the (Context, String) handlers.
		/// </summary>
		static Delegate GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_);
			return cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a C# override of ShowTideSetting receive calls made on the
			// Java side.
			__this.ShowTideSetting (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onTideDataResults' and count(parameter)=3 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onTideDataResults", "(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V", "GetOnTideDataResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnTideDataResults (global::Java.Lang.Boolean? p0, string? p1, global::Android.Content.Context? p2)
		{
			// NewString makes a Java copy of p1 as a JNI local reference, or a zero handle when p1
			// is null. It is created before the try, so the finally only runs once there is a
			// value to delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// One stack slot per Java parameter, in signature order. stackalloc needs the
				// unsafe modifier, and the slots are released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null wrapper is passed as a zero handle, which Java sees as null. Otherwise
				// the wrapper's existing Handle is used, and no new reference is created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The method is found by its "name.signature" string. When this object is a C#
				// subclass, the Java implementation is called non-virtually, so an override that
				// calls base does not loop back into itself through n_OnTideDataResults.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onTideDataResults.(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Deleting in finally frees the local-reference slot even when the Java method
				// throws. Without it, repeated calls within one native frame would fill the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				// Only raw handles went into __args. These calls stop the collector from
				// finalizing p0 or p2, and so releasing their Java references, before the Java
				// method has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchConnection' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("onWatchConnection", "(Z)V", "")]
		public static unsafe void OnWatchConnection (bool p0)
		{
			// A static call on the Java class with no receiving object. The bool is passed as a
			// JNI boolean. Because the Register attribute names no handler, this method cannot be
			// overridden in C# and Java calls to it never reach C#.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("onWatchConnection.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchCountResults' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
		[Register ("onWatchCountResults", "(ILandroid/content/Context;)V", "GetOnWatchCountResults_ILandroid_content_Context_Handler")]
		public virtual unsafe void OnWatchCountResults (int p0, global::Android.Content.Context? p1)
		{
			// Only p1 is a reference. The int is copied into its slot, so nothing here needs a
			// local reference deleted and only p1 needs to be kept alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchCountResults.(ILandroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchStatus' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onWatchStatus", "(ILjava/lang/String;Landroid/content/Context;)V", "GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnWatchStatus (int p0, string? p1, global::Android.Content.Context? p2)
		{
			// Same string handling as OnTideDataResults. The int comes first here, so the string
			// goes in the second slot.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchStatus.(ILjava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// The string's local reference is freed even if the Java call throws. p2 stays
				// alive until the call has finished.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='receptDivingLog' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.DivingLogDateList'] and parameter[2][@type='android.content.Context']]"
		[Register ("receptDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;Landroid/content/Context;)V", "GetReceptDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Landroid_content_Context_Handler")]
		public virtual unsafe void ReceptDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList? p0, global::Android.Content.Context? p1)
		{
			// No string parameter, so no local reference is created. Both wrappers only need to
			// stay alive for the duration of the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The $ in the signature names DivingLogDateList as a nested class of
				// WatchIFReceptor, the form JNI uses for inner classes.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receptDivingLog.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendAppDate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
		[Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date? p0, double p1)
		{
			// Mixes one reference, the Date, with one primitive, the double. Only the reference
			// needs GC.KeepAlive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The double goes straight into its slot as a JNI double (D), with no conversion.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendAppDate.(Ljava/util/Date;D)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "")]
		public static unsafe void SendGoogleAnalyticsScreenName (string? p0)
		{
			// Static method with a string: the local reference is freed in finally.
			// InvokeVoidMethod is called on the class with no instance.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("sendGoogleAnalyticsScreenName.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendHomeMenuData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.WatchIFReceptorOutput']]"
		[Register ("sendHomeMenuData", "(Landroid/content/Context;Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetSendHomeMenuData_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void SendHomeMenuData (global::Android.Content.Context? p0, string? p1, global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput? p2)
		{
			// The string sits between the two references, so native_p1 fills the middle slot.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The cast requires any IWatchIFReceptorOutput implementation to derive from
				// Java.Lang.Object. Any other implementation throws InvalidCastException here,
				// before Java is called, and the finally still deletes native_p1.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendHomeMenuData.(Landroid/content/Context;Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='setFMWTideAppDateCallback' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.FMWTideAppDateCallback']]"
		[Register ("setFMWTideAppDateCallback", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMWTideAppDateCallback;)V", "GetSetFMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_FMWTideAppDateCallback_Handler")]
		public virtual unsafe void SetFMWTideAppDateCallback (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IFMWTideAppDateCallback? p0)
		{
			// The same cast rule applies to IFMWTideAppDateCallback. A null p0 reaches Java as a
			// null callback.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFMWTideAppDateCallback.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMWTideAppDateCallback;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='shouldKeepConnectionToWatch' and count(parameter)=0]"
		[Register ("shouldKeepConnectionToWatch", "()V", "")]
		public static unsafe void ShouldKeepConnectionToWatch ()
		{
			// The signature ()V has no parameters, so null is passed in place of an argument
			// array.
			_members.StaticMethods.InvokeVoidMethod ("shouldKeepConnectionToWatch.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='shouldShowLocationIndicatorGuide' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("shouldShowLocationIndicatorGuide", "(Z)V", "")]
		public static unsafe void ShouldShowLocationIndicatorGuide (bool p0)
		{
			// The bool is passed as a JNI boolean, matching the Z in the (Z)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("shouldShowLocationIndicatorGuide.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showDisplayMapSetting' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showDisplayMapSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowDisplayMapSetting (global::Android.Content.Context? p0, string? p1)
		{
			// The Context goes in slot 0 and the string in slot 1, in the (Context, String) order
			// of the signature.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showDisplayMapSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// The string's local reference is freed in finally, and the Context wrapper is
				// kept alive until the Java call returns.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showDivingLogDetail' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showDivingLogDetail", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowDivingLogDetail (global::Android.Content.Context? p0, string? p1)
		{
			// Same (Context, String) pattern as ShowDisplayMapSetting, calling showDivingLogDetail
			// on the Java side.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showDivingLogDetail.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showDivingLogList' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showDivingLogList", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDivingLogList_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowDivingLogList (global::Android.Content.Context? p0, string? p1)
		{
			// Same (Context, String) pattern, calling showDivingLogList on the Java side.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showDivingLogList.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showLocationIndicatorDialog' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showLocationIndicatorDialog", "(Landroid/content/Context;)V", "GetShowLocationIndicatorDialog_Landroid_content_Context_Handler")]
		public virtual unsafe void ShowLocationIndicatorDialog (global::Android.Content.Context? p0)
		{
			// Takes a single reference and no string, so the finally only keeps p0 alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null Context is sent to Java as a zero handle, not rejected on the C# side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showLocationIndicatorDialog.(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
