using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Xamarin {

	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/xamarin/GVWWatchStatusOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Xamarin.IGVWWatchStatusOutputInvoker")]
	public partial interface IGVWWatchStatusOutput : IJavaObject, IJavaPeerable {
	}
}
