/*
 * Binds a Java info-window manager to C# as setter-style methods for animations, back color, back
 * enable and back scale, plus StartAnimation. It extends IJavaObject rather than IOverlay. Each
 * method is routed through IInfoWindowManagerInvoker by its Register attribute, which names the
 * Java method and its JNI signature.
 */
using Android.Runtime;

using Com.Amap.Api.Maps.Model.Animation;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	using Animation = global::Com.Amap.Api.Maps.Model.Animation.Animation;

	/// <summary>
	/// The alias declared inside this namespace pins the simple name Animation to the class and
	/// takes precedence over names brought in by the using directive. This makes Animation and
	/// Animation.IAnimationListener below resolve to that class and its nested listener.
	/// </summary>
	[Register("com/autonavi/amap/mapcore/interfaces/IInfoWindowManager", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker")]
	public interface IInfoWindowManager : IJavaObject
	{
		/// <summary>
		/// Takes two objects, an Animation and a listener. The $ in Animation$AnimationListener
		/// marks the nested Java type that binds to Animation.IAnimationListener.
		/// </summary>
		[Register("setInfoWindowAnimation", "(Lcom/amap/api/maps/model/animation/Animation;Lcom/amap/api/maps/model/animation/Animation$AnimationListener;)V", "GetSetInfoWindowAnimation_Lcom_amap_api_maps_model_animation_Animation_Lcom_amap_api_maps_model_animation_Animation_AnimationListener_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowAnimation(Animation p0, Animation.IAnimationListener p1);

		[Register("setInfoWindowAppearAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowAppearAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowAppearAnimation(Animation p0);

		/// <summary>
		/// (I)V takes one Java int and returns nothing.
		/// </summary>
		[Register("setInfoWindowBackColor", "(I)V", "GetSetInfoWindowBackColor_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowBackColor(int p0);

		[Register("setInfoWindowBackEnable", "(Z)V", "GetSetInfoWindowBackEnable_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowBackEnable(bool p0);

		/// <summary>
		/// (FF)V takes two Java floats, passed in order as p0 and p1.
		/// </summary>
		[Register("setInfoWindowBackScale", "(FF)V", "GetSetInfoWindowBackScale_FFHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowBackScale(float p0, float p1);

		[Register("setInfoWindowDisappearAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowDisappearAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowDisappearAnimation(Animation p0);

		[Register("setInfoWindowMovingAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowMovingAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void SetInfoWindowMovingAnimation(Animation p0);

		[Register("startAnimation", "()V", "GetStartAnimationHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, ObtaRel.Droid")]
		void StartAnimation();
	}
}
