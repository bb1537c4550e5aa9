using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']"
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanRouteDataObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanRouteDataObserverInvoker")]
		public interface IEXTRangemanRouteDataObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanRouteDataObserver']/method[@name='cancelRouteData' and count(parameter)=0]"
			[Register ("cancelRouteData", "()V", "GetCancelRouteDataHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanRouteDataObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void CancelRouteData ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanRouteDataObserver']/method[@name='clearRouteData' and count(parameter)=0]"
			[Register ("clearRouteData", "()V", "GetClearRouteDataHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanRouteDataObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ClearRouteData ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanRouteDataObserver']/method[@name='sendRouteData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.RouteData']]"
			[Register ("sendRouteData", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RouteData;)V", "GetSendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanRouteDataObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendRouteData (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.RouteData p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanSettingObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanSettingObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanSettingObserverInvoker")]
		public interface IEXTRangemanSettingObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanSettingObserver']/method[@name='getSettingData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getSettingData", "(Ljava/lang/String;)V", "GetGetSettingData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanSettingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetSettingData (string? p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanTideAppDateObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideAppDateObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanTideAppDateObserverInvoker")]
		public interface IEXTRangemanTideAppDateObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanTideAppDateObserver']/method[@name='getTideAppDate' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
			[Register ("getTideAppDate", "(DD)V", "GetGetTideAppDate_DDHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanTideAppDateObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetTideAppDate (double p0, double p1);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanTideObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanTideObserverInvoker")]
		public interface IEXTRangemanTideObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanTideObserver']/method[@name='sendTideData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.TideData']]"
			[Register ("sendTideData", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$TideData;)V", "GetSendTideData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_TideData_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanTideObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendTideData (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.TideData p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchConnectionObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchConnectionObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchConnectionObserverInvoker")]
		public interface IEXTRangemanWatchConnectionObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchConnectionObserver']/method[@name='keepConnection' and count(parameter)=0]"
			[Register ("keepConnection", "()V", "GetKeepConnectionHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchConnectionObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void KeepConnection ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchIFObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchIFObserverInvoker")]
		public interface IEXTRangemanWatchIFObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchIFObserver']/method[@name='onWatchConnection' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("onWatchConnection", "(Ljava/lang/Boolean;)V", "GetOnWatchConnection_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnWatchConnection (global::Java.Lang.Boolean? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchIFObserver']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendGoogleAnalyticsScreenName (string? p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchStatusObserver']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchStatusObserver", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchStatusObserverInvoker")]
		public interface IEXTRangemanWatchStatusObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.EXTRangemanWatchStatusObserver']/method[@name='getWatchStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getWatchStatus", "(Ljava/lang/String;)V", "GetGetWatchStatus_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IEXTRangemanWatchStatusObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetWatchStatus (string? p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.IsDisplayedOutput']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IIsDisplayedOutputInvoker")]
		public partial interface IIsDisplayedOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.LatestActivityDataOutput']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LatestActivityDataOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/ILatestActivityDataOutputInvoker")]
		public partial interface ILatestActivityDataOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.RMWTideAppDateCallback']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RMWTideAppDateCallback", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IRMWTideAppDateCallbackInvoker")]
		public partial interface IRMWTideAppDateCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$WatchIFReceptorOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker")]
		public interface IWatchIFReceptorOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']/method[@name='setUnknownCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setUnknownCount", "(I)V", "GetSetUnknownCount_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetUnknownCount (int p0);

		}
	}
}
