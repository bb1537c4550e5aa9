using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterWatchIFObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterWatchIFObserverInvoker")]
		public interface IEXTMudMasterWatchIFObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterWatchIFObserver']/method[@name='shouldSendAnalyticsWithScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("shouldSendAnalyticsWithScreenName", "(Ljava/lang/String;)V", "GetShouldSendAnalyticsWithScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldSendAnalyticsWithScreenName (string? p0);

		}
	}
}
