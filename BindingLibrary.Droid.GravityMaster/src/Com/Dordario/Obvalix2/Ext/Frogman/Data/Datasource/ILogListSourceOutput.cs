using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {

	[Register ("com/dordario/obvalix2/ext/frogman/data/datasource/LogListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.ILogListSourceOutputInvoker")]
	public partial interface ILogListSourceOutput : IJavaObject, IJavaPeerable {
	}
}
