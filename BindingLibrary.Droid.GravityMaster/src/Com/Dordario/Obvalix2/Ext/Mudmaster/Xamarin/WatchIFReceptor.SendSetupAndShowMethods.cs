/*
 * Connects a set of Java methods on WatchIFReceptor to managed code in both directions. For each
 * Java method, a public virtual managed method turns its arguments into JNI values and calls the
 * Java implementation through _members. A static n_ method is the entry point Java calls when a
 * managed subclass overrides that method: it turns raw JNI handles back into managed objects and
 * then calls the virtual member. A Get…Handler connector, named in the third argument of each
 * Register attribute, builds the delegate that wraps the n_ method and caches it in a cb_ field.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
    public partial class WatchIFReceptor : Java.Lang.Object
    {

        /// <summary>
        /// Entry point reached from Java. The first two arguments are the JNI environment and the
        /// Java this reference; the rest are raw handles for the Java parameters. It finds the
        /// managed peer, converts each argument and then calls the virtual SendNowMissionLogStatus,
        /// so a managed override receives the call. The bool result goes back to Java unchanged.
        /// </summary>
        static bool n_SendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // DoNotTransfer leaves the handle owned by the JNI caller, and the wrapper returned
            // here does not delete it. This matches JNI local references passed into a native
            // method, which stay valid for the call and are freed by the VM when it returns.
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string's contents into a managed string; the Java reference itself
            // stays with the caller.
            string p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Returns the existing managed wrapper for this Context handle, or creates one of the
            // Context type.
            Android.Content.Context p1 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p1, JniHandleOwnership.DoNotTransfer);
            bool __result = __this.SendNowMissionLogStatus(p0, p1);
            return __result;
        }

        /// <summary>
        /// Ties this member to the Java method sendNowMissionLogStatus. The JNI signature
        /// (Ljava/lang/String;Landroid/content/Context;)Z reads as a String and a Context in and a
        /// boolean (Z) out. The third argument names the connector the runtime calls to get the
        /// native callback used for managed overrides.
        /// </summary>
        [Register("sendNowMissionLogStatus", "(Ljava/lang/String;Landroid/content/Context;)Z", "GetSendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_Handler")]
        public virtual unsafe bool SendNowMissionLogStatus(string p0, Android.Content.Context p1)
        {
            // Creates a Java string as a local reference. The finally block deletes it, so
            // repeated calls from managed threads don't pile up local references in the limited
            // JNI reference table.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // stackalloc puts the argument block on the stack, so it needs no heap allocation
                // and lives only until this method returns. Slot order must follow the parameter
                // order in the JNI signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                // A null Context is passed as a zero handle, which Java receives as null. The cast
                // to Java.Lang.Object gives access to the Handle of the peer.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                // The lookup key is the Java method name and the JNI signature joined by a dot. It
                // must match the Java method exactly, or the method lookup fails when the call is
                // made.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("sendNowMissionLogStatus.(Ljava/lang/String;Landroid/content/Context;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Runs even if the Java call throws, so the string reference is released on every
                // path.
                JNIEnv.DeleteLocalRef(native_p0);
                // Keeps p1 reachable until Java has finished with its handle. After the handle is
                // copied into __args nothing else in the method refers to p1, so without this line
                // the wrapper could be collected during the call.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute of SendNowUnitSetting; the runtime calls it to
        /// get the delegate it binds as the Java native method. The delegate is created on the
        /// first request and cached in the cb_ field. Later requests return the same instance, and
        /// the field keeps it referenced while native code holds it.
        /// </summary>
        static Delegate GetSendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_Handler()
        {
            // The cast selects the delegate type whose shape matches n_SendNowUnitSetting: four
            // IntPtr parameters and an IntPtr result.
            if (cb_sendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_ == null)
                cb_sendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_SendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_);
            return cb_sendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_;
        }

        /// <summary>
        /// Reverse path for sendNowUnitSetting. Arguments are converted as in the boolean variant
        /// above, but the managed result is an object that has to go back to Java as a JNI
        /// reference.
        /// </summary>
        static IntPtr n_SendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p1 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p1, JniHandleOwnership.DoNotTransfer);
            // UnitSetting is the nested managed type that stands for the Java class
            // WatchIFReceptor$UnitSetting named in the signature.
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting __result = __this.SendNowUnitSetting(p0, p1);
            // ToLocalJniHandle gives Java a new local reference to the result's Java peer, and
            // Java owns that reference from here on. The managed wrapper keeps its own handle
            // untouched.
            return JNIEnv.ToLocalJniHandle(__result);
        }
#pragma warning restore 0169

        /// <summary>
        /// The part of the signature after the closing parenthesis is the return type. There, $
        /// separates the outer class WatchIFReceptor from its nested class UnitSetting, which is
        /// how JNI writes nested class names.
        /// </summary>
        [Register("sendNowUnitSetting", "(Ljava/lang/String;Landroid/content/Context;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;", "GetSendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_Handler")]
        public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting SendNowUnitSetting(string p0, Android.Content.Context p1)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                // InvokeVirtualObjectMethod returns a JniObjectReference to the Java result, not a
                // managed object; the next line does the wrapping.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("sendNowUnitSetting.(Ljava/lang/String;Landroid/content/Context;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;", this, __args);
                // TransferLocalRef hands the returned local reference to GetObject, which takes
                // ownership and disposes of it, so the result needs no DeleteLocalRef of its own.
                // If that Java object already has a managed wrapper, the existing wrapper is
                // returned.
                return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for setupLibrary, cached in its cb_ field in the same way. The cast matches
        /// the void n_ method that takes four IntPtr parameters.
        /// </summary>
        static Delegate GetSetupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_Handler()
        {
            if (cb_setupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_ == null)
                cb_setupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_SetupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_);
            return cb_setupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_;
        }

        /// <summary>
        /// Reverse path for setupLibrary. The second Java argument is resolved as the managed
        /// IEXTMudMasterObserverGroup type, so the managed SetupLibrary receives an observer object
        /// even when Java created it.
        /// </summary>
        static void n_SetupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterObserverGroup p1 = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterObserverGroup>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetupLibrary(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature takes a Context and the nested observer type
        /// WatchIFReceptor$EXTMudMasterObserverGroup and returns void (V).
        /// </summary>
        [Register("setupLibrary", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterObserverGroup;)V", "GetSetupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_Handler")]
        public virtual unsafe void SetupLibrary(Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterObserverGroup p1)
        {
            // No Java string is created in this method, so the try block only keeps both arguments
            // alive until the Java call has returned.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // p1 is typed as an interface, and the cast to Java.Lang.Object succeeds only for
                // implementations that derive from it. Callers must pass such an object, or the
                // cast throws InvalidCastException before Java is called.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setupLibrary.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterObserverGroup;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showActivityList. This delegate type matches an n_ method with five IntPtr
        /// parameters: environment, this and three Java arguments.
        /// </summary>
        static Delegate GetShowActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_showActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_showActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_ShowActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
            return cb_showActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showActivityList. Each of the two String parameters gets its own
        /// GetString conversion, in Java parameter order.
        /// </summary>
        static void n_ShowActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = Android.Runtime.JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowActivityList(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature takes a Context and two Strings and returns void.
        /// </summary>
        [Register("showActivityList", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowActivityList(Android.Content.Context p0, string p1, string p2)
        {
            // Both Java strings are created before the try block, and finally releases each one
            // with its own DeleteLocalRef.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // Three slots for the three Java parameters: the Context first, then the two
                // strings in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showActivityList.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showDisplayMapSetting; built once, then reused from its cb_ field.
        /// </summary>
        static Delegate GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler()
        {
            if (cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_);
            return cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showDisplayMapSetting: converts a Context handle and a String handle,
        /// then calls the virtual member.
        /// </summary>
        static void n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowDisplayMapSetting(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature takes a Context and a String and returns void. The three methods below
        /// that take a Context and a String use the same signature shape and the same marshaling
        /// steps.
        /// </summary>
        [Register("showDisplayMapSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowDisplayMapSetting(Android.Content.Context p0, string p1)
        {
            // The only reference created here is this string, so it is the only one deleted in
            // finally.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Slot 0 is the Context and slot 1 the string, matching the signature order.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showDisplayMapSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showLocationIndicatorDialog, lazily created and cached like the others.
        /// </summary>
        static Delegate GetShowLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_Handler()
        {
            if (cb_showLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ShowLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_);
            return cb_showLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showLocationIndicatorDialog; same conversions as for
        /// showDisplayMapSetting.
        /// </summary>
        static void n_ShowLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowLocationIndicatorDialog(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds showLocationIndicatorDialog; the signature takes a Context and a String and
        /// returns void.
        /// </summary>
        [Register("showLocationIndicatorDialog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowLocationIndicatorDialog(Android.Content.Context p0, string p1)
        {
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showLocationIndicatorDialog.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Releases the string reference. p0 is only kept alive, because its handle belongs
                // to its wrapper, not to this method.
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showLocationPoint. The delegate has five IntPtr parameters because all
        /// three Java arguments are references.
        /// </summary>
        static Delegate GetShowLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_Handler()
        {
            if (cb_showLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_ == null)
                cb_showLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_ShowLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_);
            return cb_showLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showLocationPoint. The middle argument is resolved to the nested
        /// managed type LocationPointData.
        /// </summary>
        static void n_ShowLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // GetObject with DoNotTransfer returns the existing wrapper for this Java object, or
            // creates a LocationPointData wrapper for it.
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData p1 = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData>(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = Android.Runtime.JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowLocationPoint(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature takes a Context, the nested class WatchIFReceptor$LocationPointData and a
        /// String, and returns void.
        /// </summary>
        [Register("showLocationPoint", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$LocationPointData;Ljava/lang/String;)V", "GetShowLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowLocationPoint(Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData p1, string p2)
        {
            // Only the String argument needs a new Java object; the other two already have Java
            // peers.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // A null LocationPointData is passed as a zero handle, just like a null Context.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showLocationPoint.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$LocationPointData;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deletes the one local reference this method created, then keeps both wrapper
                // arguments alive until Java has finished with their handles.
                JNIEnv.DeleteLocalRef(native_p2);
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showProfileSetting, cached after the first request.
        /// </summary>
        static Delegate GetShowProfileSetting_Landroid_content_Context_Ljava_lang_String_Handler()
        {
            if (cb_showProfileSetting_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showProfileSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ShowProfileSetting_Landroid_content_Context_Ljava_lang_String_);
            return cb_showProfileSetting_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showProfileSetting; converts a Context and a String, then calls the
        /// virtual member.
        /// </summary>
        static void n_ShowProfileSetting_Landroid_content_Context_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowProfileSetting(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds showProfileSetting with the Context-and-String signature returning void.
        /// </summary>
        [Register("showProfileSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowProfileSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowProfileSetting(Android.Content.Context p0, string p1)
        {
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showProfileSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showStepTrackerCalendarAtDate. The delegate matches an n_ method with five
        /// IntPtr parameters and no result.
        /// </summary>
        static Delegate GetShowStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_showStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_showStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_ShowStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
            return cb_showStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showStepTrackerCalendarAtDate. Both String handles are converted in
        /// order, and the Context is converted before them.
        /// </summary>
        static void n_ShowStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = Android.Runtime.JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowStepTrackerCalendarAtDate(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature takes a Context and two Strings and returns void, the same shape as
        /// showActivityList.
        /// </summary>
        [Register("showStepTrackerCalendarAtDate", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowStepTrackerCalendarAtDate(Android.Content.Context p0, string p1, string p2)
        {
            // Two string references are created here, and finally deletes each one.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // Three slots for Context, p1 and p2, in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showStepTrackerCalendarAtDate.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showStepTrackerTodayDetail, created once and then returned from its cb_
        /// field.
        /// </summary>
        static Delegate GetShowStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_Handler()
        {
            if (cb_showStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ShowStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_);
            return cb_showStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for showStepTrackerTodayDetail; converts a Context and a String.
        /// </summary>
        static void n_ShowStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowStepTrackerTodayDetail(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds showStepTrackerTodayDetail with the Context-and-String signature returning void.
        /// </summary>
        [Register("showStepTrackerTodayDetail", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowStepTrackerTodayDetail(Android.Content.Context p0, string p1)
        {
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showStepTrackerTodayDetail.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showUnitSetting. The cast matches an n_ method with four IntPtr parameters
        /// followed by two bool parameters.
        /// </summary>
        static Delegate GetShowUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZHandler()
        {
            if (cb_showUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ == null)
                cb_showUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLZZ_V)n_ShowUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ);
            return cb_showUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ;
        }

        /// <summary>
        /// Java boolean arguments arrive directly as bool, so p2 and p3 need no conversion and are
        /// passed through unchanged. Only the two reference arguments go through GetObject and
        /// GetString.
        /// </summary>
        static void n_ShowUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, bool p3)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowUnitSetting(p0, p1, p2, p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// In the JNI signature the two Z codes after the String are two boolean parameters, and V
        /// is the void return.
        /// </summary>
        [Register("showUnitSetting", "(Landroid/content/Context;Ljava/lang/String;ZZ)V", "GetShowUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZHandler")]
        public virtual unsafe void ShowUnitSetting(Android.Content.Context p0, string p1, bool p2, bool p3)
        {
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                // Four slots: the Context, the string, then the two booleans in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                // The booleans are stored by value, so they hold no references that would need
                // releasing or keeping alive.
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showUnitSetting.(Landroid/content/Context;Ljava/lang/String;ZZ)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for showWalkThrough. The delegate matches an n_ method whose two bool
        /// parameters sit between IntPtr parameters.
        /// </summary>
        static Delegate GetShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_Handler()
        {
            if (cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_ == null)
                cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLZZL_V)n_ShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_);
            return cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_;
        }

        /// <summary>
        /// Parameters follow the Java order Context, String, boolean, boolean, String. The fifth
        /// Java argument, a String, arrives as native_p4, so its managed name is p4.
        /// </summary>
        static void n_ShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, bool p3, IntPtr native_p4)
        {
            WatchIFReceptor __this = Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // The trailing String is converted the same way as p1.
            string p4 = Android.Runtime.JNIEnv.GetString(native_p4, JniHandleOwnership.DoNotTransfer);
            __this.ShowWalkThrough(p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169
    }
}
