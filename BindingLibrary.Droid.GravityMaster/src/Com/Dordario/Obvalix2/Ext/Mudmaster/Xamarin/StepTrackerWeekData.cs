/*
 * Wraps a nested Java class holding one week-level step-tracking record: calorie (float), date
 * (string), an enable flag (boolean) and step count (int). Managed code can construct it and use
 * the properties, each of which calls the matching Java getter or setter over JNI through the
 * static _members table. Java can call back into managed code through handler factories named in
 * the Register attributes. Each factory builds its delegate once, and that delegate wraps an n_
 * method which looks up the managed peer and uses the virtual property, so overrides in a managed
 * subclass are what Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	public partial class WatchIFReceptor
	{
		[Register("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerWeekData", DoNotGenerateAcw = true)]
		public partial class StepTrackerWeekData : Java.Lang.Object
		{
			/// <summary>
			/// One cached delegate for each Java accessor, including isEnable and setEnable, plus
			/// one for canEqual. Each is null until its factory is first asked for it.
			/// </summary>
			private static Delegate cb_getCalorie;
			private static Delegate cb_setCalorie_F;
			private static Delegate cb_getDate;
			private static Delegate cb_setDate_Ljava_lang_String_;
			private static Delegate cb_isEnable;
			private static Delegate cb_setEnable_Z;
			private static Delegate cb_getStepCount;
			private static Delegate cb_setStepCount_I;
			private static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI class handle from _members, shared with ThresholdClass.
			/// </summary>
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

			/// <summary>
			/// Together with ThresholdClass, this lets the base class distinguish an instance of
			/// exactly this binding from a managed subclass.
			/// </summary>
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap a Java object that already exists. transfer decides who releases
			/// javaReference.
			/// </summary>
			protected StepTrackerWeekData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "()V", "")]
			public unsafe StepTrackerWeekData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached, so only one Java instance
				// backs this peer.
				if (Handle != IntPtr.Zero)
				{
					return;
				}
				// GetType() rather than the declaring type is passed, so a managed subclass is
				// created with its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				// The handle must be set before FinishCreateInstance, so the Java object is bound
				// to this peer once construction completes. TransferLocalRef gives this object
				// ownership of the local reference.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}

			private static Delegate GetGetCalorieHandler()
			{
				if (cb_getCalorie == null)
				{
					// Lazily created and held in the static field, so one delegate serves every
					// later Java call.
					cb_getCalorie = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetCalorie));
				}
				return cb_getCalorie;
			}

			private static float n_GetCalorie(IntPtr jnienv, IntPtr native__this)
			{
				// Finds the existing managed peer for the Java this without taking over its
				// reference, then reads the virtual property.
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Calorie;
			}

			private static Delegate GetSetCalorie_FHandler()
			{
				if (cb_setCalorie_F == null)
				{
					cb_setCalorie_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetCalorie_F));
				}
				return cb_setCalorie_F;
			}

			private static void n_SetCalorie_F(IntPtr jnienv, IntPtr native__this, float p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Writes through the virtual setter, so a managed override receives the value Java
				// passed.
				__this.Calorie = p0;
			}

			public virtual unsafe float Calorie
			{
				[Register("getCalorie", "()F", "GetGetCalorieHandler")]
				get
				{
					// Returns the Java float from getCalorie unchanged as a C# float.
					var __ret = _members.InstanceMethods.InvokeVirtualSingleMethod("getCalorie.()F", this, null);
					return __ret;
				}
				[Register("setCalorie", "(F)V", "GetSetCalorie_FHandler")]
				set
				{
					// Packs the float into a stack argument array that lives only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setCalorie.(F)V", this, __args);
				}
			}

			private static Delegate GetGetDateHandler()
			{
				if (cb_getDate == null)
				{
					cb_getDate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDate));
				}
				return cb_getDate;
			}

			private static IntPtr n_GetDate(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Creates a new Java string from the managed value and returns that local
				// reference to Java.
				return JNIEnv.NewString(__this.Date);
			}

			private static Delegate GetSetDate_Ljava_lang_String_Handler()
			{
				if (cb_setDate_Ljava_lang_String_ == null)
				{
					cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDate_Ljava_lang_String_));
				}
				return cb_setDate_Ljava_lang_String_;
			}

			private static void n_SetDate_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java caller owns native_p0, so the conversion uses DoNotTransfer and leaves
				// it alone.
				var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Date = p0;
			}

			public virtual unsafe string Date
			{
				[Register("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
				get
				{
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod("getDate.()Ljava/lang/String;", this, null);
					// The returned reference is released by GetString after its text is copied,
					// because of TransferLocalRef.
					return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler")]
				set
				{
					// This local reference belongs to this setter alone and is deleted in the
					// finally block whether or not the call throws.
					IntPtr native_p0 = JNIEnv.NewString(value);
					try
					{
						JniArgumentValue* __args = stackalloc JniArgumentValue[1];
						__args[0] = new JniArgumentValue(native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod("setDate.(Ljava/lang/String;)V", this, __args);
					}
					finally
					{
						JNIEnv.DeleteLocalRef(native_p0);
					}
				}
			}

			private static Delegate GetIsEnableHandler()
			{
				if (cb_isEnable == null)
				{
					// Same lazy, cached pattern for the boolean getter. Z in the marshal name is a
					// Java boolean.
					cb_isEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnable));
				}
				return cb_isEnable;
			}

			private static bool n_IsEnable(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Java's isEnable arrives here, and the answer comes from the virtual Enable
				// property.
				return __this.Enable;
			}

			private static Delegate GetSetEnable_ZHandler()
			{
				if (cb_setEnable_Z == null)
				{
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
				}
				return cb_setEnable_Z;
			}

			private static void n_SetEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Enable = p0;
			}

			public virtual unsafe bool Enable
			{
				[Register("isEnable", "()Z", "GetIsEnableHandler")]
				get
				{
					// The Java getter is named isEnable with signature ()Z, while the managed
					// property is Enable.
					var __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnable.()Z", this, null);
					return __ret;
				}
				[Register("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
				set
				{
					// The bool is wrapped in a single stack argument slot for setEnable(Z)V.
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setEnable.(Z)V", this, __args);
				}
			}

			private static Delegate GetGetStepCountHandler()
			{
				if (cb_getStepCount == null)
				{
					cb_getStepCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetStepCount));
				}
				return cb_getStepCount;
			}

			private static int n_GetStepCount(IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.StepCount;
			}

			private static Delegate GetSetStepCount_IHandler()
			{
				if (cb_setStepCount_I == null)
				{
					cb_setStepCount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetStepCount_I));
				}
				return cb_setStepCount_I;
			}

			private static void n_SetStepCount_I(IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StepCount = p0;
			}

			public virtual unsafe int StepCount
			{
				[Register("getStepCount", "()I", "GetGetStepCountHandler")]
				get
				{
					// Java int result: a 32-bit signed count.
					var __ret = _members.InstanceMethods.InvokeVirtualInt32Method("getStepCount.()I", this, null);
					return __ret;
				}
				[Register("setStepCount", "(I)V", "GetSetStepCount_IHandler")]
				set
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setStepCount.(I)V", this, __args);
				}
			}

			private static Delegate GetCanEqual_Ljava_lang_Object_Handler()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
				{
					// Built once on first request and kept referenced in the static field.
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_CanEqual_Ljava_lang_Object_));
				}
				return cb_canEqual_Ljava_lang_Object_;
			}

			private static bool n_CanEqual_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerWeekData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Any Java object passed to canEqual is wrapped as a general Java.Lang.Object peer
				// before the managed CanEqual sees it.
				var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.CanEqual(p0);
			}

			[Register("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual(Java.Lang.Object p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// A null p0 becomes IntPtr.Zero, which Java receives as null.
					__args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
					var __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("canEqual.(Ljava/lang/Object;)Z", this, __args);
					return __ret;
				}
				finally
				{
					// Prevents p0 from being collected while Java still uses its handle.
					GC.KeepAlive(p0);
				}
			}

			/// <summary>
			/// Peer-member table bound to the JNI name of this nested class. Every
			/// name-and-signature lookup in this class goes through it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerWeekData", typeof(StepTrackerWeekData));
		}
	}
}
