/*
 * Binds a Java callback interface whose one method, SetLocation, takes a nullable Android
 * Location; the Register attributes tie it to its Java type and handler.
 */
using Android.Locations;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/LocationSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.ILocationSourceOutputInvoker")]
	public interface ILocationSourceOutput : IJavaObject {
		[global::Android.Runtime.Register ("setLocation", "(Landroid/location/Location;)V", "GetSetLocation_Landroid_location_Location_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.ILocationSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocation (Location? p0);
	}
}
