using System;

using Android.Runtime;

using Com.Amap.Api.Maps.Model.Animation;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']"
	[Register("com/autonavi/amap/mapcore/interfaces/IglModel", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker")]
	public interface IIglModel : IJavaObject
	{

		/// <summary>
		/// Id has a getter only, because the Java interface declares no setId. Its Java String is
		/// marshalled to a .NET string.
		/// </summary>
		global::System.String Id
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getId' and count(parameter)=0]"
			[Register("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
		}

		/// <summary>
		/// Typed as Java.Lang.Object because the Java signature is java.lang.Object. Any value
		/// passed must be a Java-backed object, not an arbitrary .NET type.
		/// </summary>
		global::Java.Lang.Object Object
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getObject' and count(parameter)=0]"
			[Register("getObject", "()Ljava/lang/Object;", "GetGetObjectHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setObject' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register("setObject", "(Ljava/lang/Object;)V", "GetSetObject_Ljava_lang_Object_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Position is read and written as a LatLng. SetGeoPoint below takes an IPoint instead, so
		/// the two represent location with different types.
		/// </summary>
		global::Com.Amap.Api.Maps.Model.LatLng Position
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getPosition' and count(parameter)=0]"
			[Register("getPosition", "()Lcom/amap/api/maps/model/LatLng;", "GetGetPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setPosition' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.LatLng']]"
			[Register("setPosition", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetPosition_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// The rotate angle is a Java float in both directions ("()F" and "(F)V"). Widening it to
		/// double would break the signature match.
		/// </summary>
		float RotateAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getRotateAngle' and count(parameter)=0]"
			[Register("getRotateAngle", "()F", "GetGetRotateAngleHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setRotateAngle' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register("setRotateAngle", "(F)V", "GetSetRotateAngle_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Snippet and Title each bind a Java String getter and setter. The .NET string is
		/// converted to and from java.lang.String on every access.
		/// </summary>
		global::System.String Snippet
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getSnippet' and count(parameter)=0]"
			[Register("getSnippet", "()Ljava/lang/String;", "GetGetSnippetHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setSnippet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("setSnippet", "(Ljava/lang/String;)V", "GetSetSnippet_Ljava_lang_String_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Title uses the same String marshalling as Snippet. Each access crosses into Java, so
		/// reading it repeatedly is not free.
		/// </summary>
		global::System.String Title
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='getTitle' and count(parameter)=0]"
			[Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// The getter binds to Java isVisible, not getVisible. The Register name must keep that
		/// spelling, or the method lookup fails.
		/// </summary>
		bool Visible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='isVisible' and count(parameter)=0]"
			[Register("isVisible", "()Z", "GetIsVisibleHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='destroy' and count(parameter)=0]"
		[Register("destroy", "()V", "GetDestroyHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void Destroy();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='remove' and count(parameter)=0]"
		[Register("remove", "()Z", "GetRemoveHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		bool Remove();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.animation.Animation']]"
		[Register("setAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void SetAnimation(global::Com.Amap.Api.Maps.Model.Animation.Animation p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setGeoPoint' and count(parameter)=1 and parameter[1][@type='com.autonavi.amap.mapcore.IPoint']]"
		[Register("setGeoPoint", "(Lcom/autonavi/amap/mapcore/IPoint;)V", "GetSetGeoPoint_Lcom_autonavi_amap_mapcore_IPoint_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void SetGeoPoint(global::Com.Autonavi.Amap.Mapcore.IPoint p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setModelFixedLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("setModelFixedLength", "(I)V", "GetSetModelFixedLength_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void SetModelFixedLength(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='setZoomLimit' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register("setZoomLimit", "(F)V", "GetSetZoomLimit_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void SetZoomLimit(float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='showInfoWindow' and count(parameter)=0]"
		[Register("showInfoWindow", "()V", "GetShowInfoWindowHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		void ShowInfoWindow();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.amap.mapcore.interfaces']/interface[@name='IglModel']/method[@name='startAnimation' and count(parameter)=0]"
		[Register("startAnimation", "()Z", "GetStartAnimationHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IIglModelInvoker, ObtaRel.Droid")]
		bool StartAnimation();
	}
}
