/*
 * Binds a Java output interface with two string callbacks, one for an error and one for success
 * when getting geo data, so an implementer handles each case in its own method.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/GeoDataSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IGeoDataSourceOutputInvoker")]
	public interface IGeoDataSourceOutput : IJavaObject {
		[global::Android.Runtime.Register ("onErrorGetGeoData", "(Ljava/lang/String;)V", "GetOnErrorGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IGeoDataSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnErrorGetGeoData (string? p0);
		/// <summary>
		/// Same JNI signature (Ljava/lang/String;)V as the error callback; only the Java name
		/// differs, so each has its own registered handler.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccessGetGeoData", "(Ljava/lang/String;)V", "GetOnSuccessGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IGeoDataSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnSuccessGetGeoData (string? p0);
	}
}
