using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Mapcore.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAnimation']"
	[Register ("com/autonavi/base/amap/mapcore/interfaces/IAnimation", "", "Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAnimationInvoker")]
	public interface IAnimation : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAnimation']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='com.autonavi.amap.mapcore.animation.GLAnimation']]"
		[Register ("setAnimation", "(Lcom/autonavi/amap/mapcore/animation/GLAnimation;)V", "GetSetAnimation_Lcom_autonavi_amap_mapcore_animation_GLAnimation_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAnimationInvoker, ObtaRel.Droid")]
		void SetAnimation (Com.Autonavi.Amap.Mapcore.Animation.GLAnimation p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAnimation']/method[@name='setAnimationListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.animation.Animation.AnimationListener']]"
		[Register ("setAnimationListener", "(Lcom/amap/api/maps/model/animation/Animation$AnimationListener;)V", "GetSetAnimationListener_Lcom_amap_api_maps_model_animation_Animation_AnimationListener_Handler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAnimationInvoker, ObtaRel.Droid")]
		void SetAnimationListener (Com.Amap.Api.Maps.Model.Animation.Animation.IAnimationListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.amap.mapcore.interfaces']/interface[@name='IAnimation']/method[@name='startAnimation' and count(parameter)=0]"
		[Register ("startAnimation", "()Z", "GetStartAnimationHandler:Com.Autonavi.Base.Amap.Mapcore.Interfaces.IAnimationInvoker, ObtaRel.Droid")]
		bool StartAnimation ();

	}
}
