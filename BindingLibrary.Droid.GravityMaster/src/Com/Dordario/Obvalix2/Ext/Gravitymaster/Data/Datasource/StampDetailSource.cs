/*
 * Binds a Java data-source class for stamp detail records. Save and Delete are static and forward
 * directly to Java static methods. LoadData is an instance virtual that Java can route back into a
 * managed override through n_LoadData_I. No public constructor is declared, so instances reach C#
 * only as wrappers around existing Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource {
	[Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampDetailSource", DoNotGenerateAcw=true)]
	public class StampDetailSource : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampDetailSource", typeof (StampDetailSource));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected StampDetailSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The nine arguments are packed in signature order: int, String, Date, String, three
		/// doubles, String, String. The four strings get local references that are deleted in
		/// finally, even if Java throws. The Date is passed by handle, or as zero when null, and
		/// kept alive instead. Java's boolean result is returned unchanged.
		/// </summary>
		[Register ("save", "(ILjava/lang/String;Ljava/util/Date;Ljava/lang/String;DDDLjava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool Save (int p0, string p1, global::Java.Util.Date p2, string p3, double p4, double p5, double p6, string p7, string p8)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (native_p8);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("save.(ILjava/lang/String;Ljava/util/Date;Ljava/lang/String;DDDLjava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p7);
				JNIEnv.DeleteLocalRef (native_p8);
				GC.KeepAlive (p2);
			}
		}

		[Register ("delete", "(I)Z", "")]
		public static unsafe bool Delete (int p0)
		{
			// Only a primitive crosses the boundary, so nothing needs releasing afterwards.
			const string __id = "delete.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		static Delegate cb_loadData_I;

		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_LoadData_I));
			return cb_loadData_I;
		}

		/// <summary>
		/// The override's boolean becomes the return value of the Java method call.
		/// </summary>
		static bool n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<StampDetailSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadData (p0);
		}

		/// <summary>
		/// A managed subclass reaches the Java implementation non-virtually here, so calling base
		/// from an override does not recurse.
		/// </summary>
		[Register ("loadData", "(I)Z", "GetLoadData_IHandler")]
		public virtual unsafe bool LoadData (int p0)
		{
			const string __id = "loadData.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
