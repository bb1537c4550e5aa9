using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {

		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$WatchIF", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IWatchIFInvoker")]
		public partial interface IWatchIF : IJavaObject, IJavaPeerable {
		}
	}
}
