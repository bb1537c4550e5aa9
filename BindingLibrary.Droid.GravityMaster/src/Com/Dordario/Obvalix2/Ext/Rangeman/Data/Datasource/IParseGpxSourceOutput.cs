using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.IParseGpxSourceOutputInvoker")]
	public partial interface IParseGpxSourceOutput : IJavaObject, IJavaPeerable {
	}
}
