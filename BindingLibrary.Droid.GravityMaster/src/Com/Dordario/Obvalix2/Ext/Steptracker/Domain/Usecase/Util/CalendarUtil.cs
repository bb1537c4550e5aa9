/*
 * Exposes the static helpers of a Java class to managed code through JNI. Each wrapper packs its
 * arguments into a stack-allocated JniArgumentValue array, looks up the Java method by the
 * name-and-signature key in its __id constant, and calls it through the shared _members table.
 * Methods that return CharSequence come in pairs: the Formatted variant returns the Java
 * ICharSequence, and the plain variant calls it and turns the result into a .NET string. Object
 * arguments travel as their JNI handles, with null sent as IntPtr.Zero, and are kept alive until
 * the call returns. Java results are wrapped with TransferLocalRef, so the wrapper takes over the
 * returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/CalendarUtil", DoNotGenerateAcw=true)]
	public class CalendarUtil : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class reference for the Java class, taken from the peer type that _members
		/// resolves from the registered class name.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists instead of creating
		/// one; transfer says whether this wrapper takes over the given reference or leaves it with
		/// the caller.
		/// </summary>
		protected CalendarUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/constructor[@name='CalendarUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CalendarUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java instance already exists, for example when the
			// runtime builds this peer for an object Java created, so a second Java object must
			// not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java constructor takes no arguments, so the create calls get a zero-length
				// argument array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];

				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass gets its own Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs, because finishing works
				// on this wrapper and needs it to refer to the new object already;
				// TransferLocalRef lets the wrapper take over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the "()V" Java constructor on the object attached above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getActivityCalendarTitleDisplayDate' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Date']]"
		[Register ("getActivityCalendarTitleDisplayDate", "(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetActivityCalendarTitleDisplayDateFormatted (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			// Method name plus JNI signature: _members finds and caches the Java method ID by this
			// key, so it must match the Java declaration exactly or the lookup fails at call time.
			const string __id = "getActivityCalendarTitleDisplayDate.(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context or Date is not rejected here; it reaches Java as a null
				// reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A static call, so no instance is needed; the JniObjectReference that comes back
				// is a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the local reference as an ICharSequence that owns it; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both managed wrappers reachable until the Java call has returned, so their
				// handles cannot be released by a finalizer while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// String form of GetActivityCalendarTitleDisplayDateFormatted, taking the same arguments.
		/// </summary>
		public static string GetActivityCalendarTitleDisplayDate (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			var __rsval = GetActivityCalendarTitleDisplayDateFormatted (p0, p1);
			// Converts the Java text to a .NET string; a null result from Java stays null instead
			// of throwing.
			return __rsval?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getActivityDetailStopwatchStartTime' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Date']]"
		[Register ("getActivityDetailStopwatchStartTime", "(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetActivityDetailStopwatchStartTimeFormatted (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			const string __id = "getActivityDetailStopwatchStartTime.(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The marshalling matches GetActivityCalendarTitleDisplayDateFormatted; only the
				// __id key selects a different Java method.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		public static string GetActivityDetailStopwatchStartTime (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			var __rsval = GetActivityDetailStopwatchStartTimeFormatted (p0, p1);
			// Null-propagating conversion, as in GetActivityCalendarTitleDisplayDate.
			return __rsval?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getActivityDetailTitleDisplayDate' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Date']]"
		[Register ("getActivityDetailTitleDisplayDate", "(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetActivityDetailTitleDisplayDateFormatted (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			const string __id = "getActivityDetailTitleDisplayDate.(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		public static string GetActivityDetailTitleDisplayDate (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			var __rsval = GetActivityDetailTitleDisplayDateFormatted (p0, p1);
			return __rsval?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getHourIndex' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("getHourIndex", "(Ljava/util/Calendar;)I", "")]
		public static unsafe int GetHourIndex (global::Java.Util.Calendar p0)
		{
			// Both overloads share the Java name getHourIndex; the signature part of the key
			// (Calendar here, Date in the next overload) decides which Java method is bound.
			const string __id = "getHourIndex.(Ljava/util/Calendar;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int comes back as a primitive, so there is no reference to wrap or release.
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getHourIndex' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("getHourIndex", "(Ljava/util/Date;)I", "")]
		public static unsafe int GetHourIndex (global::Java.Util.Date p0)
		{
			const string __id = "getHourIndex.(Ljava/util/Date;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same call shape as the Calendar overload, with the Date handle as the only
				// argument.
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getMonthFirstDayCalendar' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getMonthFirstDayCalendar", "(II)Ljava/util/Calendar;", "")]
		public static unsafe global::Java.Util.Calendar GetMonthFirstDayCalendar (int p0, int p1)
		{
			const string __id = "getMonthFirstDayCalendar.(II)Ljava/util/Calendar;";
			// Only int values are passed, so there is no try/finally: no managed object needs
			// keeping alive and no local reference is created for the arguments.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wrapped as a Calendar that owns the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getStopwatchDetailStartTime' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Date']]"
		[Register ("getStopwatchDetailStartTime", "(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetStopwatchDetailStartTimeFormatted (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			const string __id = "getStopwatchDetailStartTime.(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Same marshalling as the other Context-and-Date helpers; the result is wrapped as
				// ICharSequence.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		public static string GetStopwatchDetailStartTime (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			var __rsval = GetStopwatchDetailStartTimeFormatted (p0, p1);
			return __rsval?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getStopwatchStartTime' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Date']]"
		[Register ("getStopwatchStartTime", "(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetStopwatchStartTimeFormatted (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			const string __id = "getStopwatchStartTime.(Landroid/content/Context;Ljava/util/Date;)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		public static string GetStopwatchStartTime (global::Android.Content.Context p0, global::Java.Util.Date p1)
		{
			// Null-propagating conversion of the Formatted result.
			var __rsval = GetStopwatchStartTimeFormatted (p0, p1);
			return __rsval?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='getWeekFirstDayCalendar' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getWeekFirstDayCalendar", "(III)Ljava/util/Calendar;", "")]
		public static unsafe global::Java.Util.Calendar GetWeekFirstDayCalendar (int p0, int p1, int p2)
		{
			const string __id = "getWeekFirstDayCalendar.(III)Ljava/util/Calendar;";
			// The three ints are stored in declared order and the Java method reads them by
			// position, so swapping p0, p1 or p2 changes which value each Java parameter receives.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CalendarUtil']/method[@name='replaceWeekUpper' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("replaceWeekUpper", "(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence ReplaceWeekUpperFormatted (global::Java.Lang.ICharSequence p0)
		{
			const string __id = "replaceWeekUpper.(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;";
			// Converts the managed CharSequence into a new JNI local reference that this method
			// owns, unlike the Handle property used elsewhere, so it has to be deleted after the
			// call.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local reference from ToLocalJniHandle even when the call throws; JNI
				// local references are a limited per-thread resource.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Takes and returns .NET strings by wrapping the input in a temporary Java.Lang.String; a
		/// null input is passed on as null.
		/// </summary>
		public static string ReplaceWeekUpper (string p0)
		{
			var p0_js = p0 == null ? null : new Java.Lang.String (p0);
			var __rsval = ReplaceWeekUpperFormatted (p0_js);
			var __ret = __rsval?.ToString ();
			// Disposes the temporary Java string once its text has been read back; __ret is a
			// separate .NET string and stays valid.
			p0_js?.Dispose ();
			return __ret;
		}

		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name; every method and constructor
		/// above resolves its IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/CalendarUtil", typeof (CalendarUtil));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an instance of exactly this class
		/// from an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
