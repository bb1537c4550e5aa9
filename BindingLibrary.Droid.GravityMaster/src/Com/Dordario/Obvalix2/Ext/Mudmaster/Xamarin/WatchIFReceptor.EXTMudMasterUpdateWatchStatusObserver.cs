using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterUpdateWatchStatusObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUpdateWatchStatusObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterUpdateWatchStatusObserverInvoker")]
		public interface IEXTMudMasterUpdateWatchStatusObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterUpdateWatchStatusObserver']/method[@name='shouldUpdateWatchStatusInLibrary' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("shouldUpdateWatchStatusInLibrary", "(Ljava/lang/String;)V", "GetShouldUpdateWatchStatusInLibrary_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterUpdateWatchStatusObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldUpdateWatchStatusInLibrary (string? p0);

		}
	}
}
