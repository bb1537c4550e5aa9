/*
 * Exposes a Java per-day activity record to C# as read-only properties and one array method, each
 * forwarding to a Java getter over JNI. A managed property call goes through the shared _members
 * table. That table finds the Java method by a "name.signature" key and converts the JNI result
 * (float, double, long, boolean, object reference or int array) into a managed value. Calls can
 * also run the other way: each getter has a cached delegate, a handler factory and an n_ callback,
 * so Java code can reach an overriding property on a managed subclass. The class declares one
 * constructor, and it wraps an existing Java handle instead of creating an object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDayModel", DoNotGenerateAcw=true)]
	public class ActivityDayModel : global::Java.Lang.Object {
		/// <summary>
		/// Ties this wrapper to the Java class
		/// com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDayModel. Every getter below
		/// resolves its Java method through this one table, using keys such as "getStepCount.()J".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDayModel", typeof (ActivityDayModel));

		/// <summary>
		/// Hides the inherited class_ref, so code in this type gets the handle of this exact Java
		/// class rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes the base Java.Lang.Object plumbing dispatch
		/// through the ActivityDayModel Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type these
		/// bindings declare. This lets the runtime tell a call on a managed subclass instance apart
		/// from a call on a plain ActivityDayModel.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer states whether
		/// the wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected ActivityDayModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Marshalling delegate for getCalorieConsumed, built on the first request by the handler
		/// below and reused after that.
		/// </summary>
		static Delegate cb_getCalorieConsumed;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CalorieConsumed names this method, and it is reached by that
		/// name, not by a direct call, which is why the unused-member warning is switched off
		/// around it. The returned delegate serves as the native body of getCalorieConsumed when a
		/// managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetCalorieConsumedHandler ()
		{
			if (cb_getCalorieConsumed == null)
				cb_getCalorieConsumed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetCalorieConsumed);
			return cb_getCalorieConsumed;
		}

		/// <summary>
		/// Entry point for calls from Java. It maps native__this back to its managed peer with
		/// DoNotTransfer, because the reference still belongs to the JNI caller, then reads the
		/// virtual property so that any override runs. The delegate shape _JniMarshal_PP_F matches:
		/// two pointers in, one float out.
		/// </summary>
		static float n_GetCalorieConsumed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalorieConsumed;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getCalorieConsumed' and count(parameter)=0]"
		public virtual unsafe float CalorieConsumed {
			// In the signature ()F, the empty parentheses mean no arguments and F means a float
			// result, which is why the getter calls InvokeVirtualSingleMethod. The key string and
			// the invoke method must change together.
			[Register ("getCalorieConsumed", "()F", "GetGetCalorieConsumedHandler")]
			get {
				try {
					// The argument pointer is null because the Java getter takes no parameters.
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("getCalorieConsumed.()F", this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same delegate-cache pattern as above, here for the Calendar returned by getDay.
		/// </summary>
		static Delegate cb_getDay;
#pragma warning disable 0169
		static Delegate GetGetDayHandler ()
		{
			if (cb_getDay == null)
				cb_getDay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDay);
			return cb_getDay;
		}

		static IntPtr n_GetDay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle gives Java a local reference to the Calendar's Java object
			// as the JNI return value.
			return JNIEnv.ToLocalJniHandle (__this.Day);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getDay' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar Day {
			[Register ("getDay", "()Ljava/util/Calendar;", "GetGetDayHandler")]
			get {
				try {
					// TransferLocalRef hands the returned local reference to the Calendar wrapper,
					// so this getter does not release it itself.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDay.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isInterval;
#pragma warning disable 0169
		static Delegate GetIsIntervalHandler ()
		{
			if (cb_isInterval == null)
				cb_isInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInterval);
			return cb_isInterval;
		}

		static bool n_IsInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='isInterval' and count(parameter)=0]"
		public virtual unsafe bool IsInterval {
			// Z is the JNI boolean type, read here with InvokeVirtualBooleanMethod. IsStopwatch
			// below follows the same form.
			[Register ("isInterval", "()Z", "GetIsIntervalHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInterval.()Z", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_isStopwatch;
#pragma warning disable 0169
		static Delegate GetIsStopwatchHandler ()
		{
			if (cb_isStopwatch == null)
				cb_isStopwatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStopwatch);
			return cb_isStopwatch;
		}

		static bool n_IsStopwatch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStopwatch;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='isStopwatch' and count(parameter)=0]"
		public virtual unsafe bool IsStopwatch {
			[Register ("isStopwatch", "()Z", "GetIsStopwatchHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStopwatch.()Z", this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// ListCylinder and RawListCylinder both return MapCylinderModel lists. Each still has its
		/// own cached delegate and callback, because they bind to two separate Java getters.
		/// </summary>
		static Delegate cb_getListCylinder;
#pragma warning disable 0169
		static Delegate GetGetListCylinderHandler ()
		{
			if (cb_getListCylinder == null)
				cb_getListCylinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListCylinder);
			return cb_getListCylinder;
		}

		static IntPtr n_GetListCylinder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<MapCylinderModel>.ToLocalJniHandle turns the managed IList from the
			// property into a Java list reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (__this.ListCylinder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getListCylinder' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> ListCylinder {
			// Java declares the return type as java.util.ArrayList (Ljava/util/ArrayList;) while
			// C# exposes IList. The key must keep the ArrayList form to match the Java method.
			[Register ("getListCylinder", "()Ljava/util/ArrayList;", "GetGetListCylinderHandler")]
			get {
				try {
					// JavaList.FromJniHandle takes over the returned reference and presents the
					// list to C# as an IList of MapCylinderModel wrappers.
					return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getListCylinder.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getListInterval;
#pragma warning disable 0169
		static Delegate GetGetListIntervalHandler ()
		{
			if (cb_getListInterval == null)
				cb_getListInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListInterval);
			return cb_getListInterval;
		}

		static IntPtr n_GetListInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The elements are Java Integer objects, not C# ints, since a Java List holds only
			// object references.
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ListInterval);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getListInterval' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ListInterval {
			// getListInterval is declared to return the List interface, unlike the cylinder
			// getters, so its key uses Ljava/util/List;.
			[Register ("getListInterval", "()Ljava/util/List;", "GetGetListIntervalHandler")]
			get {
				try {
					return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getListInterval.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// MaxLat, MaxLon, MinLat and MinLon share one pattern, each reading a single Java double
		/// through its own getter. These bindings do not relate the four values to each other.
		/// </summary>
		static Delegate cb_getMaxLat;
#pragma warning disable 0169
		static Delegate GetGetMaxLatHandler ()
		{
			if (cb_getMaxLat == null)
				cb_getMaxLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxLat);
			return cb_getMaxLat;
		}

		static double n_GetMaxLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxLat;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getMaxLat' and count(parameter)=0]"
		public virtual unsafe double MaxLat {
			// ()D means no arguments and a double result, hence InvokeVirtualDoubleMethod.
			[Register ("getMaxLat", "()D", "GetGetMaxLatHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMaxLat.()D", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getMaxLon;
#pragma warning disable 0169
		static Delegate GetGetMaxLonHandler ()
		{
			if (cb_getMaxLon == null)
				cb_getMaxLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxLon);
			return cb_getMaxLon;
		}

		static double n_GetMaxLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxLon;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getMaxLon' and count(parameter)=0]"
		public virtual unsafe double MaxLon {
			[Register ("getMaxLon", "()D", "GetGetMaxLonHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMaxLon.()D", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getMinLat;
#pragma warning disable 0169
		static Delegate GetGetMinLatHandler ()
		{
			if (cb_getMinLat == null)
				cb_getMinLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinLat);
			return cb_getMinLat;
		}

		static double n_GetMinLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinLat;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getMinLat' and count(parameter)=0]"
		public virtual unsafe double MinLat {
			[Register ("getMinLat", "()D", "GetGetMinLatHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMinLat.()D", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getMinLon;
#pragma warning disable 0169
		static Delegate GetGetMinLonHandler ()
		{
			if (cb_getMinLon == null)
				cb_getMinLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinLon);
			return cb_getMinLon;
		}

		static double n_GetMinLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinLon;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getMinLon' and count(parameter)=0]"
		public virtual unsafe double MinLon {
			[Register ("getMinLon", "()D", "GetGetMinLonHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMinLon.()D", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getRawListCylinder;
#pragma warning disable 0169
		static Delegate GetGetRawListCylinderHandler ()
		{
			if (cb_getRawListCylinder == null)
				cb_getRawListCylinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRawListCylinder);
			return cb_getRawListCylinder;
		}

		static IntPtr n_GetRawListCylinder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The conversion matches ListCylinder's, but the value comes from the separate
			// RawListCylinder property.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (__this.RawListCylinder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getRawListCylinder' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> RawListCylinder {
			[Register ("getRawListCylinder", "()Ljava/util/ArrayList;", "GetGetRawListCylinderHandler")]
			get {
				try {
					return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRawListCylinder.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// getStepCount returns a JNI long (J), so StepCount is a 64-bit C# long, while
		/// GetStepCounts below returns 32-bit ints.
		/// </summary>
		static Delegate cb_getStepCount;
#pragma warning disable 0169
		static Delegate GetGetStepCountHandler ()
		{
			if (cb_getStepCount == null)
				cb_getStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetStepCount);
			return cb_getStepCount;
		}

		static long n_GetStepCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StepCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getStepCount' and count(parameter)=0]"
		public virtual unsafe long StepCount {
			[Register ("getStepCount", "()J", "GetGetStepCountHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getStepCount.()J", this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getStepCounts;
#pragma warning disable 0169
		static Delegate GetGetStepCountsHandler ()
		{
			if (cb_getStepCounts == null)
				cb_getStepCounts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStepCounts);
			return cb_getStepCounts;
		}

		static IntPtr n_GetStepCounts (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java int[] from the managed array that GetStepCounts (or
			// its override) returns. That array reference is the callback's result.
			return JNIEnv.NewArray (__this.GetStepCounts ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDayModel']/method[@name='getStepCounts' and count(parameter)=0]"
		[Register ("getStepCounts", "()[I", "GetGetStepCountsHandler")]
		public virtual unsafe int[] GetStepCounts ()
		{
			try {
				return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStepCounts.()[I", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

	}
}
