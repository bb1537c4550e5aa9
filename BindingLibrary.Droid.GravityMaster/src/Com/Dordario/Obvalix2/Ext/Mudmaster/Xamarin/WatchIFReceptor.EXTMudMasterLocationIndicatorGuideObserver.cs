using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterLocationIndicatorGuideObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterLocationIndicatorGuideObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterLocationIndicatorGuideObserverInvoker")]
		public interface IEXTMudMasterLocationIndicatorGuideObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterLocationIndicatorGuideObserver']/method[@name='shouldShowLocationIndicatorGuide' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[Register ("shouldShowLocationIndicatorGuide", "(Ljava/lang/String;Z)V", "GetShouldShowLocationIndicatorGuide_Ljava_lang_String_ZHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterLocationIndicatorGuideObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldShowLocationIndicatorGuide (string? p0, bool p1);

		}
	}
}
