using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.xamarin']/interface[@name='WatchIFReceptorInput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/xamarin/WatchIFReceptorInput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin.IWatchIFReceptorInputInvoker")]
	public interface IWatchIFReceptorInput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.xamarin']/interface[@name='WatchIFReceptorInput']/method[@name='sendHomeMenuData' and count(parameter)=0]"
		[Register ("sendHomeMenuData", "()V", "GetSendHomeMenuDataHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin.IWatchIFReceptorInputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SendHomeMenuData ();

	}
}
