/*
 * Connects a Java watch-interface class with managed code in both directions. Each public virtual
 * method turns its arguments into JNI values and calls the Java method of the same name through
 * _members. Strings and lists become new local references, objects pass their existing handle, and
 * null objects pass IntPtr.Zero. Each static n_ method is the entry point for a call from Java: it
 * wraps the raw handles as managed objects without taking ownership and calls the matching virtual
 * method, so a managed override runs. Each Get…Handler creates that callback's delegate once and
 * caches it in a static cb_ field, and the Register attribute names the Java method, its JNI
 * signature and that handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin {
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		/// <summary>
		/// Entry point from Java for sendActivityHomeMenuData. All handles are borrowed:
		/// DoNotTransfer leaves each reference owned by the JNI caller, so this method must not
		/// delete any of them.
		/// </summary>
		static void n_SendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Looks up the managed peer for the Java receiver, or creates a wrapper for it, so the
			// call below reaches the right managed instance.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string; the local reference behind native_p0
			// stays with the caller.
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the output handle as the IWatchIFReceptorOutput interface so managed code can
			// use it as that type.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed subclass that overrides SendActivityHomeMenuData gets
			// the call rather than the base binding.
			__this.SendActivityHomeMenuData (p0, p1);
		}
		
		/// <summary>
		/// Java name, JNI signature and handler name must match the Java class exactly. In the
		/// signature, $ marks WatchIFReceptorOutput as a class nested in WatchIFReceptor, and the
		/// final V means void. A mismatch makes the method lookup or callback registration fail.
		/// </summary>
		[Android.Runtime.Register ("sendActivityHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetSendActivityHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void SendActivityHomeMenuData (string? p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput? p1)
		{
			// Creates a new local Java string for the call; it is released in the finally block
			// below.
			IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One slot per Java parameter, in signature order. The buffer lives on the stack
				// and is gone when the method returns, so it needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null listener is passed as a Java null. Otherwise the cast to Java.Lang.Object
				// exposes the handle, so the object passed must derive from Java.Lang.Object or
				// the cast throws.
				__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The lookup key is the Java method name, a dot, then its JNI signature. It must
				// match the Register attribute above, or the method is not found at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendActivityHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", this, __args);
			} finally {
				// Deleting the local string reference in finally frees it even when the Java call
				// throws. Without this, repeated calls could fill the JNI local reference table.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed wrapper reachable until the Java call has returned, so it
				// cannot be collected while Java still uses the raw handle copied into __args.
				GC.KeepAlive (p1);
			}
		}
		/// <summary>
		/// Named in the Register attribute of SendAppDate. It creates the native-callable delegate
		/// once and caches it in a static field, so later registrations reuse the same delegate
		/// instead of allocating a new one.
		/// </summary>
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			if (cb_sendAppDate_Ljava_util_Date_D == null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// The Java double arrives as a plain C# double, so only the receiver and the Date handle
		/// need wrapping.
		/// </summary>
		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the java.util.Date handle as a Java.Util.Date without taking ownership of the
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SendAppDate (p0, p1);
		}
		
		/// <summary>
		/// Ljava/util/Date; is the date object and D is a Java double.
		/// </summary>
		[Android.Runtime.Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date? p0, double p1)
		{
			// No string or list is converted here, so no local reference is created and the
			// finally block only keeps p0 alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// For example, SendAppDate(date, 2.5) puts date's handle in slot 0; a null date
				// puts IntPtr.Zero there, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The double is passed by value, unchanged: 2.5 in the example reaches Java as
				// 2.5.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendAppDate.(Ljava/util/Date;D)V", this, __args);
			} finally {
				// Keeps the date wrapper alive until Java has returned, because only its raw
				// handle sits in __args.
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Builds and caches the callback delegate for sendIntervalTimerData, which takes the
		/// IntervalData object, a string and a Context.
		/// </summary>
		static Delegate GetSendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_);
			return cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point from Java for sendIntervalTimerData; the three argument handles are all
		/// borrowed from the caller.
		/// </summary>
		static void n_SendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the IntervalData handle as the nested managed IntervalData type.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Android Context so the managed method can use it as
			// Android.Content.Context.
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SendIntervalTimerData (p0, p1, p2);
		}
		
		/// <summary>
		/// The signature lists IntervalData, then String, then Context; __args in the method below
		/// follows the same order.
		/// </summary>
		[Android.Runtime.Register ("sendIntervalTimerData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;Ljava/lang/String;Landroid/content/Context;)V", "GetSendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void SendIntervalTimerData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p0, string? p1, global::Android.Content.Context? p2)
		{
			// Only the string needs a new local reference; the IntervalData and Context already
			// have handles of their own.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null IntervalData is passed to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// A null Context is likewise passed as null; a non-null one passes its existing
				// handle, which this method does not own and so never deletes.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendIntervalTimerData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Only the string reference made in this method is deleted. The object handles
				// belong to their managed wrappers.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// The two KeepAlive calls cover the arguments passed as raw handles, so neither
				// wrapper can be finalized during the Java call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// Caches the callback delegate for sendStepTrackerDataResults, the four-argument method
		/// that takes two lists.
		/// </summary>
		static Delegate GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			return cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point from Java for sendStepTrackerDataResults, with two list handles, a string
		/// and a Context.
		/// </summary>
		static void n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the first java.util.List as a managed IList of ExerciseHourLog. The element
			// type comes from this generic argument, not from the JNI signature.
			var p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The second list is wrapped the same way, with ExerciseDailyLog as its element type.
			var p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>.FromJniHandle (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SendStepTrackerDataResults (p0, p1, p2, p3);
		}
		
		/// <summary>
		/// Both lists appear only as Ljava/util/List; in the signature, so JNI cannot tell them
		/// apart. Their meaning depends on position: hourly logs first, daily logs second.
		/// </summary>
		[Android.Runtime.Register ("sendStepTrackerDataResults", "(Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void SendStepTrackerDataResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>? p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>? p1, string? p2, global::Android.Content.Context? p3)
		{
			// Turns each managed list into a local Java list reference, hourly logs first, then
			// daily logs. Both are deleted in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>.ToLocalJniHandle (p0);IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>.ToLocalJniHandle (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Four slots match the four parameters of the Java signature: the two lists, the
				// string and the Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The Context is the only argument passed by its existing handle rather than a new
				// local reference.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendStepTrackerDataResults.(Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Three local references were created in this method: the two lists and the
				// string. All three are freed here, whether or not the call succeeded.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the caller's list objects and the Context alive until the Java call
				// returns. The string needs no KeepAlive because its Java copy has its own
				// reference.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}
		/// <summary>
		/// Caches the callback delegate for sendStopWatchData, built from the StopWatchData handler
		/// below.
		/// </summary>
		static Delegate GetSendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_);
			return cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point from Java for sendStopWatchData, with the same argument shape as
		/// sendIntervalTimerData but taking StopWatchData.
		/// </summary>
		static void n_SendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the handle as the nested StopWatchData type without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SendStopWatchData (p0, p1, p2);
		}
		
		/// <summary>
		/// StopWatchData, then String, then Context, in that order, matching __args in the method
		/// below.
		/// </summary>
		[Android.Runtime.Register ("sendStopWatchData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;Ljava/lang/String;Landroid/content/Context;)V", "GetSendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void SendStopWatchData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p0, string? p1, global::Android.Content.Context? p2)
		{
			// New local string reference for p1, freed in the finally block.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendStopWatchData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Deletes only the string reference; p0 and p2 are kept alive below instead, since
				// their handles are borrowed from their wrappers.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// Caches the callback delegate for sendStopWatchLogData, which takes one list, a string
		/// and a Context.
		/// </summary>
		static Delegate GetSendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_sendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_sendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			return cb_sendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point from Java for sendStopWatchLogData.
		/// </summary>
		static void n_SendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as a managed IList of StopWatchLog; the element type is set
			// here, as the signature only says java.util.List.
			var p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SendStopWatchLogData (p0, p1, p2);
		}
		
		/// <summary>
		/// One java.util.List, then a String, then a Context.
		/// </summary>
		[Android.Runtime.Register ("sendStopWatchLogData", "(Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetSendStopWatchLogData_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void SendStopWatchLogData (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>? p0, string? p1, global::Android.Content.Context? p2)
		{
			// Converts the managed list into a local Java list reference before the string is
			// created; both are released in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>.ToLocalJniHandle (p0);
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendStopWatchLogData.(Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Frees the list and string local references created above, in the reverse order
				// of their creation.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// The original managed list and the Context stay reachable until Java has
				// returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// Caches the callback delegate for showActivityCalendarData, whose Java parameters are a
		/// Context followed by two strings.
		/// </summary>
		static Delegate GetShowActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_showActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_showActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShowActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_showActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for showActivityCalendarData. Here the Context comes first, unlike
		/// the send methods, where it comes last.
		/// </summary>
		static void n_ShowActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The two strings are read in signature order: native_p1 becomes p1 and native_p2
			// becomes p2.
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ShowActivityCalendarData (p0, p1, p2);
		}
		
		/// <summary>
		/// Context first, then two String parameters.
		/// </summary>
		[Android.Runtime.Register ("showActivityCalendarData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowActivityCalendarData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowActivityCalendarData (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			// Each string gets its own local reference, created before the try so the finally
			// block can release both.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The Context goes in slot 0 because it is the first parameter in this signature.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showActivityCalendarData.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both string references are freed here; the Context handle is not, because this
				// method did not create it.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Caches the callback delegate for showActivityCalendarDetailData, which has the same
		/// argument shape as showActivityCalendarData.
		/// </summary>
		static Delegate GetShowActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_showActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_showActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShowActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_showActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for showActivityCalendarDetailData; like the other callbacks, it
		/// only borrows the argument handles.
		/// </summary>
		static void n_ShowActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ShowActivityCalendarDetailData (p0, p1, p2);
		}
		
		/// <summary>
		/// Same signature as showActivityCalendarData but a different Java method name, so each has
		/// its own lookup key and handler.
		/// </summary>
		[Android.Runtime.Register ("showActivityCalendarDetailData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowActivityCalendarDetailData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowActivityCalendarDetailData (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			// Two new local string references for the two string parameters.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showActivityCalendarDetailData.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases both string references even if the Java call threw.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Caches the callback delegate for showDisplayMapSetting, which takes a Context and one
		/// string.
		/// </summary>
		static Delegate GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_);
			return cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for showDisplayMapSetting.
		/// </summary>
		static void n_ShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ShowDisplayMapSetting (p0, p1);
		}
		
		/// <summary>
		/// A Context and one String, so two argument slots are used below.
		/// </summary>
		[Android.Runtime.Register ("showDisplayMapSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowDisplayMapSetting (global::Android.Content.Context? p0, string? p1)
		{
			// The single string becomes a local reference that is freed in the finally block.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showDisplayMapSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the string reference and keeps the Context wrapper alive until the call
				// returns.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Caches the callback delegate for showFirstTimeDialog, which takes a Context and two
		/// strings.
		/// </summary>
		static Delegate GetShowFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_showFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_showFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShowFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_showFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for showFirstTimeDialog.
		/// </summary>
		static void n_ShowFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ShowFirstTimeDialog (p0, p1, p2);
		}
		
		/// <summary>
		/// Context, then two String parameters, in the same order as the calendar methods.
		/// </summary>
		[Android.Runtime.Register ("showFirstTimeDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowFirstTimeDialog_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowFirstTimeDialog (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			// One local reference per string; both are deleted in finally.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Context reaches Java as null, and a non-null one passes its existing
				// handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showFirstTimeDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the two string references made above; p0's handle belongs to its
				// wrapper and is only kept alive.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Caches the callback delegate for showIntervaDifferenceDialog; this name must match the
		/// spelling used in the callback and the Java method exactly.
		/// </summary>
		static Delegate GetShowIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_showIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_);
			return cb_showIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for showIntervaDifferenceDialog, which takes a Context and one
		/// string.
		/// </summary>
		static void n_ShowIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch, so a managed override of ShowIntervaDifferenceDialog receives the
			// wrapped Context and string.
			__this.ShowIntervaDifferenceDialog (p0, p1);
		}
		
	}
}
