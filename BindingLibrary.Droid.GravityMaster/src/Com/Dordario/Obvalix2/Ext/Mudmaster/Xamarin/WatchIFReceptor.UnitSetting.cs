/*
 * Binds a Java class nested in WatchIFReceptor that carries a Temperature value as a Java long and
 * offers CanEqual. Managed-to-Java calls go through the static _members table, using a method name
 * and JNI signature. Java-to-managed calls enter through static n_ methods, whose delegates the
 * Get…Handler methods create lazily and cache. This lets a managed subclass that overrides
 * Temperature or CanEqual receive calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/class[@name='UnitSetting']"
		public partial class UnitSetting : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting", typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting));

#pragma warning disable 0169
			/// <summary>
			/// Creates the JNI-callable wrapper for n_SetTemperature_J on the first request and
			/// returns the cached one afterwards.
			/// </summary>
			static Delegate GetSetTemperature_JHandler ()
			{
				if (cb_setTemperature_J == null)
					cb_setTemperature_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTemperature_J);
				return cb_setTemperature_J;
			}

			static void n_SetTemperature_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				// DoNotTransfer is used because the reference belongs to the current JNI call, so
				// the wrapper must not release it.
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting? __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Assigns through the virtual property, so a managed override of the setter runs
				// when Java calls setTemperature.
				__this.Temperature = p0;
			}
#pragma warning restore 0169

			public virtual unsafe long Temperature {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/class[@name='UnitSetting']/method[@name='getTemperature' and count(parameter)=0]"
				[Register ("getTemperature", "()J", "GetGetTemperatureHandler")]
				get {
					// In the lookup key, J is the JNI code for long, so the value arrives as a
					// 64-bit integer.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getTemperature.()J", this, null);
				}
				[Register ("setTemperature", "(J)V", "GetSetTemperature_JHandler")]
				set {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTemperature.(J)V", this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
				return cb_canEqual_Ljava_lang_Object_;
			}

			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting? __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/class[@name='UnitSetting']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null argument is passed to Java as IntPtr.Zero, which Java receives as
					// null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEqual.(Ljava/lang/Object;)Z", this, __args);
				} finally {
					// Keeps p0 from being collected while Java is still using its handle during
					// the call.
					global::System.GC.KeepAlive (p0);
				}
			}

		}
	}
}
