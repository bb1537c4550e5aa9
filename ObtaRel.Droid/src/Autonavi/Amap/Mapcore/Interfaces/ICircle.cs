/*
 * Binds a Java circle overlay to C#, adding center, radius, fill, stroke, dotted-line and hole
 * settings to what IOverlay provides. Each property accessor and the Contains method carries a
 * Register attribute that gives the Java method name, its JNI signature and a handler in
 * ICircleInvoker. The C# member types must stay in step with those signatures, for example the
 * double Radius with ()D and (D)V.
 */
using System.Collections.Generic;

using Android.Runtime;

using Com.Amap.Api.Maps.Model;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register("com/autonavi/amap/mapcore/interfaces/ICircle", "", "Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker")]
	public interface ICircle : IOverlay
	{
		LatLng Center
		{
			// The getter returns a Java LatLng object, and the setter takes one and returns
			// nothing, as the JNI signatures show.
			[Register("getCenter", "()Lcom/amap/api/maps/model/LatLng;", "GetGetCenterHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setCenter", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetCenter_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		int DottedLineType
		{
			[Register("getDottedLineType", "()I", "GetGetDottedLineTypeHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setDottedLineType", "(I)V", "GetSetDottedLineType_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		int FillColor
		{
			[Register("getFillColor", "()I", "GetGetFillColorHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setFillColor", "(I)V", "GetSetFillColor_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		IList<BaseHoleOptions> HoleOptions
		{
			// The JNI signature uses a raw java.util.List, so the BaseHoleOptions element type
			// appears only in the C# declaration and not in the Java signature.
			[Register("getHoleOptions", "()Ljava/util/List;", "GetGetHoleOptionsHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setHoleOptions", "(Ljava/util/List;)V", "GetSetHoleOptions_Ljava_util_List_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		double Radius
		{
			// ()D means the Java getter returns a double, which matches the C# double here.
			// Changing one without the other breaks the mapping.
			[Register("getRadius", "()D", "GetGetRadiusHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setRadius", "(D)V", "GetSetRadius_DHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		int StrokeColor
		{
			[Register("getStrokeColor", "()I", "GetGetStrokeColorHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		float StrokeWidth
		{
			[Register("getStrokeWidth", "()F", "GetGetStrokeWidthHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			get;
			[Register("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Takes a single LatLng as p0 and returns a Java boolean (Z), which the binding exposes as
		/// a C# bool.
		/// </summary>
		[Register("contains", "(Lcom/amap/api/maps/model/LatLng;)Z", "GetContains_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.ICircleInvoker, ObtaRel.Droid")]
		bool Contains(LatLng p0);
	}
}
