/*
 * Managed peer of the Java abstract class named in the Register attribute. Calls pass through JNI
 * using the type data cached in _members. The two abstract methods stand for the Java methods
 * named in their Register attributes, which also carry the JNI signatures the runtime uses to
 * match them. DoNotGenerateAcw means no Android callable wrapper is generated for this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Autonavi.Amap.Mapcore {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.autonavi.amap.mapcore']/class[@name='AbstractCameraUpdateMessage']"
	[global::Android.Runtime.Register ("com/autonavi/amap/mapcore/AbstractCameraUpdateMessage", DoNotGenerateAcw=true)]
	public abstract partial class AbstractCameraUpdateMessage : global::Java.Lang.Object {
		/// <summary>
		/// Resolves and caches the Java class and its members once for the type, keyed by the JNI
		/// class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/autonavi/amap/mapcore/AbstractCameraUpdateMessage", typeof (AbstractCameraUpdateMessage));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the cached peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the runtime the cached members, so calls on this peer resolve against this Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType tell the runtime which Java class and managed type this level of
		/// the hierarchy binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the JNI
		/// reference or copies it.
		/// </summary>
		protected AbstractCameraUpdateMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore']/class[@name='AbstractCameraUpdateMessage']/method[@name='mergeCameraUpdateDelegate' and count(parameter)=1 and parameter[1][@type='com.autonavi.amap.mapcore.AbstractCameraUpdateMessage']]"
		[Register ("mergeCameraUpdateDelegate", "(Lcom/autonavi/amap/mapcore/AbstractCameraUpdateMessage;)V", "GetMergeCameraUpdateDelegate_Lcom_autonavi_amap_mapcore_AbstractCameraUpdateMessage_Handler")]
		public abstract void MergeCameraUpdateDelegate (global::Com.Autonavi.Amap.Mapcore.AbstractCameraUpdateMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore']/class[@name='AbstractCameraUpdateMessage']/method[@name='runCameraUpdate' and count(parameter)=1 and parameter[1][@type='com.autonavi.amap.api.mapcore.IGLMapState']]"
		[Register ("runCameraUpdate", "(Lcom/autonavi/amap/api/mapcore/IGLMapState;)V", "GetRunCameraUpdate_Lcom_autonavi_amap_api_mapcore_IGLMapState_Handler")]
		public abstract void RunCameraUpdate (global::Com.Autonavi.Amap.Api.Mapcore.IGLMapState p0);
	}
}
