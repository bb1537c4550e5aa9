using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterProfileSettingObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterProfileSettingObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterProfileSettingObserverInvoker")]
		public interface IEXTMudMasterProfileSettingObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterProfileSettingObserver']/method[@name='shouldSendProfileSettingToWatch' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.ProfileSetting'] and parameter[2][@type='java.lang.String']]"
			[Register ("shouldSendProfileSettingToWatch", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ProfileSetting;Ljava/lang/String;)V", "GetShouldSendProfileSettingToWatch_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterProfileSettingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldSendProfileSettingToWatch (WatchIFReceptor.ProfileSetting? p0, string? p1);

		}
	}
}
