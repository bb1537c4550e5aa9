/*
 * Wraps a Java step-tracker model class and its two nested classes, HourModel and LocationModel,
 * so that managed code can create, read and change their Java instances through JNI. Each property
 * getter and setter, and the Add and Set methods, marshal their arguments and call the matching
 * Java method by name and JNI signature through the per-class _members table. Each Java method
 * also has a cached delegate and a static n_ callback, which let Java call back into a managed
 * subclass that overrides the member. Object and string arguments become JNI local references that
 * are released after each call. GC.KeepAlive holds managed peers until the Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel", DoNotGenerateAcw=true)]
	public class SharedStepTrackerModel : global::Java.Lang.Object, global::Java.IO.ISerializable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='LOCATION_DATE_FORMAT']"
		[Register ("LOCATION_DATE_FORMAT")]
		public const string LocationDateFormat = (string) "yyyy-MM-dd_HH:mm:ss.SSS";
		/// <summary>
		/// The per-class JNI lookup table. It resolves the Java class by the given JNI name, binds
		/// it to this managed type, and caches method IDs looked up by the name-plus-signature
		/// strings used below. Every constructor, accessor and method of the outer class calls
		/// through it. HourModel and LocationModel each declare their own field of the same name,
		/// which hides this one inside their bodies.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel", typeof (SharedStepTrackerModel));

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by _members. The new modifier hides
		/// the inherited Java.Lang.Object member of the same name, so asking this type for its
		/// class yields this Java class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the per-class table, so the Java.Lang.Object base resolves instance calls
		/// against this Java class. A managed subclass that does not override this property still
		/// reports this table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this wrapper
		/// stands for. Both are read from _members, so the pair always describes the same binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, such as the
		/// objects found by GetObject in the n_ callbacks below. The transfer value says whether
		/// this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected SharedStepTrackerModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/constructor[@name='SharedStepTrackerModel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SharedStepTrackerModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle, so a non-zero handle here means a Java object
			// was already attached before this body ran. Returning early keeps that object and
			// skips creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object for the no-argument signature ()V. GetType() is
			// passed instead of this class, so an instance of a managed subclass gets its own Java
			// peer class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the returned local reference to this wrapper, which takes ownership of it.
			// This step must sit between the start and finish calls, because FinishCreateInstance
			// is given this wrapper and works on its handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the ()V constructor call on the object now held by this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/constructor[@name='SharedStepTrackerModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", "")]
		public unsafe SharedStepTrackerModel (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the no-argument constructor: an attached handle means the
			// Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Reserves one JNI argument slot on the stack. The slot lives only for this call,
				// so the pointer is never stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a null Java reference, so the Java constructor receives null
				// rather than this wrapper throwing. Otherwise the call passes p0's handle, which
				// must still be live.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The one-parameter JNI signature selects the Java constructor that takes a
				// SharedStepTrackerModel, as opposed to the ()V overload.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", this, __args);
			} finally {
				// Only p0's raw handle sits in the argument slot. Without KeepAlive, the collector
				// could finalize p0 and release its Java reference while the constructor is still
				// running.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for n_GetDayCalorie, created on first request. Keeping it in a static
		/// field keeps the delegate reachable for as long as native code may call through it.
		/// </summary>
		static Delegate cb_getDayCalorie;
#pragma warning disable 0169
		/// <summary>
		/// The DayCalorie getter's Register attribute names this method, and the runtime calls it
		/// by that name when it registers native methods for a managed subclass. The Func shape
		/// takes the JNIEnv and Java this pointers and returns long, matching ()J.
		/// </summary>
		static Delegate GetGetDayCalorieHandler ()
		{
			// The lazy creation takes no lock, so two threads may each build a delegate on first
			// use; either one wraps the same method.
			if (cb_getDayCalorie == null)
				cb_getDayCalorie = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDayCalorie);
			return cb_getDayCalorie;
		}

		/// <summary>
		/// Entry point for Java calls to getDayCalorie on an object whose peer is a managed
		/// subclass. It finds the managed peer for the Java this and reads the virtual DayCalorie,
		/// so an override runs.
		/// </summary>
		static long n_GetDayCalorie (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this is a reference owned by the calling Java
			// frame, which this wrapper must not release.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DayCalorie;
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for the setDayCalorie callback. The _J suffix mirrors the single long
		/// (J) parameter.
		/// </summary>
		static Delegate cb_setDayCalorie_J;
#pragma warning disable 0169
		/// <summary>
		/// The setter's Register attribute names this handler. Its Action shape takes JNIEnv, the
		/// Java this and the new long value and returns nothing, matching (J)V.
		/// </summary>
		static Delegate GetSetDayCalorie_JHandler ()
		{
			if (cb_setDayCalorie_J == null)
				cb_setDayCalorie_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDayCalorie_J);
			return cb_setDayCalorie_J;
		}

		/// <summary>
		/// Java-to-managed path for setDayCalorie. It resolves the managed peer and assigns through
		/// the virtual property, so an overriding setter receives the value.
		/// </summary>
		static void n_SetDayCalorie_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DayCalorie = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='dayCalorie']"
		public virtual unsafe long DayCalorie {
			// Ties this getter to Java getDayCalorie with signature ()J and to the handler method
			// that supplies its callback delegate.
			[Register ("getDayCalorie", "()J", "GetGetDayCalorieHandler")]
			get {
				// The key string is the method name, a dot, then the JNI signature; _members looks
				// up the method ID from it. The virtual invoke makes a true virtual call when this
				// object's type is exactly this class. For a managed subclass it calls the Java
				// implementation directly, so a base call from an override does not loop back into
				// the override.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getDayCalorie.()J", this, null);
			}

			// Ties the setter to Java setDayCalorie with signature (J)V and to its callback
			// handler.
			[Register ("setDayCalorie", "(J)V", "GetSetDayCalorie_JHandler")]
			set {
				// One stack slot holds the long argument. No JNI reference is created, so nothing
				// has to be released afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDayCalorie.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getDaySteps callback, built once by GetGetDayStepsHandler.
		/// </summary>
		static Delegate cb_getDaySteps;
#pragma warning disable 0169
		/// <summary>
		/// Named by the DaySteps getter's Register attribute. It follows the same pattern as
		/// GetGetDayCalorieHandler, with a long result for ()J.
		/// </summary>
		static Delegate GetGetDayStepsHandler ()
		{
			if (cb_getDaySteps == null)
				cb_getDaySteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDaySteps);
			return cb_getDaySteps;
		}

		/// <summary>
		/// Java-to-managed getDaySteps. It reads the virtual DaySteps of the managed peer, so a
		/// subclass override supplies the value Java receives.
		/// </summary>
		static long n_GetDaySteps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DaySteps;
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for the setDaySteps callback, created on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_setDaySteps_J;
#pragma warning disable 0169
		/// <summary>
		/// The DaySteps setter's Register attribute names this handler. It returns the delegate
		/// that is registered for Java setDaySteps on managed subclasses.
		/// </summary>
		static Delegate GetSetDaySteps_JHandler ()
		{
			if (cb_setDaySteps_J == null)
				cb_setDaySteps_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDaySteps_J);
			return cb_setDaySteps_J;
		}

		/// <summary>
		/// Java-to-managed setDaySteps. It assigns the Java-supplied long through the virtual
		/// property.
		/// </summary>
		static void n_SetDaySteps_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DaySteps = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='daySteps']"
		public virtual unsafe long DaySteps {
			[Register ("getDaySteps", "()J", "GetGetDayStepsHandler")]
			get {
				// Reads Java getDaySteps through the cached method ID. The long result is returned
				// as it comes, so negative or very large values pass through unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getDaySteps.()J", this, null);
			}

			[Register ("setDaySteps", "(J)V", "GetSetDaySteps_JHandler")]
			set {
				// The wrapper does no range check of its own; any long, including zero or negative
				// values, is placed in the slot as it is.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDaySteps.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getHourList. Its Func returns IntPtr because the Java result is an
		/// object reference, not a primitive.
		/// </summary>
		static Delegate cb_getHourList;
#pragma warning disable 0169
		/// <summary>
		/// The HourList getter's Register attribute names this handler. The runtime uses it to
		/// route Java getHourList calls to a managed override.
		/// </summary>
		static Delegate GetGetHourListHandler ()
		{
			if (cb_getHourList == null)
				cb_getHourList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHourList);
			return cb_getHourList;
		}

		/// <summary>
		/// Java-to-managed getHourList. It turns the managed peer's HourList into a JNI local
		/// reference that becomes the Java method's return value.
		/// </summary>
		static IntPtr n_GetHourList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a local reference that is handed to Java as the result, so
			// this callback does not delete it.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel>.ToLocalJniHandle (__this.HourList);
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for setHourList. Its suffix spells out the java.util.List parameter
		/// type.
		/// </summary>
		static Delegate cb_setHourList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetHourList_Ljava_util_List_Handler ()
		{
			if (cb_setHourList_Ljava_util_List_ == null)
				cb_setHourList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHourList_Ljava_util_List_);
			return cb_setHourList_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed setHourList. It wraps the incoming Java list as a managed IList of
		/// HourModel and assigns it through the virtual property.
		/// </summary>
		static void n_SetHourList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the list reference belongs to the Java caller; the
			// wrapper reads it without taking ownership.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HourList = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='hourList']"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> HourList {
			// The JNI signature names only java.util.List. The HourModel element type comes from
			// this property's declaration.
			[Register ("getHourList", "()Ljava/util/List;", "GetGetHourListHandler")]
			get {
				// The Java call returns a new local reference. TransferLocalRef hands that
				// reference to the JavaList wrapper, which then owns it instead of this frame.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHourList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setHourList", "(Ljava/util/List;)V", "GetSetHourList_Ljava_util_List_Handler")]
			set {
				// Creates a local reference for value that Java can receive as a java.util.List
				// argument.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel>.ToLocalJniHandle (value);
				// The try ties the reference release below to this call, even if setHourList
				// throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHourList.(Ljava/util/List;)V", this, __args);
				} finally {
					// Deletes the local reference made by ToLocalJniHandle. JNI local reference
					// tables are limited, so references must not pile up across repeated
					// assignments.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until Java has finished with the reference derived
					// from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLocationList, the LocationModel counterpart of the HourList
		/// callback.
		/// </summary>
		static Delegate cb_getLocationList;
#pragma warning disable 0169
		/// <summary>
		/// The LocationList getter's Register attribute names this handler. It lazily builds the
		/// delegate that returns a list reference.
		/// </summary>
		static Delegate GetGetLocationListHandler ()
		{
			if (cb_getLocationList == null)
				cb_getLocationList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationList);
			return cb_getLocationList;
		}

		/// <summary>
		/// Java-to-managed getLocationList. It converts the managed peer's LocationList into a
		/// local reference returned to Java.
		/// </summary>
		static IntPtr n_GetLocationList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference becomes the Java method's result, so it is not deleted here.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel>.ToLocalJniHandle (__this.LocationList);
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for setLocationList, taking one java.util.List argument.
		/// </summary>
		static Delegate cb_setLocationList_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// The LocationList setter's Register attribute names this handler.
		/// </summary>
		static Delegate GetSetLocationList_Ljava_util_List_Handler ()
		{
			if (cb_setLocationList_Ljava_util_List_ == null)
				cb_setLocationList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationList_Ljava_util_List_);
			return cb_setLocationList_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed setLocationList. It wraps the Java list as an IList of LocationModel and
		/// assigns it through the virtual property.
		/// </summary>
		static void n_SetLocationList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller keeps ownership of the list reference, hence DoNotTransfer.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LocationList = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='locationList']"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> LocationList {
			// Ties the getter to Java getLocationList. Only java.util.List appears in the
			// signature; LocationModel as the element type is fixed by this property.
			[Register ("getLocationList", "()Ljava/util/List;", "GetGetLocationListHandler")]
			get {
				// TransferLocalRef gives the returned local reference to the JavaList wrapper, so
				// this frame keeps no reference to release.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocationList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setLocationList", "(Ljava/util/List;)V", "GetSetLocationList_Ljava_util_List_Handler")]
			set {
				// Makes a local reference for value so it can be passed as the java.util.List
				// argument.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocationList.(Ljava/util/List;)V", this, __args);
				} finally {
					// Releases the list reference whether or not setLocationList threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Holds value alive until the Java call that used its derived reference has
					// returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMeasureDate. Its IntPtr result carries a java.lang.String
		/// reference.
		/// </summary>
		static Delegate cb_getMeasureDate;
#pragma warning disable 0169
		/// <summary>
		/// The MeasureDate getter's Register attribute names this handler, which builds the
		/// delegate on first use.
		/// </summary>
		static Delegate GetGetMeasureDateHandler ()
		{
			if (cb_getMeasureDate == null)
				cb_getMeasureDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeasureDate);
			return cb_getMeasureDate;
		}

		/// <summary>
		/// Java-to-managed getMeasureDate. It reads the managed MeasureDate and wraps it in a new
		/// Java string whose local reference is returned to Java.
		/// </summary>
		static IntPtr n_GetMeasureDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a java.lang.String from the managed text. No date parsing or format
			// check happens in this wrapper.
			return JNIEnv.NewString (__this.MeasureDate);
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for setMeasureDate. The suffix encodes its java.lang.String parameter.
		/// </summary>
		static Delegate cb_setMeasureDate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The MeasureDate setter's Register attribute names this handler.
		/// </summary>
		static Delegate GetSetMeasureDate_Ljava_lang_String_Handler ()
		{
			if (cb_setMeasureDate_Ljava_lang_String_ == null)
				cb_setMeasureDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMeasureDate_Ljava_lang_String_);
			return cb_setMeasureDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed setMeasureDate. It reads the incoming Java string into a managed string
		/// and assigns it through the virtual property.
		/// </summary>
		static void n_SetMeasureDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java string reference with the caller; only its characters
			// are read.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MeasureDate = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='measureDate']"
		public virtual unsafe string MeasureDate {
			// Ties the getter to Java getMeasureDate, whose signature returns java.lang.String.
			[Register ("getMeasureDate", "()Ljava/lang/String;", "GetGetMeasureDateHandler")]
			get {
				// The returned local reference is turned into a managed string. TransferLocalRef
				// lets GetString take ownership of that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMeasureDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setMeasureDate", "(Ljava/lang/String;)V", "GetSetMeasureDate_Ljava_lang_String_Handler")]
			set {
				// Creates a separate Java string from value. No KeepAlive is needed, because the
				// managed string is not a Java peer; only the JNI reference has to be freed.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMeasureDate.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the Java string's local reference after the call, whether or not
					// setMeasureDate threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getTargetSteps, another ()J long getter.
		/// </summary>
		static Delegate cb_getTargetSteps;
#pragma warning disable 0169
		/// <summary>
		/// The TargetSteps getter's Register attribute names this handler, which creates the
		/// delegate once and reuses it.
		/// </summary>
		static Delegate GetGetTargetStepsHandler ()
		{
			if (cb_getTargetSteps == null)
				cb_getTargetSteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTargetSteps);
			return cb_getTargetSteps;
		}

		/// <summary>
		/// Java-to-managed getTargetSteps. It returns the virtual TargetSteps of the managed peer.
		/// </summary>
		static long n_GetTargetSteps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetSteps;
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for setTargetSteps with its single long parameter.
		/// </summary>
		static Delegate cb_setTargetSteps_J;
#pragma warning disable 0169
		/// <summary>
		/// The TargetSteps setter's Register attribute names this handler.
		/// </summary>
		static Delegate GetSetTargetSteps_JHandler ()
		{
			if (cb_setTargetSteps_J == null)
				cb_setTargetSteps_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTargetSteps_J);
			return cb_setTargetSteps_J;
		}

		/// <summary>
		/// Java-to-managed setTargetSteps. It forwards the Java long to the virtual property.
		/// </summary>
		static void n_SetTargetSteps_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TargetSteps = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/field[@name='targetSteps']"
		public virtual unsafe long TargetSteps {
			[Register ("getTargetSteps", "()J", "GetGetTargetStepsHandler")]
			get {
				// Reads Java getTargetSteps. This wrapper does not relate the value to DaySteps;
				// any comparison is left to callers.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTargetSteps.()J", this, null);
			}

			[Register ("setTargetSteps", "(J)V", "GetSetTargetSteps_JHandler")]
			set {
				// The long goes into the single argument slot unchanged; this wrapper does no
				// validation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTargetSteps.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the Java add method that takes another SharedStepTrackerModel. The
		/// long field name spells out that parameter type.
		/// </summary>
		static Delegate cb_add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_;
#pragma warning disable 0169
		/// <summary>
		/// The Add method's Register attribute names this handler.
		/// </summary>
		static Delegate GetAdd_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_Handler ()
		{
			if (cb_add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ == null)
				cb_add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_);
			return cb_add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_;
		}

		/// <summary>
		/// Java-to-managed add. It resolves both the receiver and the argument to managed peers and
		/// calls the virtual Add, so an override receives a managed object.
		/// </summary>
		static void n_Add_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no jnienv. DoNotTransfer again leaves the argument
			// reference with Java.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel']]"
		[Register ("add", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", "GetAdd_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_Handler")]
		public virtual unsafe void Add (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel p0)
		{
			// The Java implementation decides what add does with p0; this wrapper only forwards
			// the handle and returns nothing.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is forwarded as a null Java reference rather than rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", this, __args);
			} finally {
				// Holds p0 alive until add returns, since only its raw handle was placed in the
				// argument slot.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java set method that takes a SharedStepTrackerModel.
		/// </summary>
		static Delegate cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_;
#pragma warning disable 0169
		/// <summary>
		/// The Set method's Register attribute names this handler.
		/// </summary>
		static Delegate GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_Handler ()
		{
			if (cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ == null)
				cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_);
			return cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_;
		}

		/// <summary>
		/// Java-to-managed set. It resolves the receiver and the argument and calls the virtual
		/// Set.
		/// </summary>
		static void n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference stays owned by the Java caller, hence DoNotTransfer.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel']]"
		[Register ("set", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", "GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_Handler")]
		public virtual unsafe void Set (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel p0)
		{
			// Set uses the same marshalling as Add but invokes Java set. The effect of each
			// depends on the Java class, not on this wrapper.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference; a non-null p0 contributes its current
				// handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;)V", this, __args);
			} finally {
				// Keeps p0 reachable until Java set has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel", DoNotGenerateAcw=true)]
		public class HourModel : global::Java.Lang.Object, global::Java.IO.ISerializable {
			/// <summary>
			/// HourModel's own lookup table, bound to the nested Java class. Inside HourModel it
			/// hides the outer _members, so every call below resolves against the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel", typeof (HourModel));

			/// <summary>
			/// Returns the handle of the nested Java class; new hides the base member of the same
			/// name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the Java.Lang.Object base this nested class's table rather than the outer one.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the nested Java class and the HourModel
			/// type, both taken from the same table.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java HourModel, for example the objects found by the n_ callbacks;
			/// transfer says who owns the reference.
			/// </summary>
			protected HourModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/constructor[@name='SharedStepTrackerModel$HourModel' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe HourModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already attached means the Java object exists, so no second one
				// is created.
				if (Handle != IntPtr.Zero)
					return;

				// Passes GetType(), so a managed subclass of HourModel gets its own Java peer
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes ownership of the new local reference before
				// FinishCreateInstance runs on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/constructor[@name='SharedStepTrackerModel$HourModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel.HourModel']]"
			[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel;)V", "")]
			public unsafe HourModel (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached, as in the parameterless
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null p0 becomes a null Java reference; otherwise its live handle is
					// passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The signature selects the Java constructor that takes an HourModel.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel;)V", this, __args);
				} finally {
					// Keeps p0 alive while the Java constructor still reads its handle.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for getCalorie, a long getter of the nested class.
			/// </summary>
			static Delegate cb_getCalorie;
#pragma warning disable 0169
			/// <summary>
			/// The Calorie getter's Register attribute names this handler.
			/// </summary>
			static Delegate GetGetCalorieHandler ()
			{
				if (cb_getCalorie == null)
					cb_getCalorie = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCalorie);
				return cb_getCalorie;
			}

			/// <summary>
			/// Java-to-managed getCalorie. It reads the virtual Calorie of the managed HourModel
			/// peer.
			/// </summary>
			static long n_GetCalorie (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Calorie;
			}
#pragma warning restore 0169


			/// <summary>
			/// Cached delegate for the setCalorie callback with a long parameter.
			/// </summary>
			static Delegate cb_setCalorie_J;
#pragma warning disable 0169
			static Delegate GetSetCalorie_JHandler ()
			{
				if (cb_setCalorie_J == null)
					cb_setCalorie_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetCalorie_J);
				return cb_setCalorie_J;
			}

			/// <summary>
			/// Java-to-managed setCalorie. It assigns the Java long through the virtual property.
			/// </summary>
			static void n_SetCalorie_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Calorie = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='calorie']"
			public virtual unsafe long Calorie {
				[Register ("getCalorie", "()J", "GetGetCalorieHandler")]
				get {
					// Reads Java getCalorie with signature ()J through the nested class's table.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getCalorie.()J", this, null);
				}

				[Register ("setCalorie", "(J)V", "GetSetCalorie_JHandler")]
				set {
					// The long value fills the single argument slot with no range check.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCalorie.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getHourIndex. Unlike the other HourModel accessors it carries an
			/// int, matching ()I.
			/// </summary>
			static Delegate cb_hourIndex;
#pragma warning disable 0169
			/// <summary>
			/// The HourIndex getter's Register attribute names this handler; the Func returns int.
			/// </summary>
			static Delegate GetGetHourIndexHandler ()
			{
				if (cb_hourIndex == null)
					cb_hourIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHourIndex);
				return cb_hourIndex;
			}

			/// <summary>
			/// Java-to-managed getHourIndex. It returns the 32-bit value of the virtual HourIndex.
			/// </summary>
			static int n_GetHourIndex (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HourIndex;
			}
#pragma warning restore 0169


			static Delegate cb_setHourIndex_I;
#pragma warning disable 0169
			static Delegate GetSetHourIndex_IHandler ()
			{
				if (cb_setHourIndex_I == null)
					cb_setHourIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHourIndex_I);
				return cb_setHourIndex_I;
			}

			/// <summary>
			/// Java-to-managed setHourIndex. It assigns the Java int through the virtual property.
			/// </summary>
			static void n_SetHourIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.HourIndex = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='hourIndex']"
			public virtual unsafe int HourIndex {
				[Register ("getHourIndex", "()I", "GetGetHourIndexHandler")]
				get {
					// Uses the Int32 invoke because the signature's return type is I; the call
					// variant must match that type.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getHourIndex.()I", this, null);
				}

				[Register ("setHourIndex", "(I)V", "GetSetHourIndex_IHandler")]
				set {
					// The int fills the single slot, as in (I)V. Any int is accepted here,
					// including negative values.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHourIndex.(I)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getStep1. Step2 through Step5, four more members, repeat this
			/// pattern with their own fields and handlers.
			/// </summary>
			static Delegate cb_step1;
#pragma warning disable 0169
			/// <summary>
			/// The Step1 getter's Register attribute names this handler.
			/// </summary>
			static Delegate GetGetStep1Handler ()
			{
				if (cb_step1 == null)
					cb_step1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStep1);
				return cb_step1;
			}

			/// <summary>
			/// Java-to-managed getStep1. It reads the virtual Step1 of the managed peer.
			/// </summary>
			static long n_GetStep1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step1;
			}
#pragma warning restore 0169


			static Delegate cb_setStep1_J;
#pragma warning disable 0169
			static Delegate GetSetStep1_JHandler ()
			{
				if (cb_setStep1_J == null)
					cb_setStep1_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetStep1_J);
				return cb_setStep1_J;
			}

			/// <summary>
			/// Java-to-managed setStep1. It assigns the Java long through the virtual property.
			/// </summary>
			static void n_SetStep1_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step1 = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='step1']"
			public virtual unsafe long Step1 {
				[Register ("getStep1", "()J", "GetGetStep1Handler")]
				get {
					// Reads Java getStep1 with signature ()J.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStep1.()J", this, null);
				}

				[Register ("setStep1", "(J)V", "GetSetStep1_JHandler")]
				set {
					// The long is passed unchanged to Java setStep1.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStep1.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getStep2.
			/// </summary>
			static Delegate cb_step2;
#pragma warning disable 0169
			static Delegate GetGetStep2Handler ()
			{
				if (cb_step2 == null)
					cb_step2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStep2);
				return cb_step2;
			}

			/// <summary>
			/// Java-to-managed getStep2. It returns the virtual Step2.
			/// </summary>
			static long n_GetStep2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step2;
			}
#pragma warning restore 0169


			static Delegate cb_setStep2_J;
#pragma warning disable 0169
			static Delegate GetSetStep2_JHandler ()
			{
				if (cb_setStep2_J == null)
					cb_setStep2_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetStep2_J);
				return cb_setStep2_J;
			}

			/// <summary>
			/// Java-to-managed setStep2. It stores the Java long through the virtual property.
			/// </summary>
			static void n_SetStep2_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step2 = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='step2']"
			public virtual unsafe long Step2 {
				[Register ("getStep2", "()J", "GetGetStep2Handler")]
				get {
					// Reads Java getStep2 with signature ()J.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStep2.()J", this, null);
				}

				[Register ("setStep2", "(J)V", "GetSetStep2_JHandler")]
				set {
					// The long is passed unchanged to Java setStep2.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStep2.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getStep3.
			/// </summary>
			static Delegate cb_step3;
#pragma warning disable 0169
			static Delegate GetGetStep3Handler ()
			{
				if (cb_step3 == null)
					cb_step3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStep3);
				return cb_step3;
			}

			/// <summary>
			/// Java-to-managed getStep3. It returns the virtual Step3.
			/// </summary>
			static long n_GetStep3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step3;
			}
#pragma warning restore 0169


			static Delegate cb_setStep3_J;
#pragma warning disable 0169
			static Delegate GetSetStep3_JHandler ()
			{
				if (cb_setStep3_J == null)
					cb_setStep3_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetStep3_J);
				return cb_setStep3_J;
			}

			/// <summary>
			/// Java-to-managed setStep3. It forwards the long to the virtual property.
			/// </summary>
			static void n_SetStep3_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step3 = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='step3']"
			public virtual unsafe long Step3 {
				[Register ("getStep3", "()J", "GetGetStep3Handler")]
				get {
					// Reads Java getStep3 with signature ()J.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStep3.()J", this, null);
				}

				[Register ("setStep3", "(J)V", "GetSetStep3_JHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStep3.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getStep4.
			/// </summary>
			static Delegate cb_step4;
#pragma warning disable 0169
			static Delegate GetGetStep4Handler ()
			{
				if (cb_step4 == null)
					cb_step4 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStep4);
				return cb_step4;
			}

			/// <summary>
			/// Java-to-managed getStep4. It returns the virtual Step4.
			/// </summary>
			static long n_GetStep4 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step4;
			}
#pragma warning restore 0169


			static Delegate cb_setStep4_J;
#pragma warning disable 0169
			static Delegate GetSetStep4_JHandler ()
			{
				if (cb_setStep4_J == null)
					cb_setStep4_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetStep4_J);
				return cb_setStep4_J;
			}

			/// <summary>
			/// Java-to-managed setStep4. It forwards the long to the virtual property.
			/// </summary>
			static void n_SetStep4_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step4 = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='step4']"
			public virtual unsafe long Step4 {
				[Register ("getStep4", "()J", "GetGetStep4Handler")]
				get {
					// Reads Java getStep4 with signature ()J.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStep4.()J", this, null);
				}

				[Register ("setStep4", "(J)V", "GetSetStep4_JHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStep4.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getStep5.
			/// </summary>
			static Delegate cb_step5;
#pragma warning disable 0169
			static Delegate GetGetStep5Handler ()
			{
				if (cb_step5 == null)
					cb_step5 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStep5);
				return cb_step5;
			}

			/// <summary>
			/// Java-to-managed getStep5. It returns the virtual Step5.
			/// </summary>
			static long n_GetStep5 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Step5;
			}
#pragma warning restore 0169


			static Delegate cb_setStep5_J;
#pragma warning disable 0169
			static Delegate GetSetStep5_JHandler ()
			{
				if (cb_setStep5_J == null)
					cb_setStep5_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetStep5_J);
				return cb_setStep5_J;
			}

			/// <summary>
			/// Java-to-managed setStep5. It forwards the long to the virtual property.
			/// </summary>
			static void n_SetStep5_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Step5 = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/field[@name='step5']"
			public virtual unsafe long Step5 {
				[Register ("getStep5", "()J", "GetGetStep5Handler")]
				get {
					// Reads Java getStep5 with signature ()J.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStep5.()J", this, null);
				}

				[Register ("setStep5", "(J)V", "GetSetStep5_JHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStep5.(J)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for HourModel's Java set method taking another HourModel.
			/// </summary>
			static Delegate cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_;
#pragma warning disable 0169
			static Delegate GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_Handler ()
			{
				if (cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_ == null)
					cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_);
				return cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_;
			}

			/// <summary>
			/// Java-to-managed set for HourModel. It resolves both objects to managed peers and
			/// calls the virtual Set.
			/// </summary>
			static void n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$HourModel']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel.HourModel']]"
			[Register ("set", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel;)V", "GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_HourModel_Handler")]
			public virtual unsafe void Set (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.HourModel p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null p0 is sent as a null Java reference; the Java set method decides what
					// happens then.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$HourModel;)V", this, __args);
				} finally {
					// Keeps p0 alive until Java set has returned.
					global::System.GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel", DoNotGenerateAcw=true)]
		public class LocationModel : global::Java.Lang.Object, global::Java.IO.ISerializable {
			/// <summary>
			/// LocationModel's own lookup table, bound to its nested Java class. It hides the outer
			/// _members inside LocationModel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel", typeof (LocationModel));

			/// <summary>
			/// Returns the nested Java class handle; new hides the inherited member.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class LocationModel's table, so calls resolve against the nested Java
			/// class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java LocationModel object; transfer says whether this wrapper owns
			/// the reference.
			/// </summary>
			protected LocationModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/constructor[@name='SharedStepTrackerModel$LocationModel' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LocationModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// GetType() lets a managed subclass of LocationModel get its own Java peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/constructor[@name='SharedStepTrackerModel$LocationModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel.LocationModel']]"
			[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel;)V", "")]
			public unsafe LocationModel (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a handle is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null p0 is passed as a null Java reference; otherwise its handle is
					// passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel;)V", this, __args);
				} finally {
					// Keeps p0 alive until the Java constructor has read its handle.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for getDate, returning a java.lang.String reference.
			/// </summary>
			static Delegate cb_getDate;
#pragma warning disable 0169
			static Delegate GetGetDateHandler ()
			{
				if (cb_getDate == null)
					cb_getDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDate);
				return cb_getDate;
			}

			/// <summary>
			/// Java-to-managed getDate. It wraps the managed Date in a new Java string returned to
			/// Java.
			/// </summary>
			static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The new local reference is Java's return value, so it is not deleted here.
				return JNIEnv.NewString (__this.Date);
			}
#pragma warning restore 0169


			static Delegate cb_setDate_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetDate_Ljava_lang_String_Handler ()
			{
				if (cb_setDate_Ljava_lang_String_ == null)
					cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDate_Ljava_lang_String_);
				return cb_setDate_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed setDate. It reads the Java string into managed text and assigns it
			/// through the virtual property.
			/// </summary>
			static void n_SetDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The caller keeps the string reference; only its characters are read.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Date = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/field[@name='date']"
			public virtual unsafe string Date {
				[Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
				get {
					// The returned string reference is converted to managed text, and GetString
					// takes ownership of it through TransferLocalRef.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler")]
				set {
					// Creates a separate Java string from value; the text is not checked against
					// any date format here.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setDate.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Releases the Java string's local reference even if setDate threw.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for getLat. Its Func returns double to match the D return type.
			/// </summary>
			static Delegate cb_getLat;
#pragma warning disable 0169
			static Delegate GetGetLatHandler ()
			{
				if (cb_getLat == null)
					cb_getLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLat);
				return cb_getLat;
			}

			/// <summary>
			/// Java-to-managed getLat. It returns the virtual Lat of the managed peer.
			/// </summary>
			static double n_GetLat (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Lat;
			}
#pragma warning restore 0169


			static Delegate cb_setLat_D;
#pragma warning disable 0169
			static Delegate GetSetLat_DHandler ()
			{
				if (cb_setLat_D == null)
					cb_setLat_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLat_D);
				return cb_setLat_D;
			}

			/// <summary>
			/// Java-to-managed setLat. The double arrives unchanged, so NaN and infinities pass
			/// through as well.
			/// </summary>
			static void n_SetLat_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Lat = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/field[@name='lat']"
			public virtual unsafe double Lat {
				[Register ("getLat", "()D", "GetGetLatHandler")]
				get {
					// The double invoke matches the ()D signature of Java getLat.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLat.()D", this, null);
				}

				[Register ("setLat", "(D)V", "GetSetLat_DHandler")]
				set {
					// The double fills the single argument slot with no range check.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLat.(D)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getLon, the counterpart of getLat.
			/// </summary>
			static Delegate cb_getLon;
#pragma warning disable 0169
			static Delegate GetGetLonHandler ()
			{
				if (cb_getLon == null)
					cb_getLon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLon);
				return cb_getLon;
			}

			/// <summary>
			/// Java-to-managed getLon. It returns the virtual Lon.
			/// </summary>
			static double n_GetLon (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Lon;
			}
#pragma warning restore 0169


			static Delegate cb_setLon_D;
#pragma warning disable 0169
			static Delegate GetSetLon_DHandler ()
			{
				if (cb_setLon_D == null)
					cb_setLon_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLon_D);
				return cb_setLon_D;
			}

			/// <summary>
			/// Java-to-managed setLon. It forwards the double unchanged.
			/// </summary>
			static void n_SetLon_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Lon = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/field[@name='lon']"
			public virtual unsafe double Lon {
				[Register ("getLon", "()D", "GetGetLonHandler")]
				get {
					// Reads Java getLon through the double invoke for ()D.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLon.()D", this, null);
				}

				[Register ("setLon", "(D)V", "GetSetLon_DHandler")]
				set {
					// The double is passed as it is; no range is enforced by this wrapper.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLon.(D)V", this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for LocationModel's Java set method taking another LocationModel.
			/// </summary>
			static Delegate cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_;
#pragma warning disable 0169
			static Delegate GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_Handler ()
			{
				if (cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_ == null)
					cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_);
				return cb_set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_;
			}

			/// <summary>
			/// Java-to-managed set. It resolves both objects and calls the virtual Set, so an
			/// override receives a managed LocationModel.
			/// </summary>
			static void n_Set_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model.shared']/class[@name='SharedStepTrackerModel$LocationModel']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.shared.SharedStepTrackerModel.LocationModel']]"
			[Register ("set", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel;)V", "GetSet_Lcom_dordario_obvalix2_ext_steptracker_domain_model_shared_SharedStepTrackerModel_LocationModel_Handler")]
			public virtual unsafe void Set (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel.LocationModel p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null p0 becomes a null Java reference; the Java method decides how to
					// handle it.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel$LocationModel;)V", this, __args);
				} finally {
					// Keeps p0 alive until Java set has returned, because only its raw handle was
					// passed.
					global::System.GC.KeepAlive (p0);
				}
			}
		}
	}
}
