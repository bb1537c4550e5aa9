/*
 * Exposes a nested Java profile-settings object to managed code: the Weight property forwards
 * reads and writes to the Java getWeight and setWeight methods over JNI, and CanEqual forwards to
 * the Java canEqual. A static handler lets Java code call a managed override of CanEqual. Every
 * call looks its Java method up in the shared static _members table by name plus JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	public partial class WatchIFReceptor
	{
		public partial class ProfileSetting
		{
			/// <summary>
			/// Gets the weight.
			/// </summary>
			/// <value>The weight.</value>
			public virtual unsafe long Weight
			{
				[Register("getWeight", "()J", "GetGetWeightHandler")]
				get
				{
					var __ret = _members.InstanceMethods.InvokeVirtualInt64Method("getWeight.()J", this, null);
					return __ret;
				}
				[Register("setWeight", "(J)V", "GetSetWeight_JHandler")]
				set
				{
					// The long value goes into a one-slot argument array on the stack, which is
					// valid only for this synchronous call.
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setWeight.(J)V", this, __args);
				}
			}

			private static Delegate GetCanEqual_Ljava_lang_Object_Handler()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
				{
					// The delegate is built on the first request and then kept in the static
					// field, so later Java calls reuse it and it stays referenced.
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_CanEqual_Ljava_lang_Object_));
				}
				return cb_canEqual_Ljava_lang_Object_;
			}

			private static bool n_CanEqual_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<ProfileSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.CanEqual(p0);
			}

			[Register("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual(Java.Lang.Object p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
					var __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("canEqual.(Ljava/lang/Object;)Z", this, __args);
					return __ret;
				}
				finally
				{
					// Keeps p0 reachable until the Java call has finished using its handle.
					GC.KeepAlive(p0);
				}
			}

			private static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ProfileSetting", typeof(ProfileSetting));
		}
	}
}
