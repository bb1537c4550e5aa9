using Android.Runtime;

namespace Com.Autonavi.Base.Custom {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.base.custom']/interface[@name='IUnityCallback']"
	[Register ("com/autonavi/base/custom/IUnityCallback", "", "Com.Autonavi.Base.Custom.IUnityCallbackInvoker")]
	public interface IUnityCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.custom']/interface[@name='IUnityCallback']/method[@name='UnityRenderEvent' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("UnityRenderEvent", "(I)V", "GetUnityRenderEvent_IHandler:Com.Autonavi.Base.Custom.IUnityCallbackInvoker, ObtaRel.Droid")]
		void UnityRenderEvent (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.autonavi.base.custom']/interface[@name='IUnityCallback']/method[@name='UnitySetGraphicsDevice' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("UnitySetGraphicsDevice", "(I)V", "GetUnitySetGraphicsDevice_IHandler:Com.Autonavi.Base.Custom.IUnityCallbackInvoker, ObtaRel.Droid")]
		void UnitySetGraphicsDevice (int p0);

	}
}
