/*
 * Wraps a Java object of an abstract gesture map message class so managed code can call its
 * abstract members. Type and RunCameraUpdate forward through the shared static JniPeerMembers to
 * the Java methods getType and runCameraUpdate, which do the work.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Autonavi.Base.Amap.Mapcore.Message {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.message']/class[@name='AbstractGestureMapMessage']"
	[global::Android.Runtime.RegisterAttribute ("com/autonavi/base/amap/mapcore/message/AbstractGestureMapMessage", DoNotGenerateAcw=true)]
	internal class AbstractGestureMapMessageInvoker : global::Com.Autonavi.Base.Amap.Mapcore.Message.AbstractGestureMapMessage {
		/// <summary>
		/// Reports the managed peer type registered in _members, which is this invoker class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table shared by every instance, keyed by the JNI signature strings used
		/// below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/autonavi/base/amap/mapcore/message/AbstractGestureMapMessage", typeof (AbstractGestureMapMessageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states who owns the handle.
		/// </summary>
		public AbstractGestureMapMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.message']/class[@name='AbstractGestureMapMessage']/method[@name='getType' and count(parameter)=0]"
		public override unsafe int Type {
			// getType takes no arguments, so null is passed as the argument array.
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getType.()I", this, null); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.message']/class[@name='AbstractGestureMapMessage']/method[@name='runCameraUpdate' and count(parameter)=1 and parameter[1][@type='com.autonavi.base.ae.gmap.GLMapState']]"
		[Register ("runCameraUpdate", "(Lcom/autonavi/base/ae/gmap/GLMapState;)V", "GetRunCameraUpdate_Lcom_autonavi_base_ae_gmap_GLMapState_Handler")]
		public override unsafe void RunCameraUpdate (global::Com.Autonavi.Base.AE.Gmap.GLMapState p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null GLMapState reaches Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Called as abstract, so Java dispatches to the object's own implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("runCameraUpdate.(Lcom/autonavi/base/ae/gmap/GLMapState;)V", this, __args);
		}

	}
}
