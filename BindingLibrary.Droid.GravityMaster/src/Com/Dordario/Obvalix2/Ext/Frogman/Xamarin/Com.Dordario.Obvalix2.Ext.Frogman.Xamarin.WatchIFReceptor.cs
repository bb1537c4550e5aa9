/*
 * Declares the Java interfaces nested in the WatchIFReceptor Java class as managed interfaces,
 * along with an invoker that lets managed code call a Java object implementing
 * WatchIFReceptorOutput. Each interface's Register attribute pairs its Java name with an invoker
 * type, which the runtime uses to wrap Java objects that implement it. Each member's Register
 * attribute gives the Java method name, its JNI signature and a handler name that the runtime
 * resolves when a managed class implements the interface, so Java calls reach managed code. The
 * observer-group interface returns six observer objects through getter properties mapped to Java
 * get methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin
{
    public partial class WatchIFReceptor : global::Java.Lang.Object
    {
        internal partial class IWatchIFReceptorOutputInvoker : global::Java.Lang.Object, IWatchIFReceptorOutput
        {
            /// <summary>
            /// Member table for the Java WatchIFReceptorOutput interface; the $ is how JNI writes a
            /// nested Java type. It is tied to IWatchIFReceptorOutputInvoker, which the runtime
            /// uses to wrap a Java object of this interface that has no managed peer.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput", typeof (IWatchIFReceptorOutputInvoker));

            /// <summary>
            /// Entry point Java uses when it calls setTopDivingLog on an object implemented in
            /// managed code. It turns the raw JNI handles into managed objects and forwards the
            /// call, so a managed implementation of IWatchIFReceptorOutput receives calls made from
            /// Java.
            /// </summary>
            private static void n_SetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // Finds or creates the managed object behind native__this. DoNotTransfer leaves
                // the reference with Java, which owns it for the duration of the call. The ! only
                // silences the nullable warning and performs no check.
                global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the TopDivingLog argument the same way, again without taking ownership of
                // Java's reference. If Java passes null, GetObject returns null, and that null is
                // what SetTopDivingLog receives.
                global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                // Interface dispatch, so the call reaches whichever managed class implements
                // IWatchIFReceptorOutput for this Java object.
                __this.SetTopDivingLog (p0);
            }

            /// <summary>
            /// Managed-to-Java direction: when managed code holds this invoker, the call goes to
            /// the wrapped Java object through the JNIEnv method-ID API rather than through
            /// _members.
            /// </summary>
            public unsafe void SetTopDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0)
            {
                // The method ID is looked up on first use and then kept in a static field;
                // IntPtr.Zero means it has not been resolved yet. The signature takes one
                // TopDivingLog and returns void.
                if (id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ == IntPtr.Zero)
                    id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_ = JNIEnv.GetMethodID (class_ref, "setTopDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog;)V");
                // A single stack slot is enough because Java reads the argument only during the
                // call, which finishes before this method returns.
                JValue* __args = stackalloc JValue [1];
                // Passes the Java reference behind p0, or IntPtr.Zero for null, which Java
                // receives as a null reference. The cast to Java.Lang.Object is how Handle is
                // reached.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls the method on this invoker's Handle, which is the Java object implementing
                // the interface. The call is virtual, so that object's own Java implementation
                // runs.
                JNIEnv.CallVoidMethod (Handle, id_setTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_, __args);
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManLocationIndicatorGuideObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManLocationIndicatorGuideObserverInvoker")]
        public partial interface IEXTFrogManLocationIndicatorGuideObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManLocationIndicatorGuideObserver']/method[@name='shouldShowLocationIndicatorGuide' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
            [global::Android.Runtime.Register ("shouldShowLocationIndicatorGuide", "(Ljava/lang/String;Z)V", "GetShouldShowLocationIndicatorGuide_Ljava_lang_String_ZHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManLocationIndicatorGuideObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void ShouldShowLocationIndicatorGuide (string p0, bool p1);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker")]
        public partial interface IEXTFrogManObserverGroup : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getLocationIndicatorGuideObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver LocationIndicatorGuideObserver { [Register ("getLocationIndicatorGuideObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver;", "GetGetLocationIndicatorGuideObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getTideAppDateObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideAppDateObserver TideAppDateObserver { [Register ("getTideAppDateObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver;", "GetGetTideAppDateObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getTideObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideObserver TideObserver { [Register ("getTideObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver;", "GetGetTideObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getWatchConnectionObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchConnectionObserver WatchConnectionObserver { [Register ("getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchConnectionObserver;", "GetGetWatchConnectionObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getWatchIFObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchIFObserver WatchIFObserver { [Register ("getWatchIFObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchIFObserver;", "GetGetWatchIFObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManObserverGroup']/method[@name='getWatchStatusObserver' and count(parameter)=0]"
            global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchStatusObserver WatchStatusObserver { [Register ("getWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchStatusObserver;", "GetGetWatchStatusObserverHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")] get; }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManTideAppDateObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManTideAppDateObserverInvoker")]
        public partial interface IEXTFrogManTideAppDateObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManTideAppDateObserver']/method[@name='getTideAppDate' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
            [Register ("getTideAppDate", "(DD)V", "GetGetTideAppDate_DDHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManTideAppDateObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void GetTideAppDate (double p0, double p1);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManTideObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManTideObserverInvoker")]
        public partial interface IEXTFrogManTideObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManTideObserver']/method[@name='sendTideData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.TideData']]"
            [Register ("sendTideData", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TideData;)V", "GetSendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManTideObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendTideData (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TideData p0);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchConnectionObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchConnectionObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchConnectionObserverInvoker")]
        public partial interface IEXTFrogManWatchConnectionObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchConnectionObserver']/method[@name='keepConnection' and count(parameter)=0]"
            [Register ("keepConnection", "()V", "GetKeepConnectionHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchConnectionObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void KeepConnection ();

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchCountObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchCountObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchCountObserverInvoker")]
        public partial interface IEXTFrogManWatchCountObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchCountObserver']/method[@name='getWatchCount' and count(parameter)=0]"
            [Register ("getWatchCount", "()V", "GetGetWatchCountHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchCountObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void GetWatchCount ();

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchIFObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchIFObserverInvoker")]
        public partial interface IEXTFrogManWatchIFObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchIFObserver']/method[@name='onWatchConnection' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
            [Register ("onWatchConnection", "(Ljava/lang/Boolean;)V", "GetOnWatchConnection_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnWatchConnection (global::Java.Lang.Boolean p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchIFObserver']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendGoogleAnalyticsScreenName (string p0);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchStatusObserver']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchStatusObserver", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchStatusObserverInvoker")]
        public partial interface IEXTFrogManWatchStatusObserver : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.EXTFrogManWatchStatusObserver']/method[@name='getWatchStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("getWatchStatus", "(Ljava/lang/String;)V", "GetGetWatchStatus_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IEXTFrogManWatchStatusObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void GetWatchStatus (string p0);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.FMWTideAppDateCallback']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMWTideAppDateCallback", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IFMWTideAppDateCallbackInvoker")]
        public partial interface IFMWTideAppDateCallback : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.FMWTideAppDateCallback']/method[@name='onTideAppDateResults' and count(parameter)=7 and parameter[1][@type='java.util.Date'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='java.util.Date'] and parameter[7][@type='java.util.Date']]"
            [Register ("onTideAppDateResults", "(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V", "GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IFMWTideAppDateCallbackInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnTideAppDateResults (global::Java.Util.Date p0, int p1, int p2, int p3, bool p4, global::Java.Util.Date p5, global::Java.Util.Date p6);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.IsDisplayedOutput']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$IsDisplayedOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IIsDisplayedOutputInvoker")]
        public partial interface IIsDisplayedOutput : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.IsDisplayedOutput']/method[@name='setIsDisplayed' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setIsDisplayed", "(Z)V", "GetSetIsDisplayed_ZHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IIsDisplayedOutputInvoker, BindingLibrary.Droid.GravityMaster")]
            void SetIsDisplayed (bool p0);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker")]
        public partial interface IWatchIFReceptorOutput : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']/method[@name='setDisplayed' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setDisplayed", "(Z)V", "GetSetDisplayed_ZHandler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
            void SetDisplayed (bool p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']/method[@name='setTopDivingLog' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.TopDivingLog']]"
            [Register ("setTopDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog;)V", "GetSetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
            void SetTopDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0);

        }
    }
}
