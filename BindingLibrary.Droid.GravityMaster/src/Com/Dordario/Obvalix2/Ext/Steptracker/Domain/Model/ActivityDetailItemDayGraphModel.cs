/*
 * Binds a Java day-graph item, a subclass of the base item model, as read-only properties: a start
 * and an end Calendar, a list of ActivityDayModel entries, a title string and a total step count.
 * Each property calls its Java getter through this class's own peer table and converts the result,
 * wrapping Calendars, the list and the string as managed values. Each getter also has a cached
 * delegate, a handler factory and an n_ callback, so Java can reach overrides on a managed
 * subclass. The class declares one constructor, which wraps an existing Java reference, and it
 * inherits Type from the base model.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemDayGraphModel", DoNotGenerateAcw=true)]
	public class ActivityDetailItemDayGraphModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel {
		/// <summary>
		/// Kept apart from the base class's table so that getters declared here are found on the
		/// day-graph Java class, while Type still resolves through the base table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemDayGraphModel", typeof (ActivityDetailItemDayGraphModel));

		/// <summary>
		/// Hides the base class_ref so this type reports the day-graph Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which class these bindings declare, so
		/// managed subclasses of this type can be recognised.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; managed code has no constructor here that
		/// creates a new day-graph item.
		/// </summary>
		protected ActivityDetailItemDayGraphModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// CalendarEnd and CalendarStart are bound as two separate getters, each with its own
		/// delegate cache.
		/// </summary>
		static Delegate cb_getCalendarEnd;
#pragma warning disable 0169
		static Delegate GetGetCalendarEndHandler ()
		{
			if (cb_getCalendarEnd == null)
				cb_getCalendarEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCalendarEnd);
			return cb_getCalendarEnd;
		}

		static IntPtr n_GetCalendarEnd (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemDayGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle returns a local reference to the Calendar's Java object to
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.CalendarEnd);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']/method[@name='getCalendarEnd' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar CalendarEnd {
			[Register ("getCalendarEnd", "()Ljava/util/Calendar;", "GetGetCalendarEndHandler")]
			get {
				try {
					// With TransferLocalRef, the Calendar wrapper owns the returned local
					// reference from here on.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalendarEnd.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCalendarStart;
#pragma warning disable 0169
		static Delegate GetGetCalendarStartHandler ()
		{
			if (cb_getCalendarStart == null)
				cb_getCalendarStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCalendarStart);
			return cb_getCalendarStart;
		}

		static IntPtr n_GetCalendarStart (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemDayGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CalendarStart);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']/method[@name='getCalendarStart' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar CalendarStart {
			[Register ("getCalendarStart", "()Ljava/util/Calendar;", "GetGetCalendarStartHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalendarStart.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the list of day records, in the same pattern as the other getters.
		/// </summary>
		static Delegate cb_getDateDataList;
#pragma warning disable 0169
		static Delegate GetGetDateDataListHandler ()
		{
			if (cb_getDateDataList == null)
				cb_getDateDataList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateDataList);
			return cb_getDateDataList;
		}

		static IntPtr n_GetDateDataList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemDayGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<ActivityDayModel>.ToLocalJniHandle turns the managed list into a Java list
			// reference for the caller.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle (__this.DateDataList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']/method[@name='getDateDataList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> DateDataList {
			[Register ("getDateDataList", "()Ljava/util/List;", "GetGetDateDataListHandler")]
			get {
				try {
					// The elements come back as ActivityDayModel wrappers, so each entry's step,
					// calorie and bounds getters are available to C#.
					return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDateDataList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemDayGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString makes a new Java String from the managed title for the JNI return
			// value.
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']/method[@name='getTitle' and count(parameter)=0]"
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				try {
					// JNIEnv.GetString reads the Java String into a managed string and, because of
					// TransferLocalRef, releases the local reference given to it.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTotalStepCount;
#pragma warning disable 0169
		static Delegate GetGetTotalStepCountHandler ()
		{
			if (cb_getTotalStepCount == null)
				cb_getTotalStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTotalStepCount);
			return cb_getTotalStepCount;
		}

		static long n_GetTotalStepCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemDayGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalStepCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemDayGraphModel']/method[@name='getTotalStepCount' and count(parameter)=0]"
		public virtual unsafe long TotalStepCount {
			[Register ("getTotalStepCount", "()J", "GetGetTotalStepCountHandler")]
			get {
				try {
					// ()J means a 64-bit long, the same width as ActivityDayModel.StepCount. The
					// value is read from Java; this wrapper does not sum DateDataList to get it.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getTotalStepCount.()J", this, null);
				} finally {
				}
			}
		}

	}
}
