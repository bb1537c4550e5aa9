/*
 * Exposes a Java class's static time values to .NET by forwarding each access through JNI. The
 * DiffTime and TimeZoneMilliseconds getters, the TimeZoneMilliseconds setter and SetDiffTime each
 * call a Java static method looked up by name and signature through the shared _members table, so
 * the values themselves live on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Data.Datasource {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/data/datasource/HomeSettingSource", DoNotGenerateAcw=true)]
	public class HomeSettingSource : global::Java.Lang.Object {

		/// <summary>
		/// Links this managed type to the Java class path; every member below resolves its Java
		/// method through this table, so the path must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/data/datasource/HomeSettingSource", typeof (HomeSettingSource));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected HomeSettingSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HomeSettingSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor may already have attached a Java object, so creating a second
			// one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Takes ownership of the returned local reference so it becomes this wrapper's
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public static unsafe long DiffTime {
			[global::Android.Runtime.Register ("getDiffTime", "()J", "")] get	{
				return _members.StaticMethods.InvokeInt64Method ("getDiffTime.()J", null);
			}
		}

		public static unsafe long TimeZoneMilliseconds {
			[global::Android.Runtime.Register ("getTimeZoneMilliseconds", "()J", "")] get	{
				return _members.StaticMethods.InvokeInt64Method ("getTimeZoneMilliseconds.()J", null);
			}
			[global::Android.Runtime.Register ("setTimeZoneMilliseconds", "(J)V", "")] set {
				// The long value is packed as the single JNI argument in stack memory, which is
				// released when the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("setTimeZoneMilliseconds.(J)V", __args);
			}
		}

		[global::Android.Runtime.Register ("setDiffTime", "(Ljava/util/Date;)V", "")]
		public static unsafe void SetDiffTime (global::Java.Util.Date p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setDiffTime.(Ljava/util/Date;)V", __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle stays valid during
				// the call.
				GC.KeepAlive (p0);
			}
		}
	}
}
