/*
 * Binds a Java callback interface whose single method, OnResult, receives a boolean; the Register
 * attributes tie it to its Java type and handler.
 */
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/ExportTileCacheSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IExportTileCacheSourceOutputInvoker")]
	public interface IExportTileCacheSourceOutput : IJavaObject {
		[global::Android.Runtime.Register ("onResult", "(Z)V", "GetOnResult_ZHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IExportTileCacheSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResult (bool p0);
	}
}
