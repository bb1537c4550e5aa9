/*
 * Binds a Java overlay type to C# as plain methods rather than properties. It extends IJavaObject,
 * not IOverlay, so Remove and SetVisible are declared here directly. Each Register attribute gives
 * the Java name, the JNI signature and a handler in ICrossVectorOverlayInvoker.
 */
using Android.Runtime;

using Com.Amap.Api.Maps.Model;
using Com.Autonavi.AE.Gmap.Gloverlay;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register("com/autonavi/amap/mapcore/interfaces/ICrossVectorOverlay", "", "Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker")]
	public interface ICrossVectorOverlay : IJavaObject
	{
		[Register("remove", "()V", "GetRemoveHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		void Remove();

		[Register("setAttribute", "(Lcom/autonavi/ae/gmap/gloverlay/AVectorCrossAttr;)V", "GetSetAttribute_Lcom_autonavi_ae_gmap_gloverlay_AVectorCrossAttr_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		void SetAttribute(AVectorCrossAttr p0);

		[Register("setData", "([B)I", "GetSetData_arrayBHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		int SetData(byte[] p0);

		/// <summary>
		/// The $ in the Java signature marks a nested Java type, which the binding maps to the
		/// nested C# interface CrossOverlay.IGenerateCrossImageListener.
		/// </summary>
		[Register("setGenerateCrossImageListener", "(Lcom/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener;)V", "GetSetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		void SetGenerateCrossImageListener(CrossOverlay.IGenerateCrossImageListener p0);

		[Register("setImageMode", "(Z)V", "GetSetImageMode_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		void SetImageMode(bool p0);

		[Register("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, ObtaRel.Droid")]
		void SetVisible(bool p0);
	}
}
