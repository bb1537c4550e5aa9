/*
 * Binds a Java data-source class for lists of stamps. An instance is built around an
 * IStampListSourceOutput peer, which is passed to the Java constructor. Static members count,
 * query, delete and save records through Java static methods. The instance methods LoadData and
 * SetMissionStampList can be overridden in C# and reached from Java through cached connector
 * delegates. Lists cross the boundary as java.util.List: managed lists passed in are converted to
 * a Java list whose local reference is deleted after the call, and lists returned from Java are
 * wrapped with JavaList rather than copied.
 */
using System;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin;
using Java.Interop;
using Java.Util;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource {
	[Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampListSource", DoNotGenerateAcw=true)]
	public class StampListSource : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampListSource", typeof (StampListSource));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected StampListSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The single argument is the output peer, sent as its Java handle, or as zero when null.
		/// </summary>
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/StampListSourceOutput;)V", "")]
		public unsafe StampListSource (IStampListSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle was already set by activation from the Java side, the constructor
			// returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/StampListSourceOutput;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Allocation, taking ownership of the local reference, and the Java constructor
				// call must happen in this order. KeepAlive holds p0 until the Java constructor
				// has used it.
				var __ptr = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Returns a boxed java.lang.Integer rather than an int, so the result can be null when
		/// Java returns null. The wrapper takes ownership of the local reference Java hands back.
		/// </summary>
		public static unsafe global::Java.Lang.Integer NextId {
			[Register ("getNextId", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getNextId.()Ljava/lang/Integer;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read through a Java static getter on each access; the value is not cached on the managed
		/// side.
		/// </summary>
		public static unsafe int UnknownCount {
			[Register ("getUnknownCount", "()I", "")]
			get {
				const string __id = "getUnknownCount.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		[Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			const string __id = "count.()I";
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
			return __rm;
		}

		/// <summary>
		/// IDs travel as a java.util.List of Integer. ToLocalJniHandle builds that Java list, and
		/// its local reference is released in finally whether the Java call succeeds or throws.
		/// </summary>
		[Register ("delete", "(Ljava/util/List;)Z", "")]
		public static unsafe bool Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("delete.(Ljava/util/List;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// A null date is sent as a zero handle. Java decides what that means.
		/// </summary>
		[Register ("existsTimeStamp", "(Ljava/util/Date;)Z", "")]
		public static unsafe bool ExistsTimeStamp (global::Java.Util.Date p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("existsTimeStamp.(Ljava/util/Date;)Z", __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The result is an untyped IList. Element types are whatever the Java method puts in the
		/// list.
		/// </summary>
		[Register ("findList", "()Ljava/util/List;", "")]
		public static unsafe global::System.Collections.IList FindList ()
		{
			const string __id = "findList.()Ljava/util/List;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Arguments are packed in signature order: String, Date, Date, int. Null dates go as zero
		/// handles, and only the string's local reference needs deleting afterwards.
		/// </summary>
		[Register ("findList", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;I)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.IList FindList (string p0, global::Java.Util.Date p1, global::Java.Util.Date p2, int p3)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findList.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;I)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// This static is separate from StampDetailSource's field of the same name. Here the Java
		/// method returns void, so the delegate type is _JniMarshal_PPI_V rather than the boolean
		/// variant.
		/// </summary>
		static Delegate cb_loadData_I;

		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_LoadData_I));
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<StampListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}

		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;

		static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II == null)
				cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLII_V (n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II));
			return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II;
		}

		/// <summary>
		/// Unwraps the string and both dates without taking ownership, then passes them, together
		/// with the two ints, to the virtual overload so a managed override runs.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<StampListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0, p1, p2, p3, p4);
		}

		[Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_IIHandler")]
		public virtual unsafe void LoadData (string p0, global::Java.Util.Date p1, global::Java.Util.Date p2, int p3, int p4)
		{
			// Releases the string's local reference in finally, and keeps both dates alive until
			// Java returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// A static call taking a MissionStampDataList, a Location and two strings. The two object
		/// handles are sent as zero when null, and the two string references are deleted
		/// afterwards.
		/// </summary>
		[Register ("save", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;Landroid/location/Location;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Save (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0, global::Android.Locations.Location p1, string p2, string p3)
		{
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("save.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;Landroid/location/Location;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_setMissionStampList_Ljava_util_List_I;

		static Delegate GetSetMissionStampList_Ljava_util_List_IHandler ()
		{
			if (cb_setMissionStampList_Ljava_util_List_I == null)
				cb_setMissionStampList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_SetMissionStampList_Ljava_util_List_I));
			return cb_setMissionStampList_Ljava_util_List_I;
		}

		/// <summary>
		/// The incoming list is wrapped rather than copied, with ownership left to Java, so reads
		/// in the override go through to the Java list.
		/// </summary>
		static void n_SetMissionStampList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<StampListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMissionStampList (p0, p1);
		}

		[Register ("setMissionStampList", "(Ljava/util/List;I)V", "GetSetMissionStampList_Ljava_util_List_IHandler")]
		public unsafe virtual void SetMissionStampList (global::System.Collections.IList p0, int p1)
		{
			// The managed list is converted to a Java list only for this call. Its local reference
			// is deleted in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMissionStampList.(Ljava/util/List;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Takes no arguments and returns no result. Whatever it changes happens entirely inside
		/// the Java static method.
		/// </summary>
		[Register ("updatePrcCountryData", "()V", "")]
		public static unsafe void UpdatePrcCountryData ()
		{
			const string __id = "updatePrcCountryData.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}
	}
}
