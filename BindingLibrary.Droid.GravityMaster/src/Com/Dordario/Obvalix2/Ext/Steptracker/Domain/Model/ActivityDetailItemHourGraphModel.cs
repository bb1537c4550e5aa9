/*
 * Binds a Java hour-graph item, another subclass of the base item model, as read-only properties:
 * one Calendar, a SharedStepTrackerModel, a title and a total step count. Each property calls its
 * Java getter through this class's own peer table and converts the JNI result into a managed
 * wrapper, string or long. Each getter has a cached delegate, a handler factory and an n_
 * callback, so Java can reach overrides on a managed subclass. The class declares one constructor,
 * which wraps an existing Java reference, and it inherits Type from the base model.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemHourGraphModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemHourGraphModel", DoNotGenerateAcw=true)]
	public class ActivityDetailItemHourGraphModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel {
		/// <summary>
		/// Own peer table, so getCalendar, getSharedModel, getTitle and getTotalStepCount are
		/// looked up on the hour-graph Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemHourGraphModel", typeof (ActivityDetailItemHourGraphModel));

		/// <summary>
		/// Hides the base class_ref so this type reports the hour-graph Java class.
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
		/// ThresholdClass and ThresholdType name this class as the declaring type, so the runtime
		/// can recognise managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; there is no managed constructor here for a new
		/// hour-graph item.
		/// </summary>
		protected ActivityDetailItemHourGraphModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Unlike the day-graph item's start and end pair, this item exposes a single Calendar.
		/// </summary>
		static Delegate cb_getCalendar;
#pragma warning disable 0169
		static Delegate GetGetCalendarHandler ()
		{
			if (cb_getCalendar == null)
				cb_getCalendar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCalendar);
			return cb_getCalendar;
		}

		static IntPtr n_GetCalendar (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemHourGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle returns a local reference to the Calendar's Java object to
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Calendar);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemHourGraphModel']/method[@name='getCalendar' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar Calendar {
			[Register ("getCalendar", "()Ljava/util/Calendar;", "GetGetCalendarHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalendar.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getSharedModel, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_getSharedModel;
#pragma warning disable 0169
		static Delegate GetGetSharedModelHandler ()
		{
			if (cb_getSharedModel == null)
				cb_getSharedModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSharedModel);
			return cb_getSharedModel;
		}

		static IntPtr n_GetSharedModel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemHourGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the Java object behind the managed SharedStepTrackerModel back to Java as a
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.SharedModel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemHourGraphModel']/method[@name='getSharedModel' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel SharedModel {
			// The key spells out the full JNI type descriptor: the slash-separated class name
			// between L and ;. It must match the Java method exactly for the lookup to succeed.
			[Register ("getSharedModel", "()Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;", "GetGetSharedModelHandler")]
			get {
				try {
					// TransferLocalRef lets the SharedStepTrackerModel wrapper take over the
					// returned reference.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Shared.SharedStepTrackerModel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSharedModel.()Lcom/dordario/obvalix2/ext/steptracker/domain/model/shared/SharedStepTrackerModel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// This uses the same title pattern as the day-graph item, but with its own cache and
		/// callback, since each class binds getTitle through its own table.
		/// </summary>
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemHourGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemHourGraphModel']/method[@name='getTitle' and count(parameter)=0]"
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				try {
					// JNIEnv.GetString converts the Java String and releases the local reference
					// given to it.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemHourGraphModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalStepCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemHourGraphModel']/method[@name='getTotalStepCount' and count(parameter)=0]"
		public virtual unsafe long TotalStepCount {
			[Register ("getTotalStepCount", "()J", "GetGetTotalStepCountHandler")]
			get {
				try {
					// ()J means a 64-bit long, read with InvokeVirtualInt64Method; the total comes
					// from Java as it stands.
					return _members.InstanceMethods.InvokeVirtualInt64Method ("getTotalStepCount.()J", this, null);
				} finally {
				}
			}
		}

	}
}
