/*
 * Binds a Java callback interface with one method, SetCountryCode, that receives a nullable
 * string; IEXTRequestCountryCodeObserver.GetCountryCode takes an instance of it as its listener
 * argument.
 */
using System;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Common.Xamarin;

namespace Com.Dordario.Obvalix2.Ext.Common.Xamarin {

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener", "", "Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListenerInvoker")]
	public interface IEXTCountryCodeListener : IJavaObject {
		[global::Android.Runtime.Register ("setCountryCode", "(Ljava/lang/String;)V", "GetSetCountryCode_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListenerInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetCountryCode (string? p0);
	}
}
