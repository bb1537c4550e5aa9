/*
 * Wraps a nested Java class holding one day's step-tracking values (calorie as a float, date as a
 * string, step count as an int) so that managed code can create, read and write it. Each property
 * getter and setter calls the matching Java accessor over JNI through the static _members table,
 * which finds methods by name plus JNI signature. For calls from Java into managed code, the
 * Register attributes name handler factories. Each factory lazily wraps an n_ method that finds
 * the managed peer and reads or writes the virtual property, so a managed subclass override also
 * serves Java callers.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	public partial class WatchIFReceptor
	{
		[Register("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerDailyData", DoNotGenerateAcw = true)]
		public partial class StepTrackerDailyData : Java.Lang.Object
		{
			/// <summary>
			/// Cached callback delegates, one for each Java accessor and one for canEqual. Each
			/// field stays null until its handler factory first runs and then keeps that delegate
			/// referenced.
			/// </summary>
			private static Delegate cb_getCalorie;
			private static Delegate cb_setCalorie_F;
			private static Delegate cb_getDate;
			private static Delegate cb_setDate_Ljava_lang_String_;
			private static Delegate cb_getStepCount;
			private static Delegate cb_setStepCount_I;
			private static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI handle of the Java class as resolved by _members. ThresholdClass returns the
			/// same value.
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
			/// ThresholdClass and ThresholdType report this binding's Java class and managed type
			/// to the base class, which uses them to tell a direct instance of this binding from a
			/// managed subclass.
			/// </summary>
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object. The transfer argument says whether this peer takes
			/// over the given reference or leaves it with the caller.
			/// </summary>
			protected StepTrackerDailyData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "()V", "")]
			public unsafe StepTrackerDailyData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java object is already bound to this peer, so the
				// constructor stops instead of making a second one.
				if (Handle != IntPtr.Zero)
				{
					return;
				}
				// StartCreateInstance and FinishCreateInstance together build the Java object for
				// the class of GetType(), so a managed subclass gets its own Java class. The
				// handle is attached between the two calls, so the new Java object is already tied
				// to this peer when construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				// TransferLocalRef hands the new local reference to this object, which then owns
				// its release.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}

			private static Delegate GetGetCalorieHandler()
			{
				if (cb_getCalorie == null)
				{
					// Built once on first request and stored so the delegate given to the runtime
					// stays referenced.
					cb_getCalorie = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetCalorie));
				}
				return cb_getCalorie;
			}

			private static float n_GetCalorie(IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the incoming reference with the Java caller. Reading the
				// virtual Calorie property reaches any managed override.
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Calorie = p0;
			}

			public virtual unsafe float Calorie
			{
				[Register("getCalorie", "()F", "GetGetCalorieHandler")]
				get
				{
					// The F in the signature is a Java float and comes back as a C# float.
					var __ret = _members.InstanceMethods.InvokeVirtualSingleMethod("getCalorie.()F", this, null);
					return __ret;
				}
				[Register("setCalorie", "(F)V", "GetSetCalorie_FHandler")]
				set
				{
					// One-slot argument array on the stack, valid only during this synchronous
					// call.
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
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed string is turned into a new Java string, and that local reference is
				// returned to the Java caller.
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
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string argument without taking ownership, because the caller
				// still holds that reference.
				var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Date = p0;
			}

			public virtual unsafe string Date
			{
				[Register("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
				get
				{
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod("getDate.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference once
					// the text has been copied into a managed string.
					return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler")]
				set
				{
					// The local reference is created only for this call. The finally block deletes
					// it even if the Java call throws, so repeated sets do not pile up local
					// references.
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
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StepCount = p0;
			}

			public virtual unsafe int StepCount
			{
				[Register("getStepCount", "()I", "GetGetStepCountHandler")]
				get
				{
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
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_CanEqual_Ljava_lang_Object_));
				}
				return cb_canEqual_Ljava_lang_Object_;
			}

			private static bool n_CanEqual_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<StepTrackerDailyData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is looked up as a plain Java.Lang.Object peer, so any Java object
				// can be passed on to the managed CanEqual.
				var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.CanEqual(p0);
			}

			[Register("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual(Java.Lang.Object p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// A null p0 is sent to Java as a null reference (IntPtr.Zero).
					__args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
					var __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("canEqual.(Ljava/lang/Object;)Z", this, __args);
					return __ret;
				}
				finally
				{
					// Holds p0 reachable until the Java call returns, so its handle is not
					// released while still in use.
					GC.KeepAlive(p0);
				}
			}

			/// <summary>
			/// Binds the peer-member table to this nested Java class by its JNI name. Every method
			/// lookup in this class resolves against it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$StepTrackerDailyData", typeof(StepTrackerDailyData));
		}
	}
}
