/*
 * Binds a Java class, RMWRouteListSource, and the RMWRouteListSourceOutput interface that its
 * constructor takes. The RMWRouteListSource constructor hands the output object's handle to the
 * Java constructor. After that, LoadData, Count and DeleteData call into Java the same way the
 * other source classes do. A Java call to setRMWCustomRouteEntityList on a C# implementation of
 * the interface arrives through n_SetRMWCustomRouteEntityList_Ljava_util_List_I, which wraps the
 * Java list and passes it, with the int, to the C# method. IRMWRouteListSourceOutputInvoker covers
 * the opposite direction: it lets C# call a Java object that implements the interface. It resolves
 * the method ID from that object's own class and caches it.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List {
	/// <summary>
	/// Presents a Java object that implements RMWRouteListSourceOutput as
	/// IRMWRouteListSourceOutput, so C# code can call its method through JNI.
	/// </summary>
	[Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput", DoNotGenerateAcw=true)]
	internal class IRMWRouteListSourceOutputInvoker : Java.Lang.Object, IRMWRouteListSourceOutput {

		/// <summary>
		/// Here _members names the interface, not a class. It is used for the instance check in
		/// Validate and for JniPeerMembers.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput", typeof (IRMWRouteListSourceOutputInvoker));

		/// <summary>
		/// Holds a global reference to the concrete Java class of the wrapped object. It serves as
		/// ThresholdClass and as the class for the method ID lookup, and Dispose releases it.
		/// </summary>
		nint class_ref;


		/// <summary>
		/// The interface class handle that Validate checks the incoming handle against.
		/// </summary>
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

		public static IRMWRouteListSourceOutput GetObject (nint handle, JniHandleOwnership transfer)
		{
			// Returns the C# peer registered for the handle, or builds a wrapper for it. transfer
			// says whether the handle is taken over.
			return Java.Lang.Object.GetObject<IRMWRouteListSourceOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the base class receives the handle. A
		/// handle whose object does not implement the interface throws InvalidCastException, with
		/// the message naming the object's actual Java class.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.data.datasource.route.list.RMWRouteListSourceOutput"));
			}
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: zeroing it afterwards means a second
		/// Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which becomes invalid when the current JNI
		/// frame ends. It is promoted to a global reference that lives as long as the invoker, and
		/// the local reference is then freed.
		/// </summary>
		public IRMWRouteListSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setRMWCustomRouteEntityList_Ljava_util_List_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate that Java uses to reach a C# implementation of
		/// setRMWCustomRouteEntityList, and caches it for later requests.
		/// </summary>
		static Delegate GetSetRMWCustomRouteEntityList_Ljava_util_List_IHandler ()
		{
			if (cb_setRMWCustomRouteEntityList_Ljava_util_List_I == null)
				cb_setRMWCustomRouteEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWCustomRouteEntityList_Ljava_util_List_I);
			return cb_setRMWCustomRouteEntityList_Ljava_util_List_I;
		}

		static void n_SetRMWCustomRouteEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IRMWRouteListSourceOutput __this = global::Java.Lang.Object.GetObject<IRMWRouteListSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list without taking over the reference and casts it to the
			// non-generic IList that the interface method expects. p1 is passed through unchanged.
			global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWCustomRouteEntityList (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker. Zero means it has not been looked up yet. It is resolved
		/// on class_ref, the object's concrete class, using the signature (Ljava/util/List;I)V.
		/// </summary>
		IntPtr id_setRMWCustomRouteEntityList_Ljava_util_List_I;
		public unsafe void SetRMWCustomRouteEntityList (global::System.Collections.IList p0, int p1)
		{
			if (id_setRMWCustomRouteEntityList_Ljava_util_List_I == IntPtr.Zero)
				id_setRMWCustomRouteEntityList_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "setRMWCustomRouteEntityList", "(Ljava/util/List;I)V");
			// Converts the list to a local JNI reference, which is freed right after the call. The
			// argument slots follow the signature order: list, then int.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setRMWCustomRouteEntityList_Ljava_util_List_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// Peer for the Java RMWRouteListSource class. Unlike the other sources in this set, it has a
	/// public constructor, which takes an output object.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSource", DoNotGenerateAcw=true)]
	public class RMWRouteListSource : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list']/class[@name='RMWRouteListSource']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSource", typeof (RMWRouteListSource));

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
		/// Used when the runtime wraps an existing Java object instead of creating a new one.
		/// </summary>
		protected RMWRouteListSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_loadData_I;
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Runs the LoadData of the C# peer, so a C# override receives the call that Java makes.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List.RMWRouteListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LoadData (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list']/class[@name='RMWRouteListSource']/constructor[@name='RMWRouteListSource' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list.RMWRouteListSourceOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput;)V", "")]
		public unsafe RMWRouteListSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List.IRMWRouteListSourceOutput? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and the runtime is only
			// building its C# peer. Creating a second Java object would be wrong, so the
			// constructor returns.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output becomes a zero handle, so the Java constructor receives null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates the Java object, choosing its class from GetType()
				// so that C# subclasses are supported. SetHandle takes over the returned local
				// reference before FinishCreateInstance runs the Java constructor, so any callback
				// made during construction finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has run, so its Java object is not
				// collected while the handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list']/class[@name='RMWRouteListSource']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			const string __id = "count.()I";

			// Static call with no arguments that passes the Java int back unchanged.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list']/class[@name='RMWRouteListSource']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			const string __id = "deleteData.(Ljava/util/List;)Z";
			// A null list gives a zero handle. The local reference is freed and p0 is kept alive
			// in the finally block after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.list']/class[@name='RMWRouteListSource']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			// One slot for the int in "(I)V". The call is virtual, so a C# override calling base
			// reaches the Java method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
