using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterUnitSettingObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUnitSettingObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterUnitSettingObserverInvoker")]
		public interface IEXTMudMasterUnitSettingObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterUnitSettingObserver']/method[@name='shouldSendUnitSettingToWatch' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.UnitSetting'] and parameter[2][@type='java.lang.String']]"
			[Register ("shouldSendUnitSettingToWatch", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;Ljava/lang/String;)V", "GetShouldSendUnitSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterUnitSettingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldSendUnitSettingToWatch (WatchIFReceptor.UnitSetting? p0, string? p1);

		}
	}
}
