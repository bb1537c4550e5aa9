/*
 * Wraps a Java use-case class so managed code can call its methods and managed subclasses can
 * override three of them. The static members (the HomeWatch getters, GetHomeWatchStepTrackerData,
 * both IsEqualWatch overloads, and every Send method except SendAppDate) call Java directly by
 * their __id key through the shared _members table. InitializeDemoData, SendAppDate and
 * SetDemoMode are virtual. Managed calls to them go to Java through InvokeVirtualVoidMethod. When
 * Java calls them on an object backed by a managed subclass, the runtime uses the handler named in
 * each Register attribute to reach an n_ callback, which finds the managed peer and runs the C#
 * override. Each list argument becomes a Java list reference that is deleted after the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin {
	/// <summary>
	/// Ties this managed type to its Java class by name; the name must match _members below.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dordario/obvalix2/ext/steptracker/domain/usecase/xamarin/WatchIFReceptorUseCase", DoNotGenerateAcw=true)]
	public class WatchIFReceptorUseCase : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle resolved by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, for example the
		/// instance Java passes into the n_ callbacks.
		/// </summary>
		protected WatchIFReceptorUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the initializeDemoData callback from Java, built once and then
		/// reused.
		/// </summary>
		static Delegate cb_initializeDemoData;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of InitializeDemoData; the runtime asks it for the
		/// native entry point when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetInitializeDemoDataHandler ()
		{
			// Built on first request; CreateDelegate wraps n_InitializeDemoData so a managed
			// exception is handled before control returns to Java.
			if (cb_initializeDemoData == null)
				cb_initializeDemoData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitializeDemoData);
			return cb_initializeDemoData;
		}

		static void n_InitializeDemoData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the Java caller; the lookup
			// returns the managed peer for that object.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override runs rather than this class's Java-forwarding
			// body.
			__this.InitializeDemoData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendAppDate callback, filled in by the handler below.
		/// </summary>
		static Delegate cb_sendAppDate_Ljava_util_Date_D;
#pragma warning disable 0169
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			// The delegate type has to match the parameters of n_SendAppDate_Ljava_util_Date_D
			// exactly: JNI env, this, the Date reference and the double.
			if (cb_sendAppDate_Ljava_util_Date_D == null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Date arrives as a raw reference owned by Java and is wrapped without taking
			// ownership; a null reference gives a null Date.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual SendAppDate, so an override receives both arguments.
			__this.SendAppDate (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setDemoMode callback.
		/// </summary>
		static Delegate cb_setDemoMode_Z;
#pragma warning disable 0169
		static Delegate GetSetDemoMode_ZHandler ()
		{
			if (cb_setDemoMode_Z == null)
				cb_setDemoMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDemoMode_Z);
			return cb_setDemoMode_Z;
		}

		static void n_SetDemoMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Xamarin.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual SetDemoMode, so an override receives the flag.
			__this.SetDemoMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/constructor[@name='WatchIFReceptorUseCase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptorUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when this peer already has a Java object, as when Java created
			// it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// The handle is set before FinishCreateInstance, which needs this wrapper bound to
				// the new object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='getHomeWatchIntervalData' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData HomeWatchIntervalData {
			[Register ("getHomeWatchIntervalData", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;", "")]
			get {
				const string __id = "getHomeWatchIntervalData.()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;";
			try {
				// No parameters, so null is passed in place of an argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned IntervalData and takes over its reference; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='getHomeWatchStopWatchData' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData HomeWatchStopWatchData {
			[Register ("getHomeWatchStopWatchData", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;", "")]
			get {
				const string __id = "getHomeWatchStopWatchData.()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Same ownership rule as the IntervalData getter, for a StopWatchData result.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='getHomeWatchStepTrackerData' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("getHomeWatchStepTrackerData", "(Ljava/util/Date;)Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData GetHomeWatchStepTrackerData (global::Java.Util.Date p0)
		{
			const string __id = "getHomeWatchStepTrackerData.(Ljava/util/Date;)Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Date wrapper alive until the call returns, so its handle stays valid
				// during the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='initializeDemoData' and count(parameter)=0]"
		[Register ("initializeDemoData", "()V", "GetInitializeDemoDataHandler")]
		public virtual unsafe void InitializeDemoData ()
		{
			const string __id = "initializeDemoData.()V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// InvokeVirtualVoidMethod dispatches virtually for an instance of exactly this
				// class. For a managed subclass it calls the Java implementation non-virtually, so
				// an override that calls base does not loop back into itself through Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='isEqualWatch' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.IntervalData']]"
		[Register ("isEqualWatch", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)Z", "")]
		public static unsafe bool IsEqualWatch (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData p0)
		{
			const string __id = "isEqualWatch.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0.Handle is read directly, without the cast to Java.Lang.Object used for Date
				// arguments; null still becomes a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The Java boolean result comes back as a bool, with nothing to wrap.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='isEqualWatch' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.StopWatchData']]"
		[Register ("isEqualWatch", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)Z", "")]
		public static unsafe bool IsEqualWatch (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData p0)
		{
			// Same Java name as the IntervalData overload; the signature in __id selects the
			// StopWatchData version.
			const string __id = "isEqualWatch.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='sendAppDate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
		[Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date p0, double p1)
		{
			const string __id = "sendAppDate.(Ljava/util/Date;D)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The double is passed by value after the Date reference, in the order the
				// signature declares.
				__args [1] = new JniArgumentValue (p1);
				// Uses the same virtual or non-virtual dispatch as InitializeDemoData, so a base
				// call from an override reaches Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='sendIntervalTimerData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.IntervalData']]"
		[Register ("sendIntervalTimerData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)V", "")]
		public static unsafe void SendIntervalTimerData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData p0)
		{
			const string __id = "sendIntervalTimerData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A static void call, so there is no result to wrap.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='sendStepTrackerDataResults' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.util.List']]"
		[Register ("sendStepTrackerDataResults", "(Ljava/util/List;Ljava/util/List;)V", "")]
		public static unsafe void SendStepTrackerDataResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog> p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog> p1)
		{
			const string __id = "sendStepTrackerDataResults.(Ljava/util/List;Ljava/util/List;)V";
			// Each list gets its own local reference, owned here and deleted in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both local references are deleted whether or not Java threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed lists reachable until Java has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='sendStopWatchData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.StopWatchData']]"
		[Register ("sendStopWatchData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)V", "")]
		public static unsafe void SendStopWatchData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData p0)
		{
			const string __id = "sendStopWatchData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='sendStopWatchLogData' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("sendStopWatchLogData", "(Ljava/util/List;)V", "")]
		public static unsafe void SendStopWatchLogData (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog> p0)
		{
			const string __id = "sendStopWatchLogData.(Ljava/util/List;)V";
			// The StopWatchLog list becomes one local reference, deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deleted even on failure, so repeated sends do not fill the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.xamarin']/class[@name='WatchIFReceptorUseCase']/method[@name='setDemoMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDemoMode", "(Z)V", "GetSetDemoMode_ZHandler")]
		public virtual unsafe void SetDemoMode (bool p0)
		{
			const string __id = "setDemoMode.(Z)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored as a JNI boolean argument.
				__args [0] = new JniArgumentValue (p0);
				// Uses the same dispatch rule as the other virtual methods, so an override calling
				// base reaches the Java setDemoMode.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name; every __id key in this class
		/// resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/xamarin/WatchIFReceptorUseCase", typeof (WatchIFReceptorUseCase));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's type with these values to choose between virtual and
		/// non-virtual Java calls in the three virtual methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
