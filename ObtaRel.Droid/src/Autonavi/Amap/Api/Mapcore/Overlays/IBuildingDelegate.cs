using System;
using Android.Runtime;

namespace Com.Autonavi.Amap.Api.Mapcore.Overlays {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']"
	[Register ("com/autonavi/amap/api/mapcore/overlays/IBuildingDelegate", "", "Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker")]
	public interface IBuildingDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath property reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/property[@name='CustomOptions']"
		System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.BuildingOverlayOptions> CustomOptions
		{
			// Java returns a java.util.List and the binding exposes it as an IList. The connector
			// string names the invoker type and the assembly ObtaRel.Droid. Renaming either one
			// breaks the runtime lookup of the handler.
			[Register ("getCustomOptions", "()Ljava/util/List;", "GetGetCustomOptionsHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			get;
			// The JNI signature "(Ljava/util/List;)V" has to match the Java setter exactly. If it
			// doesn't, the method is only found to be missing at runtime, not at compile time.
			[Register ("setCustomOptions", "(Ljava/util/List;)V", "GetSetCustomOptions_Ljava_util_List_Handler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			set;
		}
		// Metadata.xml XPath property reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/property[@name='DefaultOptions']"
		global::Com.Amap.Api.Maps.Model.BuildingOverlayOptions DefaultOptions {
			// Both accessors use the full JNI class name of BuildingOverlayOptions. Moving that
			// Java type requires changing the signature in both places.
			[Register ("getDefaultOptions", "()Lcom/amap/api/maps/model/BuildingOverlayOptions;", "GetGetDefaultOptionsHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			get;
			[Register ("setDefaultOptions", "(Lcom/amap/api/maps/model/BuildingOverlayOptions;)V", "GetSetDefaultOptions_Lcom_amap_api_maps_model_BuildingOverlayOptions_Handler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			set;
		}
		// Metadata.xml XPath property reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/property[@name='Id']"
		string Id {
			// There is no setter, so Id is read-only from .NET.
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			get;
		}
		// Metadata.xml XPath property reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/property[@name='Visible']"
		bool Visible {
			// The Java getter is isVisible, not getVisible. "Z" is the JNI code for boolean.
			[Register ("isVisible", "()Z", "GetIsVisibleHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			get;
			[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			set;
		}
		// Metadata.xml XPath property reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/property[@name='ZIndex']"
		float ZIndex {
			// "F" is a JNI 32-bit float. The getter and setter must keep the same type letter.
			[Register ("getZIndex", "()F", "GetGetZIndexHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			get;
			[Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")] 			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.api.mapcore.overlays']/interface[@name='IBuildingDelegate']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Autonavi.Amap.Api.Mapcore.Overlays.IBuildingDelegateInvoker, ObtaRel.Droid")]
		void Destroy ();

	}
}
