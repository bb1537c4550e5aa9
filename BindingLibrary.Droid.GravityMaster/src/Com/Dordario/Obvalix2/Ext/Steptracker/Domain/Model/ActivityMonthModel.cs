/*
 * Wraps a Java ActivityMonthModel object so managed code can build one and read its values over
 * JNI. One shared JniPeerMembers cache resolves the Java class and method IDs, and every property
 * getter uses it to call the matching Java getter by name and signature. Each result is converted
 * to a managed int, long, float, bool, Calendar or list. Each getter also has a static n_ callback
 * and a lazily cached delegate, named by its Register attribute, so that Java calls on a managed
 * subclass reach the managed property and any override. The constructor turns a Calendar, a
 * managed list and a long into one Java constructor call and frees the temporary list reference
 * afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityMonthModel", DoNotGenerateAcw=true)]
	public class ActivityMonthModel : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the Java class and its method IDs, shared by the constructor and every
		/// getter; it is keyed by the JNI class name, which must match the Java class exactly or
		/// every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityMonthModel", typeof (ActivityMonthModel));

		/// <summary>
		/// Raw JNI class handle taken from the shared cache, for use elsewhere in this assembly
		/// where a jclass is needed.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this type's member cache instead of the base
		/// class's, so lookups resolve against ActivityMonthModel.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, identifies this exact binding type so the runtime can tell
		/// plain instances apart from managed subclasses when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected ActivityMonthModel (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/constructor[@name='ActivityMonthModel' and count(parameter)=3 and parameter[1][@type='java.util.Calendar'] and parameter[2][@type='java.util.List&lt;com.dordario.obvalix2.ext.steptracker.domain.model.ActivityDayModel&gt;'] and parameter[3][@type='long']]"
		[Register (".ctor", "(Ljava/util/Calendar;Ljava/util/List;J)V", "")]
		public unsafe ActivityMonthModel (global::Java.Util.Calendar p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> p1, long p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means a Java peer is bound to this wrapper, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java List local reference from p1; it is freed in the finally block because
			// JNI local references are a limited per-frame resource.
			IntPtr native_p1 = Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle (p1);
			try {
				// Three stack slots in the order of the signature (Calendar, List, long); a null
				// p0 is passed as a null Java reference rather than dereferenced.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// StartCreateInstance produces the Java object for GetType(). SetHandle then binds
				// it to this wrapper, taking over the local reference, before FinishCreateInstance
				// completes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Calendar;Ljava/util/List;J)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Calendar;Ljava/util/List;J)V", this, __args);
			} finally {
				// Runs even when construction throws. It releases the list reference and keeps p0
				// and p1 reachable until the JNI calls have returned, so the collector cannot
				// finalize them while their handles are still in use.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback delegate, null until first requested, then reused; the Register
		/// attribute on AverageCalorieConsumed names the method below as its handler.
		/// </summary>
		static Delegate cb_getAverageCalorieConsumed;
		static Delegate GetGetAverageCalorieConsumedHandler ()
		{
			if (cb_getAverageCalorieConsumed == null)
				cb_getAverageCalorieConsumed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAverageCalorieConsumed);
			return cb_getAverageCalorieConsumed;
		}

		/// <summary>
		/// Target of Java calls to getAverageCalorieConsumed on a managed subclass. It finds the
		/// existing wrapper for the Java this without taking over the reference, then reads the
		/// virtual property, so a managed override runs.
		/// </summary>
		static int n_GetAverageCalorieConsumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AverageCalorieConsumed;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getAverageCalorieConsumed' and count(parameter)=0]"
		public virtual unsafe int AverageCalorieConsumed {
			[Register ("getAverageCalorieConsumed", "()I", "GetGetAverageCalorieConsumedHandler")]
			get {
				// Key in name.signature form; the member cache resolves the Java method ID for it
				// on first use and reuses it.
				const string __id = "getAverageCalorieConsumed.()I";

				// No arguments are passed, hence null; the Java int maps directly to a C# int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for AverageStepCount, created on first request by the handler below.
		/// </summary>
		static Delegate cb_getAverageStepCount;
		static Delegate GetGetAverageStepCountHandler ()
		{
			if (cb_getAverageStepCount == null)
				cb_getAverageStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAverageStepCount);
			return cb_getAverageStepCount;
		}

		static long n_GetAverageStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AverageStepCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getAverageStepCount' and count(parameter)=0]"
		public virtual unsafe long AverageStepCount {
			// Signature ()J: the Java getter returns long, so this property is long while
			// StepCount below is int.
			[Register ("getAverageStepCount", "()J", "GetGetAverageStepCountHandler")]
			get {
				const string __id = "getAverageStepCount.()J";

				// Int64 invoke to match the J return type; using the Int32 form would not match
				// the resolved method.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for CalorieConsumed, filled on first request.
		/// </summary>
		static Delegate cb_getCalorieConsumed;
		static Delegate GetGetCalorieConsumedHandler ()
		{
			if (cb_getCalorieConsumed == null)
				cb_getCalorieConsumed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetCalorieConsumed);
			return cb_getCalorieConsumed;
		}

		/// <summary>
		/// Returns float across JNI, matching the F signature and the _JniMarshal_PP_F delegate
		/// above.
		/// </summary>
		static float n_GetCalorieConsumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalorieConsumed;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getCalorieConsumed' and count(parameter)=0]"
		public virtual unsafe float CalorieConsumed {
			[Register ("getCalorieConsumed", "()F", "GetGetCalorieConsumedHandler")]
			get {
				const string __id = "getCalorieConsumed.()F";

				// Single is the float invoke; the F in the signature selects it.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for DayList; its marshal type _PP_L returns an object reference.
		/// </summary>
		static Delegate cb_getDayList;
		static Delegate GetGetDayListHandler ()
		{
			if (cb_getDayList == null)
				cb_getDayList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDayList);
			return cb_getDayList;
		}

		/// <summary>
		/// Java callback for getDayList; the managed list must become a Java reference before it
		/// can be returned.
		/// </summary>
		static IntPtr n_GetDayList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java List local reference from the managed list and hands it back to
			// Java as the return value.
			return Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle (__this.DayList);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getDayList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> DayList {
			[Register ("getDayList", "()Ljava/util/List;", "GetGetDayListHandler")]
			get {
				const string __id = "getDayList.()Ljava/util/List;";

				// The Java List comes back as a local reference; FromJniHandle with
				// TransferLocalRef wraps it, and the wrapper becomes the owner of that reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for EndDate, filled on first request.
		/// </summary>
		static Delegate cb_getEndDate;
		static Delegate GetGetEndDateHandler ()
		{
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndDate);
			return cb_getEndDate;
		}

		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle gives a local reference to the Java Calendar behind the
			// managed wrapper, as the callback's return value.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.EndDate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getEndDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar EndDate {
			[Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
			get {
				const string __id = "getEndDate.()Ljava/util/Calendar;";

				// Returns a local object reference that GetObject below takes over, so the caller
				// holds no raw handle to free.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for IntervalCount, filled on first request.
		/// </summary>
		static Delegate cb_getIntervalCount;
		static Delegate GetGetIntervalCountHandler ()
		{
			if (cb_getIntervalCount == null)
				cb_getIntervalCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIntervalCount);
			return cb_getIntervalCount;
		}

		/// <summary>
		/// Java callback for getIntervalCount; it defers to the virtual property so a managed
		/// override can supply the value.
		/// </summary>
		static int n_GetIntervalCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IntervalCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getIntervalCount' and count(parameter)=0]"
		public virtual unsafe int IntervalCount {
			[Register ("getIntervalCount", "()I", "GetGetIntervalCountHandler")]
			get {
				const string __id = "getIntervalCount.()I";

				// Plain int result from the Java getter, returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for IsInterval; boolean getters use the _PP_Z marshal type.
		/// </summary>
		static Delegate cb_isInterval;
		static Delegate GetIsIntervalHandler ()
		{
			if (cb_isInterval == null)
				cb_isInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInterval);
			return cb_isInterval;
		}

		/// <summary>
		/// Java callback for isInterval; bool is returned across JNI to match the Z signature.
		/// </summary>
		static bool n_IsInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInterval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='isInterval' and count(parameter)=0]"
		public virtual unsafe bool IsInterval {
			[Register ("isInterval", "()Z", "GetIsIntervalHandler")]
			get {
				const string __id = "isInterval.()Z";

				// Z in the signature selects the Boolean invoke; the Java name keeps its is
				// prefix, unlike the get getters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for IsStopwatch, filled on first request.
		/// </summary>
		static Delegate cb_isStopwatch;
		static Delegate GetIsStopwatchHandler ()
		{
			if (cb_isStopwatch == null)
				cb_isStopwatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStopwatch);
			return cb_isStopwatch;
		}

		/// <summary>
		/// Java callback for isStopwatch, routed to the virtual property like the other getters.
		/// </summary>
		static bool n_IsStopwatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStopwatch;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='isStopwatch' and count(parameter)=0]"
		public virtual unsafe bool IsStopwatch {
			[Register ("isStopwatch", "()Z", "GetIsStopwatchHandler")]
			get {
				const string __id = "isStopwatch.()Z";

				// Boolean invoke for the ()Z signature of isStopwatch.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for ListCylinder, filled on first request.
		/// </summary>
		static Delegate cb_getListCylinder;
		static Delegate GetGetListCylinderHandler ()
		{
			if (cb_getListCylinder == null)
				cb_getListCylinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListCylinder);
			return cb_getListCylinder;
		}

		static IntPtr n_GetListCylinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java list reference of MapCylinderModel elements from the managed list to
			// return to Java.
			return Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (__this.ListCylinder);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getListCylinder' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> ListCylinder {
			// The Java method returns ArrayList rather than List, so the signature must say
			// java/util/ArrayList or method lookup fails, even though the managed type is IList.
			[Register ("getListCylinder", "()Ljava/util/ArrayList;", "GetGetListCylinderHandler")]
			get {
				const string __id = "getListCylinder.()Ljava/util/ArrayList;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list as an IList of MapCylinderModel and takes over its
				// local reference.
				return Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for ListInterval, filled on first request.
		/// </summary>
		static Delegate cb_getListInterval;
		static Delegate GetGetListIntervalHandler ()
		{
			if (cb_getListInterval == null)
				cb_getListInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListInterval);
			return cb_getListInterval;
		}

		static IntPtr n_GetListInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Elements are Java.Lang.Integer objects, not C# int values, so the list crosses JNI
			// as boxed Java integers.
			return Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ListInterval);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getListInterval' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ListInterval {
			[Register ("getListInterval", "()Ljava/util/List;", "GetGetListIntervalHandler")]
			get {
				const string __id = "getListInterval.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each element read from this list is a Java.Lang.Integer wrapper; callers convert
				// to int themselves.
				return Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for MaxStepCount; long getters use the _PP_J marshal type.
		/// </summary>
		static Delegate cb_getMaxStepCount;
		static Delegate GetGetMaxStepCountHandler ()
		{
			if (cb_getMaxStepCount == null)
				cb_getMaxStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMaxStepCount);
			return cb_getMaxStepCount;
		}

		/// <summary>
		/// Java callback for getMaxStepCount, returning a long to match the J signature.
		/// </summary>
		static long n_GetMaxStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxStepCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getMaxStepCount' and count(parameter)=0]"
		public virtual unsafe long MaxStepCount {
			[Register ("getMaxStepCount", "()J", "GetGetMaxStepCountHandler")]
			get {
				const string __id = "getMaxStepCount.()J";

				// Int64 invoke, as with AverageStepCount, because the Java getter returns long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for Month, filled on first request.
		/// </summary>
		static Delegate cb_getMonth;
		static Delegate GetGetMonthHandler ()
		{
			if (cb_getMonth == null)
				cb_getMonth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMonth);
			return cb_getMonth;
		}

		static IntPtr n_GetMonth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Java Calendar behind the managed Month value as a local reference.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Month);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getMonth' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar Month {
			[Register ("getMonth", "()Ljava/util/Calendar;", "GetGetMonthHandler")]
			get {
				const string __id = "getMonth.()Ljava/util/Calendar;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Calendar and takes over its local reference, as EndDate and
				// StartDate also do.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for StartDate, filled on first request.
		/// </summary>
		static Delegate cb_getStartDate;
		static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartDate);
			return cb_getStartDate;
		}

		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed StartDate wrapper back to a Java reference for the callback's
			// return value.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.StartDate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getStartDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar StartDate {
			[Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
			get {
				const string __id = "getStartDate.()Ljava/util/Calendar;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef gives a managed Calendar that now owns the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for StepCount; int getters use the _PP_I marshal type.
		/// </summary>
		static Delegate cb_getStepCount;
		static Delegate GetGetStepCountHandler ()
		{
			if (cb_getStepCount == null)
				cb_getStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStepCount);
			return cb_getStepCount;
		}

		/// <summary>
		/// Java callback for getStepCount, returning int, unlike the long used by the average and
		/// maximum step getters.
		/// </summary>
		static int n_GetStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StepCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getStepCount' and count(parameter)=0]"
		public virtual unsafe int StepCount {
			[Register ("getStepCount", "()I", "GetGetStepCountHandler")]
			get {
				const string __id = "getStepCount.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for StopWatchCount, filled on first request.
		/// </summary>
		static Delegate cb_getStopWatchCount;
		static Delegate GetGetStopWatchCountHandler ()
		{
			if (cb_getStopWatchCount == null)
				cb_getStopWatchCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStopWatchCount);
			return cb_getStopWatchCount;
		}

		/// <summary>
		/// Java callback for getStopWatchCount, routed to the virtual property so an override is
		/// used.
		/// </summary>
		static int n_GetStopWatchCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StopWatchCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityMonthModel']/method[@name='getStopWatchCount' and count(parameter)=0]"
		public virtual unsafe int StopWatchCount {
			[Register ("getStopWatchCount", "()I", "GetGetStopWatchCountHandler")]
			get {
				const string __id = "getStopWatchCount.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

	}
}
