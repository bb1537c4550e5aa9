using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterStepTrackerTopObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterStepTrackerTopObserverInvoker")]
		public interface IEXTMudMasterStepTrackerTopObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterStepTrackerTopObserver']/method[@name='didFindStepTrackerLog' and count(parameter)=4 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.StepTrackerDailyData'] and parameter[2][@type='java.util.List&lt;com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.StepTrackerWeekData&gt;'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long']]"
			[Register ("didFindStepTrackerLog", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerDailyData;Ljava/util/List;Ljava/lang/String;J)V", "GetDidFindStepTrackerLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_StepTrackerDailyData_Ljava_util_List_Ljava_lang_String_JHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterStepTrackerTopObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void DidFindStepTrackerLog (WatchIFReceptor.StepTrackerDailyData? p0, global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.StepTrackerWeekData?>? p1, string? p2, long p3);

		}
	}
}
