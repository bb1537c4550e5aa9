/*
 * Binds the Java interface RMWTideGraphSourceOutput and the Java class RMWTideGraphStoreSource.
 * The invoker lets C# call setRMWPortEntityList on a Java object that implements the interface.
 * Its n_ callback routes the same call from Java into a C# implementation, wrapping the Java list
 * as an IList. RMWTideGraphStoreSource exposes a nullable string property, PortJson, backed by
 * Java's getPortJson and setPortJson, and a static Instance getter. A C# subclass can override
 * PortJson, and Java calls to either accessor come back through the two handler getters.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide {
	/// <summary>
	/// Presents a Java object that implements RMWTideGraphSourceOutput as
	/// IRMWTideGraphSourceOutput, so C# code can call setRMWPortEntityList on it.
	/// </summary>
	[Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphSourceOutput", DoNotGenerateAcw=true)]
	internal class IRMWTideGraphSourceOutputInvoker : Java.Lang.Object, IRMWTideGraphSourceOutput {

		/// <summary>
		/// Names the interface, so the class handle it resolves is the one Validate uses for its
		/// instance check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphSourceOutput", typeof (IRMWTideGraphSourceOutputInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object. It is set in the
		/// constructor, used for GetMethodID and as ThresholdClass, and deleted in Dispose.
		/// </summary>
		nint class_ref;


		static nint java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the registered C# peer for the handle, or a new wrapper. The caller's transfer
		/// value decides whether the reference is taken over.
		/// </summary>
		public static IRMWTideGraphSourceOutput GetObject (nint handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRMWTideGraphSourceOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor gets the handle. Anything that is not an instance of
		/// the interface throws InvalidCastException, and the message includes the object's real
		/// Java class name.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.data.datasource.tide.RMWTideGraphSourceOutput"));
			}
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class disposes the instance handle.
		/// Resetting it to zero makes repeated Dispose calls harmless for this field.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference from GetObjectClass is local to the current JNI frame. It is turned
		/// into a global reference so the cached method lookup stays valid for the whole life of
		/// the invoker.
		/// </summary>
		public IRMWTideGraphSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setRMWPortEntityList_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and returns the cached delegate
		/// afterwards.
		/// </summary>
		static Delegate GetSetRMWPortEntityList_Ljava_util_List_Handler ()
		{
			if (cb_setRMWPortEntityList_Ljava_util_List_ == null)
				cb_setRMWPortEntityList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRMWPortEntityList_Ljava_util_List_);
			return cb_setRMWPortEntityList_Ljava_util_List_;
		}

		static void n_SetRMWPortEntityList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRMWTideGraphSourceOutput __this = global::Java.Lang.Object.GetObject<IRMWTideGraphSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped as a non-generic IList without taking over the reference,
			// because that reference belongs to the Java caller's frame.
			global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWPortEntityList (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Starts at zero and is filled on the first call, so later calls skip the method lookup on
		/// class_ref.
		/// </summary>
		IntPtr id_setRMWPortEntityList_Ljava_util_List_;
		public unsafe void SetRMWPortEntityList (global::System.Collections.IList p0)
		{
			if (id_setRMWPortEntityList_Ljava_util_List_ == IntPtr.Zero)
				id_setRMWPortEntityList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setRMWPortEntityList", "(Ljava/util/List;)V");
			// Creates a local JNI reference to a java.util.List made from p0. It is passed as the
			// only argument and deleted after CallVoidMethod returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setRMWPortEntityList_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// Peer for the Java RMWTideGraphStoreSource class. It has no public constructor and is reached
	/// through Instance or through wrapping.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphStoreSource", DoNotGenerateAcw=true)]
	public class RMWTideGraphStoreSource : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.tide']/class[@name='RMWTideGraphStoreSource']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphStoreSource", typeof (RMWTideGraphStoreSource));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the base class whether to take it over.
		/// </summary>
		protected RMWTideGraphStoreSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getPortJson;
		static Delegate GetGetPortJsonHandler ()
		{
			// Lazily creates and caches the delegate that lets Java's getPortJson reach a C#
			// override.
			if (cb_getPortJson == null)
				cb_getPortJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPortJson);
			return cb_getPortJson;
		}

		static IntPtr n_GetPortJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads PortJson from the C# peer and returns it to Java as a new Java string. A null
			// value becomes a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.PortJson);
		}

		static Delegate? cb_setPortJson_Ljava_lang_String_;
		static Delegate GetSetPortJson_Ljava_lang_String_Handler ()
		{
			if (cb_setPortJson_Ljava_lang_String_ == null)
				cb_setPortJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPortJson_Ljava_lang_String_);
			return cb_setPortJson_Ljava_lang_String_;
		}

		static void n_SetPortJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a C# string without taking over the reference. A null
			// Java string gives null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PortJson = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.tide']/class[@name='RMWTideGraphStoreSource']/method[@name='getPortJson' and count(parameter)=0]"
		public virtual unsafe string? PortJson {
			[Register ("getPortJson", "()Ljava/lang/String;", "GetGetPortJsonHandler")]
			get {
				const string __id = "getPortJson.()Ljava/lang/String;";

				// Calls getPortJson virtually. The returned local reference is converted to a C#
				// string and released by GetString, because of TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPortJson", "(Ljava/lang/String;)V", "GetSetPortJson_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPortJson.(Ljava/lang/String;)V";
				// Creates a Java string for the value, or a zero handle for null. The finally
				// block frees it even if setPortJson throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.tide']/class[@name='RMWTideGraphStoreSource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphStoreSource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphStoreSource;";

				// Static call with no arguments. GetObject takes over the returned local reference
				// and gives the C# peer, or null when Java returns null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.RMWTideGraphStoreSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
