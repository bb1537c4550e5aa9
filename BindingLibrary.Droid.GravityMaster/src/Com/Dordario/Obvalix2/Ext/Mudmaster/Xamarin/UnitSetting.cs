/*
 * Wraps a nested Java class holding unit settings for barometer, distance and temperature, each
 * stored as a Java long. Managed code creates it through the no-argument constructor and reads or
 * writes the values through properties that call the Java getters and setters over JNI via the
 * static _members table. Java reaches managed code through handler factories that lazily wrap n_
 * methods. Each n_ method finds the managed peer and uses its virtual property, so a managed
 * subclass can supply the values.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	public partial class WatchIFReceptor
	{
		[Register("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting", DoNotGenerateAcw = true)]
		public partial class UnitSetting : Java.Lang.Object
		{
			/// <summary>
			/// Cached callback delegates, one per Java accessor and one for canEqual, each filled
			/// on the first request to its factory.
			/// </summary>
			private static Delegate cb_getBarometer;
			private static Delegate cb_setBarometer_J;
			private static Delegate cb_getDistance;
			private static Delegate cb_setDistance_J;
			private static Delegate cb_getTemperature;
			private static Delegate cb_setTemperature_J;
			private static Delegate cb_canEqual_Ljava_lang_Object_;

			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object. transfer says whether this peer now owns
			/// javaReference.
			/// </summary>
			protected UnitSetting(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "()V", "")]
			public unsafe UnitSetting() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means a Java object is bound, so no new one is
				// created.
				if (Handle != IntPtr.Zero)
				{
					return;
				}
				// Creating for GetType() lets a managed subclass get its own Java class. The
				// handle is attached, taking ownership of the local reference, before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}

			private static Delegate GetGetBarometerHandler()
			{
				if (cb_getBarometer == null)
				{
					// J in the marshal name is a Java long. The delegate is built once and then
					// kept referenced in the static field.
					cb_getBarometer = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetBarometer));
				}
				return cb_getBarometer;
			}

			private static long n_GetBarometer(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<UnitSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer leaves the incoming reference with Java. The virtual Barometer
				// getter supplies the value returned to Java.
				return __this.Barometer;
			}

			private static Delegate GetSetBarometer_JHandler()
			{
				if (cb_setBarometer_J == null)
				{
					cb_setBarometer_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetBarometer_J));
				}
				return cb_setBarometer_J;
			}

			private static void n_SetBarometer_J(IntPtr jnienv, IntPtr native__this, long p0)
			{
				var __this = Java.Lang.Object.GetObject<UnitSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the Java long straight to the virtual setter, so a managed override
				// receives it.
				__this.Barometer = p0;
			}

			public virtual unsafe long Barometer
			{
				[Register("getBarometer", "()J", "GetGetBarometerHandler")]
				get
				{
					// The long returned by the Java getBarometer is passed through unchanged.
					var __ret = _members.InstanceMethods.InvokeVirtualInt64Method("getBarometer.()J", this, null);
					return __ret;
				}
				[Register("setBarometer", "(J)V", "GetSetBarometer_JHandler")]
				set
				{
					// For example, setting Barometer to 2 puts 2 in the one stack slot and calls
					// setBarometer(J)V with it. The slot is valid only during this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setBarometer.(J)V", this, __args);
				}
			}

			private static Delegate GetGetDistanceHandler()
			{
				if (cb_getDistance == null)
				{
					// Built on the first request and reused afterward.
					cb_getDistance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetDistance));
				}
				return cb_getDistance;
			}

			private static long n_GetDistance(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<UnitSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Distance;
			}

			private static Delegate GetSetDistance_JHandler()
			{
				if (cb_setDistance_J == null)
				{
					cb_setDistance_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetDistance_J));
				}
				return cb_setDistance_J;
			}

			private static void n_SetDistance_J(IntPtr jnienv, IntPtr native__this, long p0)
			{
				var __this = Java.Lang.Object.GetObject<UnitSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Distance = p0;
			}

			public virtual unsafe long Distance
			{
				[Register("getDistance", "()J", "GetGetDistanceHandler")]
				get
				{
					// Reads the Java long from getDistance with no arguments.
					var __ret = _members.InstanceMethods.InvokeVirtualInt64Method("getDistance.()J", this, null);
					return __ret;
				}
				[Register("setDistance", "(J)V", "GetSetDistance_JHandler")]
				set
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setDistance.(J)V", this, __args);
				}
			}

			private static Delegate GetGetTemperatureHandler()
			{
				if (cb_getTemperature == null)
				{
					// Lazily built and cached like the other handlers, so Java calls to
					// getTemperature reuse one delegate.
					cb_getTemperature = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetTemperature));
				}
				return cb_getTemperature;
			}

			private static long n_GetTemperature(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<UnitSetting>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Looks up the managed peer without taking the caller's reference and returns the
				// value of its virtual Temperature property.
				return __this.Temperature;
			}
		}
	}
}
