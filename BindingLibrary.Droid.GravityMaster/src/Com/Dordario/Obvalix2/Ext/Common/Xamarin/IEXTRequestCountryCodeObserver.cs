/*
 * Binds a Java interface offering a country code in two ways: returned directly by the Sync
 * members, or handed to an IEXTCountryCodeListener passed to GetCountryCode. Each way has a
 * no-argument form and a form taking two doubles.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Common.Xamarin {

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/xamarin/EXTRequestCountryCodeObserver", "", "Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTRequestCountryCodeObserverInvoker")]
	public interface IEXTRequestCountryCodeObserver : IJavaObject {

		/// <summary>
		/// Read-only property bound to the no-argument Java getter getCountryCodeSync; the
		/// two-double overload further down stays a method.
		/// </summary>
		string? CountryCodeSync {
			[global::Android.Runtime.Register ("getCountryCodeSync", "()Ljava/lang/String;", "GetGetCountryCodeSyncHandler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTRequestCountryCodeObserverInvoker, BindingLibrary.Droid.GravityMaster")] get;
		}

		[global::Android.Runtime.Register ("getCountryCode", "(Lcom/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener;)V", "GetGetCountryCode_Lcom_dordario_obvalix2_ext_common_xamarin_EXTCountryCodeListener_Handler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTRequestCountryCodeObserverInvoker, BindingLibrary.Droid.GravityMaster")]
		void GetCountryCode (global::Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener? p0);

		/// <summary>
		/// Shares the Java name getCountryCode with the overload above; the JNI signatures tell
		/// them apart, this one taking two doubles before the listener.
		/// </summary>
		[global::Android.Runtime.Register ("getCountryCode", "(DDLcom/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener;)V", "GetGetCountryCode_DDLcom_dordario_obvalix2_ext_common_xamarin_EXTCountryCodeListener_Handler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTRequestCountryCodeObserverInvoker, BindingLibrary.Droid.GravityMaster")]
		void GetCountryCode (double p0, double p1, global::Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener? p2);

		[global::Android.Runtime.Register ("getCountryCodeSync", "(DD)Ljava/lang/String;", "GetGetCountryCodeSync_DDHandler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTRequestCountryCodeObserverInvoker, BindingLibrary.Droid.GravityMaster")]
		string? GetCountryCodeSync (double p0, double p1);
	}
}
