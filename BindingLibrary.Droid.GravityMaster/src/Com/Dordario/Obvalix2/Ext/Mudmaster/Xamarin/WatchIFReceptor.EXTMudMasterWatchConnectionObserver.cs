using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterWatchConnectionObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchConnectionObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterWatchConnectionObserverInvoker")]
		public interface IEXTMudMasterWatchConnectionObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterWatchConnectionObserver']/method[@name='shouldKeepConnectionToWatch' and count(parameter)=0]"
			[Register ("shouldKeepConnectionToWatch", "()V", "GetShouldKeepConnectionToWatchHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterWatchConnectionObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldKeepConnectionToWatch ();

		}
	}
}
