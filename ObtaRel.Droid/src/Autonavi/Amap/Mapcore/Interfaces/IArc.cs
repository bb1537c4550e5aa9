/*
 * Exposes a Java arc overlay to C# as a binding interface that adds only stroke settings to what
 * IOverlay provides. Its Register attributes name IArcInvoker in the ObtaRel.Droid assembly as the
 * invoker and handler source.
 */
using Android.Runtime;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register("com/autonavi/amap/mapcore/interfaces/IArc", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IArcInvoker")]
	public interface IArc : IOverlay
	{
		int StrokeColor
		{
			// Get and set are registered separately: getStrokeColor returns a Java int and
			// setStrokeColor takes one, matching the C# int.
			[Register("getStrokeColor", "()I", "GetGetStrokeColorHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IArcInvoker, ObtaRel.Droid")]
			get;
			[Register("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IArcInvoker, ObtaRel.Droid")]
			set;
		}

		float StrokeWidth
		{
			[Register("getStrokeWidth", "()F", "GetGetStrokeWidthHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IArcInvoker, ObtaRel.Droid")]
			get;
			[Register("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IArcInvoker, ObtaRel.Droid")]
			set;
		}
	}
}
