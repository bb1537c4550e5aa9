/*
 * Binds a presenter-side Java interface with one method that takes a string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed {

	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutputInvoker")]
	public partial interface IThreeDMapOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Shares the setJson name and the (Ljava/lang/String;)V signature with the use-case
		/// interface, but dispatches through its own invoker.
		/// </summary>
		[Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);
	}
}
