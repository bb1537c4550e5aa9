using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/LocationSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.ILocationSourceOutputInvoker")]
	public partial interface ILocationSourceOutput : IJavaObject, IJavaPeerable {
	}
}
