/*
 * Binds a Java interface to managed code. Each member maps a Java getter, named in its Register
 * attribute with its JNI signature, to a managed method. The invoker type named in the type's
 * Register attribute carries the handlers that marshal calls in both directions. The getters take
 * no arguments and each returns a whole array or one string, so a caller gets each field's Java
 * data in one call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoDataOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker")]
	public partial interface IRMWDemoDataOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Read-only because only getGroupTitle is bound; the descriptor ()Ljava/lang/String; means
		/// no arguments and a java.lang.String result.
		/// </summary>
		string GroupTitle {
			[Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		/// <summary>
		/// In ()[D the [D is a Java double array, which arrives here as double[]; the handler name
		/// after the colon must exist on the invoker type.
		/// </summary>
		[Register ("getAlt", "()[D", "GetGetAltHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetAlt ();

		[Register ("getLat", "()[D", "GetGetLatHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLat ();

		[Register ("getLon", "()[D", "GetGetLonHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLon ();

		/// <summary>
		/// [Ljava/lang/String; is an array of java.lang.String, surfaced as string[].
		/// </summary>
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetMemos ();

		[Register ("getPAlt", "()[D", "GetGetPAltHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPAlt ();

		[Register ("getPIcon", "()[I", "GetGetPIconHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		int[] GetPIcon ();

		[Register ("getPLat", "()[D", "GetGetPLatHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPLat ();

		[Register ("getPLon", "()[D", "GetGetPLonHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPLon ();

		/// <summary>
		/// [J is a Java long array; each element is a 64-bit long.
		/// </summary>
		[Register ("getPTime", "()[J", "GetGetPTimeHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		long[] GetPTime ();

		[Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetPhotoPaths ();

		[Register ("getTime", "()[J", "GetGetTimeHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		long[] GetTime ();

		[Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetTitles ();
	}
}
