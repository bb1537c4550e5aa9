/*
 * Binds a Java callback interface with one method taking a boolean, invoked from Java through the
 * named invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail {

	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.IMyActivityDetailWebViewOutputInvoker")]
	public partial interface IMyActivityDetailWebViewOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (Z)V: Z is a Java boolean, received here as a managed bool; nothing is returned.
		/// </summary>
		[Register ("onUpdateElevationResults", "(Z)V", "GetOnUpdateElevationResults_ZHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.IMyActivityDetailWebViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnUpdateElevationResults (bool p0);
	}
}
