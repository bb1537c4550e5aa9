/*
 * Lets managed code call a Java AbstractCameraUpdateMessage whose concrete subclass has no managed
 * type, by wrapping its existing JNI handle. Each abstract method is forwarded to Java through the
 * shared _members table. Its one argument is packed into a stack-allocated JNI argument array and
 * the call is looked up by a name-and-signature id.
 */
using Java.Interop;

namespace Com.Autonavi.Amap.Mapcore {
	[global::Android.Runtime.Register ("com/autonavi/amap/mapcore/AbstractCameraUpdateMessage", DoNotGenerateAcw=true)]
	internal class AbstractCameraUpdateMessageInvoker : global::Com.Autonavi.Amap.Mapcore.AbstractCameraUpdateMessage {
		/// <summary>
		/// transfer states how ownership of the Java reference passes to this wrapper.
		/// </summary>
		public AbstractCameraUpdateMessageInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("mergeCameraUpdateDelegate", "(Lcom/autonavi/amap/mapcore/AbstractCameraUpdateMessage;)V", "GetMergeCameraUpdateDelegate_Lcom_autonavi_amap_mapcore_AbstractCameraUpdateMessage_Handler")]
		public override unsafe void MergeCameraUpdateDelegate (global::Com.Autonavi.Amap.Mapcore.AbstractCameraUpdateMessage p0)
		{
			const string __id = "mergeCameraUpdateDelegate.(Lcom/autonavi/amap/mapcore/AbstractCameraUpdateMessage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference (IntPtr.Zero); otherwise the
			// wrapped object's JNI handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java dispatches virtually, so the concrete subclass's implementation runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("runCameraUpdate", "(Lcom/autonavi/amap/api/mapcore/IGLMapState;)V", "GetRunCameraUpdate_Lcom_autonavi_amap_api_mapcore_IGLMapState_Handler")]
		public override unsafe void RunCameraUpdate (global::Com.Autonavi.Amap.Api.Mapcore.IGLMapState p0)
		{
			const string __id = "runCameraUpdate.(Lcom/autonavi/amap/api/mapcore/IGLMapState;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// One table per Java class, shared by all instances; both property overrides read it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/autonavi/amap/mapcore/AbstractCameraUpdateMessage", typeof (AbstractCameraUpdateMessageInvoker));
	}
}
