/*
 * Exposes a Java class to managed code: each instance property calls one no-argument Java getter
 * through JNI and wraps the returned object as a GDateFormat, and the static Instance property
 * returns a DateFormatManager obtained from the Java side. Every call goes through the shared
 * static _members table, which is keyed to the Java class name and handed to the Java.Lang.Object
 * base by class_ref, JniPeerMembers and the two Threshold members. Each overridable getter comes
 * with a cached delegate field, a Get…Handler factory named in its Register attribute, and an n_
 * callback, so Java calls on a managed subclass reach the managed override. Instances keep no
 * state of their own, and every property read makes a fresh JNI call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Common.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/common/util/DateFormatManager", DoNotGenerateAcw=true)]
	public class DateFormatManager : global::Java.Lang.Object {

		/// <summary>
		/// Raw handle of the Java class reference held by _members; it stays valid for the life of
		/// the type because _members is static and readonly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Reads through _members rather than caching the handle, so it is always the same
				// reference the method calls below use.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The Java.Lang.Object base looks up method IDs through this table, so returning anything
		/// other than _members would send calls to a different Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell whether the current object is
		/// exactly this bound type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// When the runtime type is a managed subclass, virtual getter calls below are
			// dispatched non-virtually to this Java class, which stops a managed override that
			// calls base from looping back into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type compared against GetType(); it must stay the type passed to the
		/// XAPeerMembers constructor at the end of the class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// the wrapper takes over the given reference or only borrows it. No public constructor
		/// exists, so managed code obtains an instance through Instance.
		/// </summary>
		protected DateFormatManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the JNI-callable delegate once it is built, so every Java-side registration of
		/// getActivityDetailDate reuses one delegate instead of allocating a new one.
		/// </summary>
		static Delegate cb_getActivityDetailDate;
		/// <summary>
		/// Entry point Java uses when getActivityDetailDate is invoked on an object whose managed
		/// type overrides ActivityDetailDate; jnienv and native__this are borrowed from the JNI
		/// call.
		/// </summary>
		static IntPtr n_GetActivityDetailDate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; reading the virtual
			// property runs the managed override, and ToLocalJniHandle hands its result back as a
			// new local reference the Java caller receives.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ActivityDetailDate);
		}

		/// <summary>
		/// The Register attribute on ActivityDetailDate names this method as its connector, so
		/// renaming it without updating that string breaks registration of overrides.
		/// </summary>
		static Delegate GetGetActivityDetailDateHandler ()
		{
			// Builds the delegate lazily on first request; JNINativeWrapper.CreateDelegate wraps
			// the callback so a managed exception is not left to unwind through native frames.
			if (cb_getActivityDetailDate == null)
				cb_getActivityDetailDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActivityDetailDate);
			return cb_getActivityDetailDate;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getActivityDetailDate' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat ActivityDetailDate {
			// The first argument is the Java method name, the second its JNI signature (no
			// parameters, returns a GDateFormat reference), the third the connector above; all
			// three must match the Java class exactly.
			[Register ("getActivityDetailDate", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetActivityDetailDateHandler")]
			get {
				// The id string splits at its first dot into name and signature.
				// InvokeVirtualObjectMethod returns a local reference, and TransferLocalRef makes
				// the wrapper take ownership of it so the reference is released rather than left
				// in the local frame; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getActivityDetailDate.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same caching rule as cb_getActivityDetailDate, applied to getGpxTime.
		/// </summary>
		static Delegate cb_getGpxTime;
		/// <summary>
		/// Java-side entry for a managed override of GpxTime; the instance lookup uses the borrowed
		/// native__this and does not take ownership of it.
		/// </summary>
		static IntPtr n_GetGpxTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GpxTime);
		}

		/// <summary>
		/// Connector named in the Register attribute of GpxTime, so the two strings must stay in
		/// step.
		/// </summary>
		static Delegate GetGetGpxTimeHandler ()
		{
			if (cb_getGpxTime == null)
				cb_getGpxTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGpxTime);
			return cb_getGpxTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getGpxTime' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat GpxTime {
			// Example: "getGpxTime.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;" splits
			// into method name "getGpxTime" and signature "()L…GDateFormat;", which is the form
			// InvokeVirtualObjectMethod expects.
			[Register ("getGpxTime", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetGpxTimeHandler")]
			get {
				// Each read crosses into Java and builds or finds a wrapper for the returned
				// object; callers that read it in a loop pay that cost every time.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGpxTime.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager Instance {
			// An empty connector string means no Java-side override hook exists; a static Java
			// method cannot be overridden from a managed subclass, so there is no cb_ field or n_
			// callback for it.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/util/DateFormatManager;", "")]
			get {
				// Encoded as name, dot, signature: no parameters, and a DateFormatManager
				// reference as the result.
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/util/DateFormatManager;";
				// Static call on the class held by _members, passing no arguments, since the
				// signature declares none.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef frees the local reference after wrapping. Whether repeated
				// reads yield the same Java object depends only on the Java getInstance method.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getKftfDateFormat14, created once by GetGetKftfDateFormat14Handler
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getKftfDateFormat14;
		/// <summary>
		/// Called from Java only for managed subclasses that override KftfDateFormat14; the result
		/// goes back to Java as a fresh local handle.
		/// </summary>
		static IntPtr n_GetKftfDateFormat14 (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KftfDateFormat14);
		}

		/// <summary>
		/// Returns the same delegate object on every call after the first.
		/// </summary>
		static Delegate GetGetKftfDateFormat14Handler ()
		{
			if (cb_getKftfDateFormat14 == null)
				cb_getKftfDateFormat14 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKftfDateFormat14);
			return cb_getKftfDateFormat14;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getKftfDateFormat14' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat KftfDateFormat14 {
			// The name, signature and connector strings here are what tie KftfDateFormat14 to the
			// Java method of the same name.
			[Register ("getKftfDateFormat14", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetKftfDateFormat14Handler")]
			get {
				// Uses the virtual invoke path, so an override in a Java subclass of the wrapped
				// object is honoured unless the Threshold check selects a non-virtual call.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getKftfDateFormat14.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getList, filled on first use by GetGetListHandler.
		/// </summary>
		static Delegate cb_getList;
		/// <summary>
		/// Managed counterpart Java calls when a managed subclass overrides List; it reads the List
		/// property of the wrapper found for native__this.
		/// </summary>
		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).List);
		}

		/// <summary>
		/// The connector string "GetGetListHandler" in the Register attribute below refers to this
		/// method by name.
		/// </summary>
		static Delegate GetGetListHandler ()
		{
			if (cb_getList == null)
				cb_getList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetList);
			return cb_getList;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getList' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat List {
			// Returns a GDateFormat, not a collection, despite the property name; the signature
			// string fixes that return type.
			[Register ("getList", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetListHandler")]
			get {
				// Ownership of the returned local reference passes to the wrapper, as in the other
				// getters.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getList.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSearchDay; it stays null until Java first asks for the handler.
		/// </summary>
		static Delegate cb_getSearchDay;
		/// <summary>
		/// Java calls this when the managed type overrides SearchDay; DoNotTransfer keeps the
		/// caller's reference untouched.
		/// </summary>
		static IntPtr n_GetSearchDay (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchDay);
		}

		/// <summary>
		/// Lazy creation means the delegate is built only if a managed override is actually
		/// registered with Java.
		/// </summary>
		static Delegate GetGetSearchDayHandler ()
		{
			if (cb_getSearchDay == null)
				cb_getSearchDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchDay);
			return cb_getSearchDay;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSearchDay' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SearchDay {
			// getSearchDay and getSearchDayOutput are separate Java methods with separate ids;
			// each property maps to exactly one of them.
			[Register ("getSearchDay", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSearchDayHandler")]
			get {
				// The cast-free call returns a JniObjectReference whose Handle is wrapped and then
				// owned by the managed peer.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSearchDay.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSearchDayOutput.
		/// </summary>
		static Delegate cb_getSearchDayOutput;
		/// <summary>
		/// Entry used by Java for a managed override of SearchDayOutput; the value Java receives is
		/// whatever that override returns, turned into a local handle.
		/// </summary>
		static IntPtr n_GetSearchDayOutput (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchDayOutput);
		}

		/// <summary>
		/// Must keep its exact name, because the Register attribute on SearchDayOutput names it.
		/// </summary>
		static Delegate GetGetSearchDayOutputHandler ()
		{
			if (cb_getSearchDayOutput == null)
				cb_getSearchDayOutput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchDayOutput);
			return cb_getSearchDayOutput;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSearchDayOutput' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SearchDayOutput {
			// Signature fixes no parameters and a GDateFormat result; changing either requires the
			// same change in the id string of the getter.
			[Register ("getSearchDayOutput", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSearchDayOutputHandler")]
			get {
				// The id string here must equal the name and signature in the Register attribute
				// above it, or the method lookup fails when the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSearchDayOutput.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSearchMonth.
		/// </summary>
		static Delegate cb_getSearchMonth;
		/// <summary>
		/// Reached from Java only through the registration made by GetGetSearchMonthHandler.
		/// </summary>
		static IntPtr n_GetSearchMonth (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchMonth);
		}

		/// <summary>
		/// Creates the wrapped delegate on the first call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetSearchMonthHandler ()
		{
			if (cb_getSearchMonth == null)
				cb_getSearchMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchMonth);
			return cb_getSearchMonth;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSearchMonth' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SearchMonth {
			// Binds SearchMonth to the Java getSearchMonth method with no arguments.
			[Register ("getSearchMonth", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSearchMonthHandler")]
			get {
				// Each read makes a JNI call; a null Java result gives a null GDateFormat.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSearchMonth.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSearchMonthOutput.
		/// </summary>
		static Delegate cb_getSearchMonthOutput;
		/// <summary>
		/// Java-to-managed bridge for overrides of SearchMonthOutput, resolving the wrapper from
		/// the borrowed this handle.
		/// </summary>
		static IntPtr n_GetSearchMonthOutput (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchMonthOutput);
		}

		/// <summary>
		/// Named by the connector string on SearchMonthOutput; renaming needs a matching attribute
		/// change.
		/// </summary>
		static Delegate GetGetSearchMonthOutputHandler ()
		{
			if (cb_getSearchMonthOutput == null)
				cb_getSearchMonthOutput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchMonthOutput);
			return cb_getSearchMonthOutput;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSearchMonthOutput' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SearchMonthOutput {
			// Pairs SearchMonthOutput with getSearchMonthOutput and its connector.
			[Register ("getSearchMonthOutput", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSearchMonthOutputHandler")]
			get {
				// Same ownership rule as the other getters: the local reference becomes the
				// property of the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSearchMonthOutput.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSearchYear.
		/// </summary>
		static Delegate cb_getSearchYear;
		/// <summary>
		/// Java calls this for a managed override of SearchYear and gets the override's result as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetSearchYear (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchYear);
		}

		/// <summary>
		/// Lazily builds and caches the exception-wrapping delegate for SearchYear.
		/// </summary>
		static Delegate GetGetSearchYearHandler ()
		{
			if (cb_getSearchYear == null)
				cb_getSearchYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchYear);
			return cb_getSearchYear;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSearchYear' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SearchYear {
			// Binds SearchYear to the Java method getSearchYear.
			[Register ("getSearchYear", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSearchYearHandler")]
			get {
				// Virtual call through _members; on a managed subclass the Threshold members
				// switch it to a non-virtual call of this class's Java method.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSearchYear.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSingleDetailDate.
		/// </summary>
		static Delegate cb_getSingleDetailDate;
		/// <summary>
		/// Managed entry for Java calls to an overridden SingleDetailDate.
		/// </summary>
		static IntPtr n_GetSingleDetailDate (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SingleDetailDate);
		}

		/// <summary>
		/// Returns the cached delegate once it has been created.
		/// </summary>
		static Delegate GetGetSingleDetailDateHandler ()
		{
			if (cb_getSingleDetailDate == null)
				cb_getSingleDetailDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSingleDetailDate);
			return cb_getSingleDetailDate;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailDate' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SingleDetailDate {
			// getSingleDetailDate, getSingleDetailDateInput, getSingleDetailEdit and
			// getSingleDetailTime are four distinct Java methods; this attribute selects the
			// first.
			[Register ("getSingleDetailDate", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSingleDetailDateHandler")]
			get {
				// Wraps the returned reference and releases the local JNI reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSingleDetailDate.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSingleDetailDateInput.
		/// </summary>
		static Delegate cb_getSingleDetailDateInput;
		/// <summary>
		/// Bridge used by Java when SingleDetailDateInput is overridden in managed code.
		/// </summary>
		static IntPtr n_GetSingleDetailDateInput (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SingleDetailDateInput);
		}

		/// <summary>
		/// Connector named by the Register attribute on SingleDetailDateInput.
		/// </summary>
		static Delegate GetGetSingleDetailDateInputHandler ()
		{
			if (cb_getSingleDetailDateInput == null)
				cb_getSingleDetailDateInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSingleDetailDateInput);
			return cb_getSingleDetailDateInput;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailDateInput' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SingleDetailDateInput {
			// Binds SingleDetailDateInput to getSingleDetailDateInput with no parameters.
			[Register ("getSingleDetailDateInput", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSingleDetailDateInputHandler")]
			get {
				// Same invoke-and-wrap sequence as the other getters, keyed by this method's id
				// string.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSingleDetailDateInput.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSingleDetailEdit.
		/// </summary>
		static Delegate cb_getSingleDetailEdit;
		/// <summary>
		/// Managed entry point for Java calls to an overridden SingleDetailEdit.
		/// </summary>
		static IntPtr n_GetSingleDetailEdit (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SingleDetailEdit);
		}

		/// <summary>
		/// Builds the delegate on first use; later calls return the stored one.
		/// </summary>
		static Delegate GetGetSingleDetailEditHandler ()
		{
			if (cb_getSingleDetailEdit == null)
				cb_getSingleDetailEdit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSingleDetailEdit);
			return cb_getSingleDetailEdit;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailEdit' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SingleDetailEdit {
			// Binds SingleDetailEdit to getSingleDetailEdit.
			[Register ("getSingleDetailEdit", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSingleDetailEditHandler")]
			get {
				// The returned wrapper owns the local reference from the JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSingleDetailEdit.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSingleDetailTime.
		/// </summary>
		static Delegate cb_getSingleDetailTime;
		/// <summary>
		/// Java-side entry for overrides of SingleDetailTime.
		/// </summary>
		static IntPtr n_GetSingleDetailTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SingleDetailTime);
		}

		/// <summary>
		/// Connector named by the Register attribute on SingleDetailTime.
		/// </summary>
		static Delegate GetGetSingleDetailTimeHandler ()
		{
			if (cb_getSingleDetailTime == null)
				cb_getSingleDetailTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSingleDetailTime);
			return cb_getSingleDetailTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSingleDetailTime' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SingleDetailTime {
			// Binds SingleDetailTime to getSingleDetailTime.
			[Register ("getSingleDetailTime", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSingleDetailTimeHandler")]
			get {
				// Fresh JNI call on every read; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSingleDetailTime.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSpotDate.
		/// </summary>
		static Delegate cb_getSpotDate;
		/// <summary>
		/// Bridge Java uses to reach a managed override of SpotDate.
		/// </summary>
		static IntPtr n_GetSpotDate (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SpotDate);
		}

		/// <summary>
		/// Lazily creates and then reuses the SpotDate delegate.
		/// </summary>
		static Delegate GetGetSpotDateHandler ()
		{
			if (cb_getSpotDate == null)
				cb_getSpotDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpotDate);
			return cb_getSpotDate;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSpotDate' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SpotDate {
			// Binds SpotDate to getSpotDate; SpotTime below is a separate Java method.
			[Register ("getSpotDate", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSpotDateHandler")]
			get {
				// Invoke-and-wrap with TransferLocalRef, as in the other getters.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSpotDate.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSpotTime.
		/// </summary>
		static Delegate cb_getSpotTime;
		/// <summary>
		/// Managed entry for Java calls to an overridden SpotTime.
		/// </summary>
		static IntPtr n_GetSpotTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SpotTime);
		}

		/// <summary>
		/// Connector named by the Register attribute on SpotTime.
		/// </summary>
		static Delegate GetGetSpotTimeHandler ()
		{
			if (cb_getSpotTime == null)
				cb_getSpotTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpotTime);
			return cb_getSpotTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getSpotTime' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat SpotTime {
			// Binds SpotTime to getSpotTime with no parameters.
			[Register ("getSpotTime", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetSpotTimeHandler")]
			get {
				// Each read crosses into Java; the returned reference is owned by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSpotTime.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getThreed.
		/// </summary>
		static Delegate cb_getThreed;
		/// <summary>
		/// Bridge Java uses when Threed is overridden in a managed subclass.
		/// </summary>
		static IntPtr n_GetThreed (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.DateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Threed);
		}

		/// <summary>
		/// Builds and caches the delegate for Threed on first request.
		/// </summary>
		static Delegate GetGetThreedHandler ()
		{
			if (cb_getThreed == null)
				cb_getThreed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreed);
			return cb_getThreed;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='DateFormatManager']/method[@name='getThreed' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat Threed {
			// Binds Threed to getThreed; the name is used as it stands in the Java class.
			[Register ("getThreed", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetThreedHandler")]
			get {
				// Last getter, following the same invoke-and-wrap sequence keyed by its id string.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getThreed.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Created when the type is initialised, before any member above can run; every method
		/// lookup depends on the JNI class name matching the Java class, and the managed type
		/// passed here is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dordario/obvalix2/ext/common/util/DateFormatManager", typeof (DateFormatManager));
	}
}
