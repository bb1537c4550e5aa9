/*
 * Exposes a Java object that hands out GDateFormat instances to .NET code through JNI, one per
 * getter, plus a static Instance that returns whatever the Java class's static getInstance
 * returns. Each instance property looks up its Java getter by name and signature in the shared
 * _members table, calls it with no arguments, and wraps the returned reference as a GDateFormat,
 * or null when Java returns null. Calls can also run the other way: each getter has a lazily
 * cached delegate and an n_ callback, named in its Register attribute, through which Java reaches
 * a managed override of that property. Wrappers are built around existing Java references by the
 * protected constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Util {

	[Register ("com/dordario/obvalix2/ext/gravitymaster/util/DateFormatManager", DoNotGenerateAcw=true)]
	public partial class DateFormatManager : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name. Every call below looks up and
		/// caches its method IDs through this one static table, so the name must match the Java
		/// class exactly or those lookups fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/util/DateFormatManager", typeof (DateFormatManager));

		/// <summary>
		/// Raw JNI class handle, read from the same peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same table, so base-class operations use this class
		/// binding.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports the bound Java class and managed type to the
		/// base class, which uses them to tell this binding apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. GetObject calls it, and transfer says whether the
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected DateFormatManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate Java calls into when a managed subclass overrides GpxTime. It stays
		/// null until GetGetGpxTimeHandler first runs.
		/// </summary>
		static global::System.Delegate? cb_getGpxTime;

		/// <summary>
		/// The Register attribute on GpxTime names this method. It builds the delegate once and
		/// returns the cached one after that. There is no lock, so two threads on the first call
		/// may each build one, and the later assignment is kept.
		/// </summary>
		static Delegate GetGetGpxTimeHandler ()
		{
			if (cb_getGpxTime is null)
				cb_getGpxTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGpxTime);
			return cb_getGpxTime;
		}

		/// <summary>
		/// Java calls this when getGpxTime runs on an object with a managed override. It finds the
		/// managed peer for native__this and reads GpxTime, so the override runs. It then returns a
		/// new local reference for Java to consume, or a zero handle when the result is null.
		/// </summary>
		static IntPtr n_GetGpxTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the JNI caller, and
			// the wrapper must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GpxTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getGpxTime and wraps the returned object as a GDateFormat.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? GpxTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getGpxTime' and count(parameter)=0]"
			[Register ("getGpxTime", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetGpxTimeHandler")]
			get {
				// The key is the Java method name and its JNI signature joined by a dot. _members
				// uses it to look up and cache the method ID, so it must match the Java
				// declaration character for character.
				const string __id = "getGpxTime.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					// The null argument pointer means no parameters. When this is a managed
					// subclass, the library calls the Java method non-virtually, so a base call
					// made from an override does not bounce back into that override through
					// n_GetGpxTime.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// takes care of releasing it. A zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for a managed override of List; null until first requested.
		/// </summary>
		static global::System.Delegate? cb_getList;

		/// <summary>
		/// The Register attribute on List names this method. It creates the delegate on the first
		/// request and returns the same one afterwards.
		/// </summary>
		static Delegate GetGetListHandler ()
		{
			if (cb_getList is null)
				cb_getList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetList);
			return cb_getList;
		}

		/// <summary>
		/// Java enters here for getList on an overriding object. It runs the managed List getter
		/// and turns the result into a fresh local reference, or zero when the result is null.
		/// </summary>
		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.List);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getList. Like every instance getter in this class, it takes no arguments and
		/// returns a GDateFormat or null.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? List {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getList' and count(parameter)=0]"
			[Register ("getList", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetListHandler")]
			get {
				// This key differs from GpxTime's only in the method name. The signature part is
				// the same no-argument form that returns a GDateFormat.
				const string __id = "getList.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes ownership of the local reference Java returned, so it is
					// not released here.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getInstance' and count(parameter)=0]"

		public static unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager Instance {
			// The handler name is empty, so no callback is registered and Java never calls back
			// into managed code for getInstance.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/DateFormatManager;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/gravitymaster/util/DateFormatManager;";
				try {
					// StaticMethods invokes the method on the class rather than on an object, with
					// no arguments.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Wraps the static result with TransferLocalRef, just as the instance getters
					// wrap theirs.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SearchDay overrides.
		/// </summary>
		static global::System.Delegate? cb_getSearchDay;

		/// <summary>
		/// Creates the SearchDay delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSearchDayHandler ()
		{
			if (cb_getSearchDay is null)
				cb_getSearchDay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDay);
			return cb_getSearchDay;
		}

		/// <summary>
		/// Java-side entry for getSearchDay. It reads the managed SearchDay, so an override runs,
		/// and returns a new local reference.
		/// </summary>
		static IntPtr n_GetSearchDay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchDay);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSearchDay. Each read calls into Java again; nothing is cached on the
		/// managed side.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SearchDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSearchDay' and count(parameter)=0]"
			[Register ("getSearchDay", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSearchDayHandler")]
			get {
				const string __id = "getSearchDay.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					// A virtual call with no arguments, dispatched as in GpxTime.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SearchDayOutput overrides.
		/// </summary>
		static global::System.Delegate? cb_getSearchDayOutput;

		/// <summary>
		/// Creates the SearchDayOutput delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSearchDayOutputHandler ()
		{
			if (cb_getSearchDayOutput is null)
				cb_getSearchDayOutput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDayOutput);
			return cb_getSearchDayOutput;
		}

		/// <summary>
		/// Java-side entry for getSearchDayOutput. The this handle is borrowed, not owned, and the
		/// result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetSearchDayOutput (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchDayOutput);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSearchDayOutput and returns the GDateFormat Java hands back, or null.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SearchDayOutput {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSearchDayOutput' and count(parameter)=0]"
			[Register ("getSearchDayOutput", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSearchDayOutputHandler")]
			get {
				const string __id = "getSearchDayOutput.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SearchMonth overrides.
		/// </summary>
		static global::System.Delegate? cb_getSearchMonth;

		/// <summary>
		/// Creates the SearchMonth delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSearchMonthHandler ()
		{
			if (cb_getSearchMonth is null)
				cb_getSearchMonth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchMonth);
			return cb_getSearchMonth;
		}

		/// <summary>
		/// Java-side entry for getSearchMonth. It routes the call to the managed SearchMonth
		/// getter.
		/// </summary>
		static IntPtr n_GetSearchMonth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchMonth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSearchMonth, with the same call and ownership steps as the other getters.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SearchMonth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSearchMonth' and count(parameter)=0]"
			[Register ("getSearchMonth", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSearchMonthHandler")]
			get {
				// Lookup key built from the name getSearchMonth and the shared no-argument
				// signature.
				const string __id = "getSearchMonth.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SearchMonthOutput overrides.
		/// </summary>
		static global::System.Delegate? cb_getSearchMonthOutput;

		/// <summary>
		/// Creates the SearchMonthOutput delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSearchMonthOutputHandler ()
		{
			if (cb_getSearchMonthOutput is null)
				cb_getSearchMonthOutput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchMonthOutput);
			return cb_getSearchMonthOutput;
		}

		/// <summary>
		/// Java-side entry for getSearchMonthOutput. It converts the managed result into a local
		/// reference for Java.
		/// </summary>
		static IntPtr n_GetSearchMonthOutput (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchMonthOutput);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSearchMonthOutput.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SearchMonthOutput {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSearchMonthOutput' and count(parameter)=0]"
			[Register ("getSearchMonthOutput", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSearchMonthOutputHandler")]
			get {
				const string __id = "getSearchMonthOutput.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SearchYear overrides.
		/// </summary>
		static global::System.Delegate? cb_getSearchYear;

		/// <summary>
		/// Creates the SearchYear delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSearchYearHandler ()
		{
			if (cb_getSearchYear is null)
				cb_getSearchYear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchYear);
			return cb_getSearchYear;
		}

		/// <summary>
		/// Java-side entry for getSearchYear. It runs the managed SearchYear getter.
		/// </summary>
		static IntPtr n_GetSearchYear (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchYear);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSearchYear.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SearchYear {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSearchYear' and count(parameter)=0]"
			[Register ("getSearchYear", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSearchYearHandler")]
			get {
				const string __id = "getSearchYear.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A zero handle from Java becomes null here.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SingleDetailDate overrides.
		/// </summary>
		static global::System.Delegate? cb_getSingleDetailDate;

		/// <summary>
		/// Creates the SingleDetailDate delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSingleDetailDateHandler ()
		{
			if (cb_getSingleDetailDate is null)
				cb_getSingleDetailDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSingleDetailDate);
			return cb_getSingleDetailDate;
		}

		/// <summary>
		/// Java-side entry for getSingleDetailDate. It runs the managed SingleDetailDate getter.
		/// </summary>
		static IntPtr n_GetSingleDetailDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SingleDetailDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSingleDetailDate.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SingleDetailDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailDate' and count(parameter)=0]"
			[Register ("getSingleDetailDate", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSingleDetailDateHandler")]
			get {
				const string __id = "getSingleDetailDate.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SingleDetailDateInput overrides.
		/// </summary>
		static global::System.Delegate? cb_getSingleDetailDateInput;

		/// <summary>
		/// Creates the SingleDetailDateInput delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSingleDetailDateInputHandler ()
		{
			if (cb_getSingleDetailDateInput is null)
				cb_getSingleDetailDateInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSingleDetailDateInput);
			return cb_getSingleDetailDateInput;
		}

		/// <summary>
		/// Java-side entry for getSingleDetailDateInput. It runs the managed SingleDetailDateInput
		/// getter.
		/// </summary>
		static IntPtr n_GetSingleDetailDateInput (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SingleDetailDateInput);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSingleDetailDateInput.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SingleDetailDateInput {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailDateInput' and count(parameter)=0]"
			[Register ("getSingleDetailDateInput", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSingleDetailDateInputHandler")]
			get {
				const string __id = "getSingleDetailDateInput.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SingleDetailEdit overrides.
		/// </summary>
		static global::System.Delegate? cb_getSingleDetailEdit;

		/// <summary>
		/// Creates the SingleDetailEdit delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSingleDetailEditHandler ()
		{
			if (cb_getSingleDetailEdit is null)
				cb_getSingleDetailEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSingleDetailEdit);
			return cb_getSingleDetailEdit;
		}

		/// <summary>
		/// Java-side entry for getSingleDetailEdit. It runs the managed SingleDetailEdit getter.
		/// </summary>
		static IntPtr n_GetSingleDetailEdit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SingleDetailEdit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSingleDetailEdit.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SingleDetailEdit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailEdit' and count(parameter)=0]"
			[Register ("getSingleDetailEdit", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSingleDetailEditHandler")]
			get {
				const string __id = "getSingleDetailEdit.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SingleDetailTime overrides.
		/// </summary>
		static global::System.Delegate? cb_getSingleDetailTime;

		/// <summary>
		/// Creates the SingleDetailTime delegate once, on the first request.
		/// </summary>
		static Delegate GetGetSingleDetailTimeHandler ()
		{
			if (cb_getSingleDetailTime is null)
				cb_getSingleDetailTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSingleDetailTime);
			return cb_getSingleDetailTime;
		}

		/// <summary>
		/// Java-side entry for getSingleDetailTime. It runs the managed SingleDetailTime getter.
		/// </summary>
		static IntPtr n_GetSingleDetailTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SingleDetailTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getSingleDetailTime.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? SingleDetailTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailTime' and count(parameter)=0]"
			[Register ("getSingleDetailTime", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetSingleDetailTimeHandler")]
			get {
				const string __id = "getSingleDetailTime.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Threed overrides.
		/// </summary>
		static global::System.Delegate? cb_getThreed;

		/// <summary>
		/// Creates the Threed delegate once, on the first request.
		/// </summary>
		static Delegate GetGetThreedHandler ()
		{
			if (cb_getThreed is null)
				cb_getThreed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThreed);
			return cb_getThreed;
		}

		/// <summary>
		/// Java-side entry for getThreed. It runs the managed Threed getter and returns a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetThreed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Threed);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps Java getThreed, the last of the getters that return a GDateFormat.
		/// </summary>
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat? Threed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='DateFormatManager']/method[@name='getThreed' and count(parameter)=0]"
			[Register ("getThreed", "()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;", "GetGetThreedHandler")]
			get {
				const string __id = "getThreed.()Lcom/dordario/obvalix2/ext/gravitymaster/util/GDateFormat;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
