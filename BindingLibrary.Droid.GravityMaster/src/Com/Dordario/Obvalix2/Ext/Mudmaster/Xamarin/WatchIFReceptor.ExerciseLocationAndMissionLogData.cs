/*
 * Wraps five Java classes nested in WatchIFReceptor as managed classes, so C# code can create
 * them, read and write their values through Java getters and setters, and call their canEqual
 * method. Each class holds one static JniPeerMembers object, _members, which names its Java class
 * and caches method lookups. Every property accessor and CanEqual call goes through it into Java.
 * Calls also run the other way: each Register attribute names a static handler method that returns
 * a cached delegate to an n_ method, and Java reaches managed overrides through that delegate.
 * Values cross as JNI primitives, as raw handles for objects, or as Java strings that are made and
 * freed around each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ExerciseDailyLog", DoNotGenerateAcw=true)]
		public class ExerciseDailyLog : global::Java.Lang.Object {
			/// <summary>
			/// Delegates for the Java-to-managed direction, one per registered getter, setter or
			/// canEqual. Each stays null until its handler method first builds it, and is reused
			/// after that. Being static, they are shared by all instances and subclasses.
			/// </summary>
			static Delegate cb_getExerciseDaily;
			static Delegate cb_setExerciseDaily_J;
			static Delegate cb_getStepDaily;
			static Delegate cb_setStepDaily_J;
			static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI handle of the Java class, read from _members. It is internal, so the rest of the
			/// assembly can use it where a jclass is needed without looking the class up again.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base Java.Lang.Object this class's own _members, so lookups made through
			/// the base use the Java class for ExerciseDailyLog rather than that of a base type.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Together with ThresholdType below, reports the Java class and managed type this
			/// binding stands for. Callers can compare these with an instance's runtime type to
			/// tell a plain wrapper from a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps a Java object that already exists; the runtime uses it when a Java reference
			/// reaches managed code with no wrapper yet. The transfer argument says whether the
			/// wrapper takes over javaReference or only borrows it. A wrong value either leaks the
			/// reference or frees one the caller still uses.
			/// </summary>
			protected ExerciseDailyLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/constructor[@name='WatchIFReceptor.ExerciseDailyLog' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ExerciseDailyLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passed IntPtr.Zero, so Handle is normally zero here. It is nonzero
				// only when a Java object was already bound to this instance before the body ran,
				// and creating a second Java object would leave the first one unbound.
				if (Handle != IntPtr.Zero)
					return;

				try {


					// Creates the Java object for GetType(), so a managed subclass gets an
					// instance of its own Java counterpart instead of the bound class. SetHandle
					// then takes ownership of the returned local reference. Only after that does
					// FinishCreateInstance run the "()V" constructor where one is still pending,
					// so any call from that constructor back into managed code finds this instance
					// already bound.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Returns the delegate named by the Register attribute on the ExerciseDaily getter,
			/// building it once and caching it in cb_getExerciseDaily. The _JniMarshal_PP_J shape
			/// takes the JNI environment and the Java this pointer and returns a long, matching
			/// "()J". JNINativeWrapper.CreateDelegate wraps n_GetExerciseDaily so a managed
			/// exception is passed to the Java side instead of unwinding through native frames.
			/// </summary>
			static Delegate GetGetExerciseDailyHandler ()
			{
				if (cb_getExerciseDaily == null)
					cb_getExerciseDaily = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetExerciseDaily));
				return cb_getExerciseDaily;
			}

			/// <summary>
			/// Java calls this for getExerciseDaily on an object that has a managed counterpart. It
			/// finds the managed wrapper for native__this and reads ExerciseDaily, so a managed
			/// override of the property supplies the value. DoNotTransfer leaves the reference
			/// alone, because it belongs to the JNI frame of this call.
			/// </summary>
			static long n_GetExerciseDaily (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ExerciseDaily;
			}

			/// <summary>
			/// Same as the getter handler, except that the _JniMarshal_PPJ_V shape adds one long
			/// argument and returns nothing, matching "(J)V".
			/// </summary>
			static Delegate GetSetExerciseDaily_JHandler ()
			{
				if (cb_setExerciseDaily_J == null)
					cb_setExerciseDaily_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetExerciseDaily_J));
				return cb_setExerciseDaily_J;
			}

			/// <summary>
			/// Runs a managed setter override with the long that Java passed as p0, borrowing the
			/// this reference as the getter bridge does.
			/// </summary>
			static void n_SetExerciseDaily_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ExerciseDaily = p0;
			}

		/// <summary>
		/// Forwards both accessors to the Java methods getExerciseDaily and setExerciseDaily
		/// through _members. The property is virtual, so it can be overridden, and the Register
		/// attributes on its accessors let Java reach those overrides through the handlers above.
		/// </summary>
		public virtual unsafe long ExerciseDaily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/method[@name='getExerciseDaily' and count(parameter)=0]"
			[Register ("getExerciseDaily", "()J", "GetGetExerciseDailyHandler")]
			get {
				// The id has the form "name.signature". _members uses it to find and cache the
				// Java method ID on the first call, so the name and JNI signature must match the
				// Java method exactly or the call fails at run time.
				const string __id = "getExerciseDaily.()J";
			
				try {

					// A virtual invoke, so a Java subclass override of getExerciseDaily takes
					// effect. The argument list is null because the method takes no arguments.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/method[@name='setExerciseDaily' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setExerciseDaily", "(J)V", "GetSetExerciseDaily_JHandler")]
			set {
				const string __id = "setExerciseDaily.(J)V";
			
				try {
					// A one-element argument buffer on the stack, which is why the accessor is
					// unsafe. It lives only for this call, so nothing needs freeing afterward.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// StepDaily repeats the ExerciseDaily pattern with getStepDaily and setStepDaily. This
			/// handler caches its delegate in cb_getStepDaily.
			/// </summary>
			static Delegate GetGetStepDailyHandler ()
			{
				if (cb_getStepDaily == null)
					cb_getStepDaily = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetStepDaily));
				return cb_getStepDaily;
			}

			/// <summary>
			/// Java reaches a managed StepDaily getter override through this method.
			/// </summary>
			static long n_GetStepDaily (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.StepDaily;
			}

			static Delegate GetSetStepDaily_JHandler ()
			{
				if (cb_setStepDaily_J == null)
					cb_setStepDaily_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetStepDaily_J));
				return cb_setStepDaily_J;
			}

			/// <summary>
			/// Passes Java's long argument to the managed StepDaily setter.
			/// </summary>
			static void n_SetStepDaily_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StepDaily = p0;
			}

		/// <summary>
		/// Reads and writes the Java long behind getStepDaily and setStepDaily. For example,
		/// setting StepDaily to 500 packs 500 into the single argument slot and calls
		/// setStepDaily(500) on the Java object.
		/// </summary>
		public virtual unsafe long StepDaily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/method[@name='getStepDaily' and count(parameter)=0]"
			[Register ("getStepDaily", "()J", "GetGetStepDailyHandler")]
			get {
				const string __id = "getStepDaily.()J";
			
				try {

					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/method[@name='setStepDaily' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setStepDaily", "(J)V", "GetSetStepDaily_JHandler")]
			set {
				const string __id = "setStepDaily.(J)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// Handler for canEqual. The _JniMarshal_PPL_Z shape takes one object reference and
			/// returns a Java boolean, matching "(Ljava/lang/Object;)Z".
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanEqual_Ljava_lang_Object_));
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Wraps both the Java this and the argument as managed peers without taking ownership
			/// of either reference, then lets a managed CanEqual override decide the result.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseDailyLog']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null argument goes to Java as a null reference. Otherwise only the raw
					// handle of p0 is passed, so the Java method sees the same Java object the
					// wrapper stands for.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until the Java call has returned. The buffer holds only
					// its raw handle, and if the wrapper were collected mid-call, its reference
					// could be released while Java is still using it.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Binds the JNI name of the nested Java class, with $ before the inner name, to this
			/// managed type. It is static readonly, so one object serves all ExerciseDailyLog
			/// instances and holds the cached method IDs that every accessor above relies on. A
			/// wrong class name makes the first use fail at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ExerciseDailyLog", typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ExerciseHourLog", DoNotGenerateAcw=true)]
		public class ExerciseHourLog : global::Java.Lang.Object {


			/// <summary>
			/// Delegate caches for ExerciseHourLog's callbacks, filled lazily by the handler
			/// methods below, as in ExerciseDailyLog.
			/// </summary>
			static Delegate cb_getExercise;
			static Delegate cb_setExercise_J;
			static Delegate cb_getStep;
			static Delegate cb_setStep_J;
			static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI class handle for WatchIFReceptor$ExerciseHourLog.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies ExerciseHourLog's own _members to the base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Reports ExerciseHourLog's Java class; ThresholdType below gives the matching managed
			/// type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wrapper constructor for an existing Java ExerciseHourLog; ownership of javaReference
			/// follows transfer.
			/// </summary>
			protected ExerciseHourLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/constructor[@name='WatchIFReceptor.ExerciseHourLog' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ExerciseHourLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when a handle was bound before the body ran.
				if (Handle != IntPtr.Zero)
					return;

				try {


					// Uses the same start, bind, finish order as ExerciseDailyLog's constructor.
					// Setting the handle between the two steps is what lets callbacks from the
					// Java constructor reach this instance.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Builds and caches the delegate for Java calls to getExercise, a long-returning
			/// method with no arguments.
			/// </summary>
			static Delegate GetGetExerciseHandler ()
			{
				if (cb_getExercise == null)
					cb_getExercise = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetExercise));
				return cb_getExercise;
			}

			/// <summary>
			/// Reads the managed Exercise value for a Java caller.
			/// </summary>
			static long n_GetExercise (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Exercise;
			}

			/// <summary>
			/// Delegate for setExercise, which takes one long and returns nothing.
			/// </summary>
			static Delegate GetSetExercise_JHandler ()
			{
				if (cb_setExercise_J == null)
					cb_setExercise_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetExercise_J));
				return cb_setExercise_J;
			}

			/// <summary>
			/// Stores the long from Java through the managed Exercise setter.
			/// </summary>
			static void n_SetExercise_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Exercise = p0;
			}

		/// <summary>
		/// Exercise maps to the Java long accessed by getExercise and setExercise, following the
		/// same invoke pattern as ExerciseDailyLog.ExerciseDaily.
		/// </summary>
		public virtual unsafe long Exercise {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/method[@name='getExercise' and count(parameter)=0]"
			[Register ("getExercise", "()J", "GetGetExerciseHandler")]
			get {
				const string __id = "getExercise.()J";
			
				try {

					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/method[@name='setExercise' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setExercise", "(J)V", "GetSetExercise_JHandler")]
			set {
				// The signature "(J)V" means one long argument and a void result; it must match
				// the Java method for the lookup to succeed.
				const string __id = "setExercise.(J)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// Delegate cache for getStep, with the same shape as getExercise's.
			/// </summary>
			static Delegate GetGetStepHandler ()
			{
				if (cb_getStep == null)
					cb_getStep = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetStep));
				return cb_getStep;
			}

			/// <summary>
			/// Java-to-managed bridge for the Step getter.
			/// </summary>
			static long n_GetStep (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step;
			}

			static Delegate GetSetStep_JHandler ()
			{
				if (cb_setStep_J == null)
					cb_setStep_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetStep_J));
				return cb_setStep_J;
			}

			/// <summary>
			/// Java-to-managed bridge for the Step setter.
			/// </summary>
			static void n_SetStep_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step = p0;
			}

		/// <summary>
		/// Step maps to the Java long behind getStep and setStep.
		/// </summary>
		public virtual unsafe long Step {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/method[@name='getStep' and count(parameter)=0]"
			[Register ("getStep", "()J", "GetGetStepHandler")]
			get {
				const string __id = "getStep.()J";
			
				try {

					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/method[@name='setStep' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setStep", "(J)V", "GetSetStep_JHandler")]
			set {
				const string __id = "setStep.(J)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// The canEqual delegate for ExerciseHourLog, cached in this class's own static field,
			/// separate from the same-named field in the other classes.
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanEqual_Ljava_lang_Object_));
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Bridges Java's canEqual call to a managed CanEqual override without taking ownership
			/// of either reference.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ExerciseHourLog']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a null Java reference; any other argument is passed by its
					// handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Holds p0 alive past the Java call, because the buffer carries only its
					// handle.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Peer members for WatchIFReceptor$ExerciseHourLog, shared by all instances and
			/// caching every method ID used in this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ExerciseHourLog", typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$LocationPointData", DoNotGenerateAcw=true)]
		public class LocationPointData : global::Java.Lang.Object {


			/// <summary>
			/// Delegate caches for the Date, Latitude, Longitude and canEqual callbacks, each built
			/// on first request.
			/// </summary>
			static Delegate cb_getDate;
			static Delegate cb_setDate_Ljava_lang_String_;
			static Delegate cb_getLatitude;
			static Delegate cb_setLatitude_D;
			static Delegate cb_getLongitude;
			static Delegate cb_setLongitude_D;
			static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI class handle for WatchIFReceptor$LocationPointData.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies this class's _members to the base.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// The Java class reported to the base; ThresholdType below gives the managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java LocationPointData, taking or borrowing the reference as
			/// transfer says.
			/// </summary>
			protected LocationPointData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/constructor[@name='WatchIFReceptor.LocationPointData' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LocationPointData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {


					// Start, bind the handle, then finish, in that order, as for the other classes
					// here.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// The _JniMarshal_PP_L shape returns an object reference, here the Java string
			/// produced for getDate.
			/// </summary>
			static Delegate GetGetDateHandler ()
			{
				if (cb_getDate == null)
					cb_getDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDate));
				return cb_getDate;
			}

			/// <summary>
			/// Converts the managed Date into a new Java string and returns its local reference,
			/// which Java receives as the method result.
			/// </summary>
			static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Date);
			}

			/// <summary>
			/// The setter delegate uses the _JniMarshal_PPL_V shape: one object reference in,
			/// nothing out.
			/// </summary>
			static Delegate GetSetDate_Ljava_lang_String_Handler ()
			{
				if (cb_setDate_Ljava_lang_String_ == null)
					cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDate_Ljava_lang_String_));
				return cb_setDate_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads the Java string argument into a managed string without taking ownership of the
			/// caller's reference, then runs the managed Date setter.
			/// </summary>
			static void n_SetDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Date = p0;
			}

		/// <summary>
		/// Date crosses the boundary as a Java String. Each get and set copies the text between a
		/// managed string and a Java string rather than sharing one object.
		/// </summary>
		public virtual unsafe string Date {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='getDate' and count(parameter)=0]"
			[Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
			get {
				const string __id = "getDate.()Ljava/lang/String;";
			
				try {

					// InvokeVirtualObjectMethod returns a local reference to the Java string.
					// GetString with TransferLocalRef copies its text and takes over that
					// reference, so it does not accumulate in the local reference table.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='setDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDate.(Ljava/lang/String;)V";
				// The Java copy of value is made before the try block, so the finally block frees
				// only a reference that actually exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary local reference even when the Java call throws. This
					// does not free a string the Java object kept in a field, since a field holds
					// its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

			/// <summary>
			/// Latitude callbacks use the _JniMarshal_PP_D shape, returning a double to match
			/// "()D".
			/// </summary>
			static Delegate GetGetLatitudeHandler ()
			{
				if (cb_getLatitude == null)
					cb_getLatitude = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetLatitude));
				return cb_getLatitude;
			}

			/// <summary>
			/// Supplies the managed Latitude value to Java.
			/// </summary>
			static double n_GetLatitude (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Latitude;
			}

			/// <summary>
			/// The setter shape _JniMarshal_PPD_V takes one double and returns nothing.
			/// </summary>
			static Delegate GetSetLatitude_DHandler ()
			{
				if (cb_setLatitude_D == null)
					cb_setLatitude_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_V (n_SetLatitude_D));
				return cb_setLatitude_D;
			}

			/// <summary>
			/// Passes Java's double to the managed Latitude setter.
			/// </summary>
			static void n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Latitude = p0;
			}

		/// <summary>
		/// Latitude maps to the Java double behind getLatitude and setLatitude. A value such as
		/// 35.5 travels unchanged as a JNI double in both directions.
		/// </summary>
		public virtual unsafe double Latitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='getLatitude' and count(parameter)=0]"
			[Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				const string __id = "getLatitude.()D";
			
				try {

					// A virtual double invoke with no arguments.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='setLatitude' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler")]
			set {
				const string __id = "setLatitude.(D)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// Longitude mirrors Latitude; this handler caches the delegate for getLongitude.
			/// </summary>
			static Delegate GetGetLongitudeHandler ()
			{
				if (cb_getLongitude == null)
					cb_getLongitude = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetLongitude));
				return cb_getLongitude;
			}

			/// <summary>
			/// Supplies the managed Longitude value to Java.
			/// </summary>
			static double n_GetLongitude (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Longitude;
			}

			static Delegate GetSetLongitude_DHandler ()
			{
				if (cb_setLongitude_D == null)
					cb_setLongitude_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_V (n_SetLongitude_D));
				return cb_setLongitude_D;
			}

			/// <summary>
			/// Passes Java's double to the managed Longitude setter.
			/// </summary>
			static void n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Longitude = p0;
			}

		/// <summary>
		/// Longitude maps to the Java double behind getLongitude and setLongitude.
		/// </summary>
		public virtual unsafe double Longitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='getLongitude' and count(parameter)=0]"
			[Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				const string __id = "getLongitude.()D";
			
				try {

					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='setLongitude' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler")]
			set {
				const string __id = "setLongitude.(D)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

			/// <summary>
			/// The canEqual delegate for LocationPointData, built once.
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanEqual_Ljava_lang_Object_));
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Bridges Java's canEqual call to a managed override.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.LocationPointData']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a null Java reference; otherwise p0's handle is passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Keeps p0 alive until Java returns.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Peer members for WatchIFReceptor$LocationPointData, holding the method IDs for Date,
			/// Latitude, Longitude and canEqual.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$LocationPointData", typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.LocationPointData));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MDWLocalManager']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MDWLocalManager", DoNotGenerateAcw=true)]
		public class MDWLocalManager : global::Java.Lang.Object {


			/// <summary>
			/// The only callback delegate in this class, since canEqual is its only bound method
			/// besides the constructor.
			/// </summary>
			static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI class handle for WatchIFReceptor$MDWLocalManager.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java MDWLocalManager, with ownership set by transfer.
			/// </summary>
			protected MDWLocalManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MDWLocalManager']/constructor[@name='WatchIFReceptor.MDWLocalManager' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe MDWLocalManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already bound to this instance.
				if (Handle != IntPtr.Zero)
					return;

				try {


					// The same start, bind, finish sequence as the other constructors.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Builds canEqual's delegate once and reuses it.
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanEqual_Ljava_lang_Object_));
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Bridges Java's canEqual call to a managed override.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MDWLocalManager']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a null Java reference; otherwise the handle of p0 is passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until the Java call is done.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Peer members for WatchIFReceptor$MDWLocalManager.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MDWLocalManager", typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData", DoNotGenerateAcw=true)]
		public partial class MissionLogData : global::Java.Lang.Object {


			/// <summary>
			/// Delegate caches for MissionLogData's Date, Status and canEqual callbacks, each null
			/// until its handler first runs.
			/// </summary>
			static Delegate cb_getDate;
			static Delegate cb_setDate_Ljava_lang_String_;
			static Delegate cb_getStatus;
			static Delegate cb_setStatus_I;
			static Delegate cb_canEqual_Ljava_lang_Object_;

			/// <summary>
			/// JNI class handle for WatchIFReceptor$MissionLogData.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java MissionLogData, with ownership set by transfer.
			/// </summary>
			protected MissionLogData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogData']/constructor[@name='WatchIFReceptor.MissionLogData' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe MissionLogData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {


					// Start, bind the handle, then finish, as in the other classes.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// As in LocationPointData, this returns the delegate for getDate, which hands a Java
			/// string reference back to Java.
			/// </summary>
			static Delegate GetGetDateHandler ()
			{
				if (cb_getDate == null)
					cb_getDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDate));
				return cb_getDate;
			}

			/// <summary>
			/// Makes a new Java string from the managed Date and returns its local reference to the
			/// Java caller.
			/// </summary>
			static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Date);
			}

			/// <summary>
			/// Delegate for setDate, which takes one string reference and returns nothing.
			/// </summary>
			static Delegate GetSetDate_Ljava_lang_String_Handler ()
			{
				if (cb_setDate_Ljava_lang_String_ == null)
					cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDate_Ljava_lang_String_));
				return cb_setDate_Ljava_lang_String_;
			}
		}
	}
}
