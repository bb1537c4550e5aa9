using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Mapcore.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']"
	[Register ("com/autonavi/base/amap/mapcore/interfaces/IAMapListener", "", "Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker")]
	public interface IAMapListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']/method[@name='afterAnimation' and count(parameter)=0]"
		[Register ("afterAnimation", "()V", "GetAfterAnimationHandler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker, ObtaRel.Droid")]
		void AfterAnimation ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']/method[@name='afterDrawFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.autonavi.base.ae.gmap.GLMapState']]"
		[Register ("afterDrawFrame", "(ILcom/autonavi/base/ae/gmap/GLMapState;)V", "GetAfterDrawFrame_ILcom_autonavi_base_ae_gmap_GLMapState_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker, ObtaRel.Droid")]
		void AfterDrawFrame (int p0, Com.Autonavi.Base.AE.Gmap.GLMapState p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']/method[@name='afterDrawLabel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.autonavi.base.ae.gmap.GLMapState']]"
		[Register ("afterDrawLabel", "(ILcom/autonavi/base/ae/gmap/GLMapState;)V", "GetAfterDrawLabel_ILcom_autonavi_base_ae_gmap_GLMapState_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker, ObtaRel.Droid")]
		void AfterDrawLabel (int p0, Com.Autonavi.Base.AE.Gmap.GLMapState p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']/method[@name='afterRendererOver' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.autonavi.base.ae.gmap.GLMapState']]"
		[Register ("afterRendererOver", "(ILcom/autonavi/base/ae/gmap/GLMapState;)V", "GetAfterRendererOver_ILcom_autonavi_base_ae_gmap_GLMapState_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker, ObtaRel.Droid")]
		void AfterRendererOver (int p0, Com.Autonavi.Base.AE.Gmap.GLMapState p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAMapListener']/method[@name='beforeDrawLabel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.autonavi.base.ae.gmap.GLMapState']]"
		[Register ("beforeDrawLabel", "(ILcom/autonavi/base/ae/gmap/GLMapState;)V", "GetBeforeDrawLabel_ILcom_autonavi_base_ae_gmap_GLMapState_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAMapListenerInvoker, ObtaRel.Droid")]
		void BeforeDrawLabel (int p0, Com.Autonavi.Base.AE.Gmap.GLMapState p1);

	}
}
