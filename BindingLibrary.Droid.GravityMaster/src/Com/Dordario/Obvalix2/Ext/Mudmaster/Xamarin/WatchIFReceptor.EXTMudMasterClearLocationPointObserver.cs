using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterClearLocationPointObserver']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterClearLocationPointObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterClearLocationPointObserverInvoker")]
		public interface IEXTMudMasterClearLocationPointObserver : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterClearLocationPointObserver']/method[@name='shouldClearLocationPoint' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("shouldClearLocationPoint", "(Ljava/lang/String;)V", "GetShouldClearLocationPoint_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterClearLocationPointObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void ShouldClearLocationPoint (string? p0);

		}
	}
}
