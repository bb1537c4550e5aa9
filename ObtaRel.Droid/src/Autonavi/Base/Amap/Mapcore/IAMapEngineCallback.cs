using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Mapcore {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']"
	[Register ("com/autonavi/base/amap/mapcore/IAMapEngineCallback", "", "Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker")]
	public interface IAMapEngineCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='OnIndoorBuildingActivity' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("OnIndoorBuildingActivity", "(I[B)V", "GetOnIndoorBuildingActivity_IarrayBHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void OnIndoorBuildingActivity (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='cancelRequireMapData' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("cancelRequireMapData", "(Ljava/lang/Object;)V", "GetCancelRequireMapData_Ljava_lang_Object_Handler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void CancelRequireMapData (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='generateRequestId' and count(parameter)=0]"
		[Register ("generateRequestId", "()I", "GetGenerateRequestIdHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		int GenerateRequestId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='onMapRender' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onMapRender", "(II)V", "GetOnMapRender_IIHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void OnMapRender (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='reloadMapResource' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("reloadMapResource", "(ILjava/lang/String;I)V", "GetReloadMapResource_ILjava_lang_String_IHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void ReloadMapResource (int p0, string p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireCharBitmap' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("requireCharBitmap", "(III)[B", "GetRequireCharBitmap_IIIHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		byte[] RequireCharBitmap (int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireCharsWidths' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("requireCharsWidths", "(I[III)[B", "GetRequireCharsWidths_IarrayIIIHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		byte[] RequireCharsWidths (int p0, int[] p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireMapData' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Obsolete ("deprecated")]
		[Register ("requireMapData", "(I[B)V", "GetRequireMapData_IarrayBHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void RequireMapData (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireMapDataAsyn' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("requireMapDataAsyn", "(I[B)I", "GetRequireMapDataAsyn_IarrayBHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		int RequireMapDataAsyn (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireMapRender' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("requireMapRender", "(III)V", "GetRequireMapRender_IIIHandler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		void RequireMapRender (int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore']/interface[@name='IAMapEngineCallback']/method[@name='requireMapResource' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("requireMapResource", "(ILjava/lang/String;)[B", "GetRequireMapResource_ILjava_lang_String_Handler:Com.Autonavi.Base.Amap.Mapcore.IAMapEngineCallbackInvoker, ObtaRel.Droid")]
		byte[] RequireMapResource (int p0, string p1);

	}
}
