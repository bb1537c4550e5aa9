/*
 * Lets managed code build and read a Java ActivityWeekModel object over JNI, keeping only a handle
 * to the Java instance and no field values of its own. The constructor packs a Calendar, a list of
 * ActivityDayModel and a long into JNI arguments and creates the Java object. Each property getter
 * calls the Java getter with the same JNI name and signature through the shared _members table,
 * and wraps list and Calendar results as managed peers. Each property also has a cached delegate,
 * a handler that builds it and an n_ callback, so Java calls on a managed subclass reach the
 * overriding property.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityWeekModel", DoNotGenerateAcw=true)]
	public class ActivityWeekModel : global::Java.Lang.Object
	{
		/// <summary>
		/// Ties the Java class path to this managed type; the constructor and every getter look up
		/// their Java method IDs through it, so the path must name the Java class exactly or each
		/// lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityWeekModel", typeof (ActivityWeekModel));

		/// <summary>
		/// Hides the base class_ref with the JNI class handle that _members resolves for this Java
		/// class, for code that needs the raw class reference.
		/// </summary>
		internal new static
			global::System.IntPtr
			class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

		/// <summary>
		/// Returning this type's table makes the base Java.Lang.Object resolve calls against
		/// ActivityWeekModel rather than against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// covers, both taken from _members, which the base Java.Lang.Object uses in place of its
		/// own.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; GetObject uses it
		/// when Java hands back an ActivityWeekModel, and transfer says whether the wrapper takes
		/// over the incoming reference.
		/// </summary>
		protected ActivityWeekModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/constructor[@name='ActivityWeekModel' and count(parameter)=3 and parameter[1][@type='java.util.Calendar'] and parameter[2][@type='java.util.List&lt;com.dordario.obvalix2.ext.steptracker.domain.model.ActivityDayModel&gt;'] and parameter[3][@type='long']]"
		[Register (".ctor", "(Ljava/util/Calendar;Ljava/util/List;J)V", "")]
		public unsafe ActivityWeekModel (global::Java.Util.Calendar p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>? p1, long p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the managed object is already bound to a Java instance, so
			// creating another one here would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p1 into a Java list and holds a local reference to it; that reference is
			// freed in the finally block, so it must not be kept past the constructor.
			global::System.IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle (p1);
			try {
				// Three JNI arguments in the order of the signature: Calendar, List, then the
				// long, whose J code marks a 64-bit value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null p0 is passed on as a null Java reference instead of throwing, even though
				// the parameter type is not marked nullable.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// Passing this.GetType() lets a managed subclass get its own Java peer class; for
				// ActivityWeekModel itself the Java constructor with this signature runs here.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Calendar;Ljava/util/List;J)V", this.GetType (), __args);
				// The wrapper takes over the returned local reference as its Handle; this must
				// happen before FinishCreateInstance, which needs the handle to run the Java
				// constructor for a subclass peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Uses the same signature string and arguments as StartCreateInstance; the two
				// calls must agree or a different constructor would be looked up.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Calendar;Ljava/util/List;J)V", this, __args);
			} finally {
				// Runs even when construction throws, so the local list reference from the copy is
				// released and local references do not pile up on the thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 and p1 reachable until this point so their Java handles stay valid for
				// the whole JNI call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
		#pragma warning restore CS0169

		/// <summary>
		/// Cached Java-to-managed callback delegate; it starts null, is filled on first request and
		/// then reused.
		/// </summary>
		static Delegate? cb_getAverageCalorieConsumed;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of AverageCalorieConsumed; the runtime asks for it when
		/// registering native methods for a managed subclass, and JNINativeWrapper.CreateDelegate
		/// wraps n_GetAverageCalorieConsumed so a managed exception is not thrown straight across
		/// JNI.
		/// </summary>
		static Delegate GetGetAverageCalorieConsumedHandler ()
		{
			if (cb_getAverageCalorieConsumed == null)
				cb_getAverageCalorieConsumed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAverageCalorieConsumed);
			return cb_getAverageCalorieConsumed;
		}

		/// <summary>
		/// Entry point when Java calls getAverageCalorieConsumed on a managed subclass: finds the
		/// managed peer for native__this without taking ownership of Java's reference, then reads
		/// the virtual property so the override supplies the value.
		/// </summary>
		static int n_GetAverageCalorieConsumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AverageCalorieConsumed;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getAverageCalorieConsumed' and count(parameter)=0]"
		[Register ("getAverageCalorieConsumed", "()I", "GetGetAverageCalorieConsumedHandler")]
		public virtual unsafe int AverageCalorieConsumed {
			get {
				const string __id = "getAverageCalorieConsumed.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getAverageStepCount;
		#pragma warning disable 0169
		static Delegate GetGetAverageStepCountHandler ()
		{
			if (cb_getAverageStepCount == null)
				cb_getAverageStepCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAverageStepCount);
			return cb_getAverageStepCount;
		}

		/// <summary>
		/// Same callback pattern as n_GetAverageCalorieConsumed, but it returns a long to match the
		/// J (64-bit) return code.
		/// </summary>
		static long n_GetAverageStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AverageStepCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getAverageStepCount' and count(parameter)=0]"
		[Register ("getAverageStepCount", "()J", "GetGetAverageStepCountHandler")]
		public virtual unsafe long AverageStepCount {
			get {
				// ()J selects the 64-bit Java getter, so the step average is a long; an int
				// signature would not match the Java method and the lookup would fail.
				const string __id = "getAverageStepCount.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate? cb_getCalorieConsumed;
		#pragma warning disable 0169
		static Delegate GetGetCalorieConsumedHandler ()
		{
			if (cb_getCalorieConsumed == null)
				cb_getCalorieConsumed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCalorieConsumed);
			return cb_getCalorieConsumed;
		}

		/// <summary>
		/// Callback for getCalorieConsumed; the float result mirrors the F code, unlike
		/// AverageCalorieConsumed, which returns an int.
		/// </summary>
		static float n_GetCalorieConsumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CalorieConsumed;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getCalorieConsumed' and count(parameter)=0]"
		[Register ("getCalorieConsumed", "()F", "GetGetCalorieConsumedHandler")]
		public virtual unsafe float CalorieConsumed {
			get {
				const string __id = "getCalorieConsumed.()F";
				// InvokeVirtualSingleMethod matches the F code in the id; each getter must use the
				// Invoke helper whose type matches its signature's return code.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		static Delegate? cb_getDayList;
		#pragma warning disable 0169
		static Delegate GetGetDayListHandler ()
		{
			if (cb_getDayList == null)
				cb_getDayList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDayList);
			return cb_getDayList;
		}

		/// <summary>
		/// Hands DayList back to Java as a new local reference; Java receives it as the return
		/// value, so it is not deleted here.
		/// </summary>
		static IntPtr n_GetDayList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle (__this.DayList);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getDayList' and count(parameter)=0]"
		[Register ("getDayList", "()Ljava/util/List;", "GetGetDayListHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>? DayList {
			get {
				const string __id = "getDayList.()Ljava/util/List;";
				// Java returns a local reference that FromJniHandle takes over because of
				// TransferLocalRef, so no DeleteLocalRef is needed; each read calls Java again and
				// builds a fresh wrapper.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEndDate;
		#pragma warning disable 0169
		static Delegate GetGetEndDateHandler ()
		{
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
			return cb_getEndDate;
		}

		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.ToLocalJniHandle returns a new local reference to the Java object behind
			// EndDate, which Java receives as the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.EndDate);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getEndDate' and count(parameter)=0]"
		[Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
		public virtual unsafe global::Java.Util.Calendar? EndDate {
			get {
				const string __id = "getEndDate.()Ljava/util/Calendar;";
				// GetObject with TransferLocalRef takes over the returned reference and gives back
				// a Calendar peer; the property is nullable so a null Java result can come
				// through.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getIntervalCount;
		#pragma warning disable 0169
		static Delegate GetGetIntervalCountHandler ()
		{
			if (cb_getIntervalCount == null)
				cb_getIntervalCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIntervalCount);
			return cb_getIntervalCount;
		}

		static int n_GetIntervalCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getIntervalCount; the result is a plain int, so no reference handling
			// is needed.
			return __this.IntervalCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getIntervalCount' and count(parameter)=0]"
		[Register ("getIntervalCount", "()I", "GetGetIntervalCountHandler")]
		public virtual unsafe int IntervalCount {
			get {
				const string __id = "getIntervalCount.()I";
				// ()I: no parameters and a 32-bit int result, read through
				// InvokeVirtualInt32Method.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_isInterval;
		#pragma warning disable 0169
		static Delegate GetIsIntervalHandler ()
		{
			if (cb_isInterval == null)
				cb_isInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInterval);
			return cb_isInterval;
		}

		static bool n_IsInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java boolean crosses this callback as a C# bool, matching the Z return code.
			return __this.IsInterval;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='isInterval' and count(parameter)=0]"
		[Register ("isInterval", "()Z", "GetIsIntervalHandler")]
		public virtual unsafe bool IsInterval {
			get {
				const string __id = "isInterval.()Z";
				// Z in the id is the JNI boolean code; InvokeVirtualBooleanMethod turns the Java
				// result into a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_isStopwatch;
		#pragma warning disable 0169
		static Delegate GetIsStopwatchHandler ()
		{
			if (cb_isStopwatch == null)
				cb_isStopwatch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStopwatch);
			return cb_isStopwatch;
		}

		static bool n_IsStopwatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsStopwatch;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='isStopwatch' and count(parameter)=0]"
		[Register ("isStopwatch", "()Z", "GetIsStopwatchHandler")]
		public virtual unsafe bool IsStopwatch {
			get {
				const string __id = "isStopwatch.()Z";
				// Reads isStopwatch on its own; this flag and StopWatchCount are separate Java
				// methods, and neither is derived from the other here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getListCylinder;
		#pragma warning disable 0169
		static Delegate GetGetListCylinderHandler ()
		{
			if (cb_getListCylinder == null)
				cb_getListCylinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListCylinder);
			return cb_getListCylinder;
		}

		static IntPtr n_GetListCylinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns ListCylinder to Java as a local list reference; the element type is
			// MapCylinderModel, the same type that Map3DModel.CylinderList carries.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (__this.ListCylinder);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getListCylinder' and count(parameter)=0]"
		[Register ("getListCylinder", "()Ljava/util/ArrayList;", "GetGetListCylinderHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>? ListCylinder {
			get {
				const string __id = "getListCylinder.()Ljava/util/ArrayList;";
				// The id names java.util.ArrayList as the return type, so it must stay ArrayList
				// even though the DayList id uses List, because JNI looks methods up by their
				// exact signature.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getListInterval;
		#pragma warning disable 0169
		static Delegate GetGetListIntervalHandler ()
		{
			if (cb_getListInterval == null)
				cb_getListInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListInterval);
			return cb_getListInterval;
		}

		static IntPtr n_GetListInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns ListInterval to Java as a local list reference whose elements are
			// Java.Lang.Integer objects.
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ListInterval);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getListInterval' and count(parameter)=0]"
		[Register ("getListInterval", "()Ljava/util/List;", "GetGetListIntervalHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ListInterval {
			get {
				const string __id = "getListInterval.()Ljava/util/List;";
				// Elements arrive as Java.Lang.Integer objects, not int, so a Java list may hold
				// null entries and callers unbox each one themselves.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMaxStepCount;
		#pragma warning disable 0169
		static Delegate GetGetMaxStepCountHandler ()
		{
			if (cb_getMaxStepCount == null)
				cb_getMaxStepCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxStepCount);
			return cb_getMaxStepCount;
		}

		static long n_GetMaxStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getMaxStepCount; it returns a long, with the same J code as StepCount
			// and AverageStepCount.
			return __this.MaxStepCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getMaxStepCount' and count(parameter)=0]"
		[Register ("getMaxStepCount", "()J", "GetGetMaxStepCountHandler")]
		public virtual unsafe long MaxStepCount {
			get {
				const string __id = "getMaxStepCount.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate? cb_getStartDate;
		#pragma warning disable 0169
		static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
			return cb_getStartDate;
		}

		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same Calendar handling as n_GetEndDate: a new local reference that Java receives as
			// the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.StartDate);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getStartDate' and count(parameter)=0]"
		[Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
		public virtual unsafe global::Java.Util.Calendar? StartDate {
			get {
				const string __id = "getStartDate.()Ljava/util/Calendar;";
				// Each call returns a peer for whatever Calendar the Java getter returns right
				// then; nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStartDay;
		#pragma warning disable 0169
		static Delegate GetGetStartDayHandler ()
		{
			if (cb_getStartDay == null)
				cb_getStartDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDay);
			return cb_getStartDay;
		}

		static IntPtr n_GetStartDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getStartDay, which is a different Java method from getStartDate even
			// though both return a Calendar.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.StartDay);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getStartDay' and count(parameter)=0]"
		[Register ("getStartDay", "()Ljava/util/Calendar;", "GetGetStartDayHandler")]
		public virtual unsafe global::Java.Util.Calendar? StartDay {
			get {
				const string __id = "getStartDay.()Ljava/util/Calendar;";
				// getStartDay and getStartDate have separate ids; swapping them would silently
				// read the other Calendar.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStepCount;
		#pragma warning disable 0169
		static Delegate GetGetStepCountHandler ()
		{
			if (cb_getStepCount == null)
				cb_getStepCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStepCount);
			return cb_getStepCount;
		}

		static long n_GetStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StepCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getStepCount' and count(parameter)=0]"
		[Register ("getStepCount", "()J", "GetGetStepCountHandler")]
		public virtual unsafe long StepCount {
			get {
				const string __id = "getStepCount.()J";
				// ()J: the total step count is a 64-bit long, like MaxStepCount.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate? cb_getStopWatchCount;
		#pragma warning disable 0169
		static Delegate GetGetStopWatchCountHandler ()
		{
			if (cb_getStopWatchCount == null)
				cb_getStopWatchCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStopWatchCount);
			return cb_getStopWatchCount;
		}

		static int n_GetStopWatchCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getStopWatchCount; it returns an int.
			return __this.StopWatchCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityWeekModel']/method[@name='getStopWatchCount' and count(parameter)=0]"
		[Register ("getStopWatchCount", "()I", "GetGetStopWatchCountHandler")]
		public virtual unsafe int StopWatchCount {
			get {
				const string __id = "getStopWatchCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

	}
}
