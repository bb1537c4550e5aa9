using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/MediaStoreGpxSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.IMediaStoreGpxSourceOutputInvoker")]
	public partial interface IMediaStoreGpxSourceOutput : IJavaObject, IJavaPeerable {
	}
}
