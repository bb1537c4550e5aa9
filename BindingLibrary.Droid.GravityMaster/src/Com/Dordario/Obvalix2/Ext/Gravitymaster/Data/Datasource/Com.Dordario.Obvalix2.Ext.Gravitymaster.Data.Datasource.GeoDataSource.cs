/*
 * Binds the Java GeoDataSource class. Apart from the constructor, its methods are static and call
 * the class itself through _members.StaticMethods. Both GetGeoData overloads return nothing and
 * pass Java an IGeoDataSourceOutput object, one overload with two doubles before it.
 * SyncHttpRequestLatLng takes two doubles and turns the returned Java string into a managed
 * string. There are no cb_ or n_ members, so Java never calls back into C# through this class.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='GeoDataSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSource", DoNotGenerateAcw=true)]
	public partial class GeoDataSource : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Table keyed by the Java class name; every static call below looks up its method by a
		/// "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSource", typeof (GeoDataSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides who owns javaReference.
		/// </summary>
		protected GeoDataSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='GeoDataSource']/constructor[@name='GeoDataSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GeoDataSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when Java built a managed subclass and attached this peer first.
			if (Handle != IntPtr.Zero)
				return;

			try {

				JniObjectReference o;
					// GetType() lets a subclass get its own Java class instead of plain
					// GeoDataSource.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='GeoDataSource']/method[@name='getGeoData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.data.datasource.GeoDataSourceOutput']]"
		[Register ("getGeoData", "(Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSourceOutput;)V", "")]
		public static unsafe void GetGeoData (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGeoDataSourceOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast needs p0 to derive from Java.Lang.Object, or it throws
				// InvalidCastException. Null goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getGeoData.(Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSourceOutput;)V", __args);
			} finally {
				// Keeps the wrapper alive until the Java call returns, so its finalizer cannot
				// release the handle while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='GeoDataSource']/method[@name='getGeoData' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='com.dordario.obvalix2.ext.gravitymaster.data.datasource.GeoDataSourceOutput']]"
		[Register ("getGeoData", "(DDLcom/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSourceOutput;)V", "")]
		public static unsafe void GetGeoData (double p0, double p1, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGeoDataSourceOutput p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The two doubles come before the object, matching (DDL...;)V.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getGeoData.(DDLcom/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSourceOutput;)V", __args);
			} finally {
				// Same reason as above: p2's handle must stay valid for the whole call.
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='GeoDataSource']/method[@name='syncHttpRequestLatLng' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("syncHttpRequestLatLng", "(DD)Ljava/lang/String;", "")]
		public static unsafe string SyncHttpRequestLatLng (double p0, double p1)
		{
			// No try/finally here: both arguments are primitives, so no references are created on
			// the way in.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("syncHttpRequestLatLng.(DD)Ljava/lang/String;", __args);
			// TransferLocalRef makes GetString take and delete the returned local reference; a
			// null Java string comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
