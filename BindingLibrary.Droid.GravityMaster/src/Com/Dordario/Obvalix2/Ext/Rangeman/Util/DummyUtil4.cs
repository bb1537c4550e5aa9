/*
 * Exposes an existing Java class to managed code: a static string-array field, a constructor
 * taking a Context and a string, and instance methods that return LogData, LogGroupHeader and
 * PointMemoryData peers (singly or as lists) or take one string. Each managed call converts its
 * arguments to JNI values, invokes the Java method through the shared _members table, then wraps
 * the returned local reference in a managed peer. Each virtual method is paired with a cached
 * delegate and an n_ callback, so that when Java calls the method on an instance of a managed
 * subclass, the managed override runs. Every temporary Java string is freed in a finally block,
 * whether or not the call throws.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; the registered
	/// name binds it to the existing Java class of that name.
	/// </summary>
	[Register ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil4", DoNotGenerateAcw=true)]
	public class DummyUtil4 : Java.Lang.Object {
		/// <summary>
		/// Reads the Java static field again on every get, looked up by the "name.signature" key
		/// for a String array. The array's local reference is handed to the returned wrapper with
		/// TransferLocalRef, so it is not deleted here.
		/// </summary>
		[RegisterAttribute ("csv")]
		public static global::System.Collections.Generic.IList<string> Csv {
			get {
				const string __id = "csv.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI handle of the bound Java class, resolved through _members; "new" hides the base
		/// class member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Returning this class's own member table makes the base-class helpers resolve fields and
		/// methods against this Java class rather than against Java.Lang.Object.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this binding's own Java
		/// class and managed type. The base compares against them when an instance's runtime type
		/// is a managed subclass.
		/// </summary>
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected DummyUtil4 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call starts with no handle. If Handle is already set by the time control
		/// reaches here, the constructor returns and no second Java object is made. Otherwise
		/// StartCreateInstance and FinishCreateInstance together create and construct a Java object
		/// for GetType(), and SetHandle takes over the returned local reference. Both creation
		/// calls must use the same signature string.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe DummyUtil4 (global::Android.Content.Context? p0, string? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The temporary string is released even if construction throws, and KeepAlive
				// holds p0 until here so its handle stays valid for the JNI call.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Lazily built delegate for the Java-to-managed callback; the handler name in the Register
		/// attribute on MakeLogData refers to the getter below.
		/// </summary>
		static Delegate cb_makeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ;
#pragma warning disable 0169
		/// <summary>
		/// Warning 0169 is silenced around these members because they are reached by name from the
		/// Register attribute, not from C# code. The delegate is created once and reused on later
		/// calls.
		/// </summary>
		static Delegate GetMakeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJHandler ()
		{
			if (cb_makeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ == null)
				cb_makeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLJJ_L) n_MakeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ);
			return cb_makeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ;
		}

		/// <summary>
		/// Runs when Java calls makeLogData on an instance whose managed type overrides it. The
		/// this reference and the strings are borrowed (DoNotTransfer), the virtual managed method
		/// runs, and its result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_MakeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, long p3, long p4)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MakeLogData (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		/// <summary>
		/// Creates a local Java string for each of the three text arguments and passes them, then
		/// the two longs, in signature order. The returned object is wrapped, and the wrapper takes
		/// over its local reference.
		/// </summary>
		[Register ("makeLogData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JJ)Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogData;", "GetMakeLogData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJHandler")]
		public virtual unsafe Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData MakeLogData (string? p0, string? p1, string? p2, long p3, long p4)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("makeLogData.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JJ)Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogData;", this, __args);
				return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three strings are released whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_makeLogDataAll;
#pragma warning disable 0169
		static Delegate GetMakeLogDataAllHandler ()
		{
			if (cb_makeLogDataAll == null)
				cb_makeLogDataAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MakeLogDataAll);
			return cb_makeLogDataAll;
		}

		/// <summary>
		/// Converts the managed override's list back into a Java List local reference for the
		/// caller.
		/// </summary>
		static IntPtr n_MakeLogDataAll (IntPtr jnienv, IntPtr native__this)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.ToLocalJniHandle (__this.MakeLogDataAll ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments, so null is passed for the argument block; the returned
		/// java.util.List is wrapped as an IList of LogData.
		/// </summary>
		[Register ("makeLogDataAll", "()Ljava/util/List;", "GetMakeLogDataAllHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData> MakeLogDataAll ()
		{
			const string __id = "makeLogDataAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_makeLogGroupHeader;
#pragma warning disable 0169
		static Delegate GetMakeLogGroupHeaderHandler ()
		{
			if (cb_makeLogGroupHeader == null)
				cb_makeLogGroupHeader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MakeLogGroupHeader);
			return cb_makeLogGroupHeader;
		}

		/// <summary>
		/// Same path as n_MakeLogDataAll, but the list holds LogGroupHeader peers.
		/// </summary>
		static IntPtr n_MakeLogGroupHeader (IntPtr jnienv, IntPtr native__this)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>.ToLocalJniHandle (__this.MakeLogGroupHeader ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments and wraps the returned java.util.List as an IList of LogGroupHeader.
		/// </summary>
		[Register ("makeLogGroupHeader", "()Ljava/util/List;", "GetMakeLogGroupHeaderHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader> MakeLogGroupHeader ()
		{
			const string __id = "makeLogGroupHeader.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_makePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ;
#pragma warning disable 0169
		static Delegate GetMakePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJHandler ()
		{
			if (cb_makePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ == null)
				cb_makePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLJJ_L) n_MakePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ);
			return cb_makePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ;
		}

		/// <summary>
		/// Borrows this and the three strings, runs the managed override and returns the
		/// PointMemoryData result as a local reference.
		/// </summary>
		static IntPtr n_MakePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, long p3, long p4)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MakePointMemoryData (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals its arguments like MakeLogData: three Java strings and two longs, in order. The
		/// Java method returns a PointMemoryData, which is wrapped and takes over the local
		/// reference.
		/// </summary>
		[Register ("makePointMemoryData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JJ)Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$PointMemoryData;", "GetMakePointMemoryData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JJHandler")]
		public virtual unsafe Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData MakePointMemoryData (string? p0, string? p1, string? p2, long p3, long p4)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("makePointMemoryData.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JJ)Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$PointMemoryData;", this, __args);
				return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_makePointMemoryDataAll;
#pragma warning disable 0169
		static Delegate GetMakePointMemoryDataAllHandler ()
		{
			if (cb_makePointMemoryDataAll == null)
				cb_makePointMemoryDataAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MakePointMemoryDataAll);
			return cb_makePointMemoryDataAll;
		}

		static IntPtr n_MakePointMemoryDataAll (IntPtr jnienv, IntPtr native__this)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list from the managed override is turned into a Java List local reference.
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.ToLocalJniHandle (__this.MakePointMemoryDataAll ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments and wraps the returned java.util.List as an IList of PointMemoryData.
		/// </summary>
		[Register ("makePointMemoryDataAll", "()Ljava/util/List;", "GetMakePointMemoryDataAllHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> MakePointMemoryDataAll ()
		{
			const string __id = "makePointMemoryDataAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_reader_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReader_Ljava_lang_String_Handler ()
		{
			if (cb_reader_Ljava_lang_String_ == null)
				cb_reader_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Reader_Ljava_lang_String_);
			return cb_reader_Ljava_lang_String_;
		}

		/// <summary>
		/// Void callback: it converts the borrowed string and forwards it to the managed Reader,
		/// returning nothing to Java.
		/// </summary>
		static void n_Reader_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DummyUtil4 __this = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Util.DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Reader (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One string in and nothing back; the Java string is released in finally even if the call
		/// throws.
		/// </summary>
		[Register ("reader", "(Ljava/lang/String;)V", "GetReader_Ljava_lang_String_Handler")]
		public virtual unsafe void Reader (string? p0)
		{
			const string __id = "reader.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Per-class table naming the Java class and its managed type. Every field, constructor and
		/// method call above resolves its JNI ID through this table by its "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil4", typeof (DummyUtil4));
	}
}
