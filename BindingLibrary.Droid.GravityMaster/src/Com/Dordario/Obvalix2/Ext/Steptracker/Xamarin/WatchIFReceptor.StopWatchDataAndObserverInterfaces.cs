/*
 * Exposes nested Java types of WatchIFReceptor to C# as JNI peers. The data classes map Java
 * fields to properties. An invoker forwards calls into a Java WatchIFReceptorOutput object, and
 * interfaces describe observers that can be implemented on either side. Each class keeps a static
 * JniPeerMembers built from its Java class path and uses it to construct objects, reach fields and
 * find its class. A managed instance either creates a new Java object through the no-argument
 * constructor or wraps an existing Java reference passed to its protected constructor. Property
 * reads and writes go through JNI on every access, and no value is held on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin
{
	/// <java-name>
	/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor
	/// </java-name>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData", DoNotGenerateAcw=true)]
		public partial class StopWatchData : global::Java.Lang.Object {
			/// <summary>
			/// Static description of the Java class StopWatchData, shared by all instances; the
			/// constructor below uses it to allocate and initialise the Java object.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData", typeof (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData));
			/// <summary>
			/// Reports to the Java.Lang.Object base which managed type stands for this Java class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Wraps an existing Java object. The transfer value says whether this peer takes over
			/// the given reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
			/// </summary>
			protected StopWatchData (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Creates a new Java StopWatchData through its no-argument constructor "()V" and binds
			/// it to this peer. The base call starts with no handle so the steps below can attach
			/// one.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe StopWatchData ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle is already set when the runtime builds this peer for a Java object that
				// exists already; creation is skipped so that object is kept instead of being
				// replaced.
				if (Handle != IntPtr.Zero)
					return;
				// The type passed in decides which Java class is allocated, so a managed subclass
				// gets its own Java class rather than StopWatchData; the result holds a local
				// reference to the new object.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to the peer to own. This must come
				// before FinishCreateInstance, which runs the Java constructor on this peer's
				// handle and would otherwise have none.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLog
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLog", DoNotGenerateAcw=true)]
		public class StopWatchLog : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java class StopWatchLog taken from the static peer members; it is the
			/// same value ThresholdClass returns.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Static peer description of the Java class StopWatchLog, used for construction and
			/// for locating its fields by name and type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLog", typeof (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog));
			/// <summary>
			/// Hands the base class this type's peer members, so inherited JNI helpers resolve
			/// members on StopWatchLog and not on java.lang.Object.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// The Java class handle reported to the Java.Lang.Object base for this peer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java StopWatchLog; ownership of the reference follows the transfer
			/// value.
			/// </summary>
			protected StopWatchLog (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Same creation sequence as StopWatchData: return early if a handle already exists,
			/// otherwise allocate, take the local reference, then run "()V".
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe StopWatchLog ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Reads and writes the Java field splitDetail, declared as java.util.ArrayList. The id
			/// joins the field name and its JNI type descriptor, and both must match the Java
			/// declaration or the field lookup fails.
			/// </summary>
			[global::Android.Runtime.Register ("splitDetail")]
			public global::System.Collections.IList SplitDetail {
				get {
					var id = "splitDetail.Ljava/util/ArrayList;";
					// GetObjectValue returns a new local reference, and TransferLocalRef lets the
					// JavaList wrapper own it. The IList returned is a JavaList over the Java
					// object, so changing its elements changes that ArrayList.
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue (id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					var id = "splitDetail.Ljava/util/ArrayList;";
					// Turns the managed list into a local JNI reference that can be stored in the
					// Java field.
					IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (id, this, new JniObjectReference (local_value));
					} finally {
						// After SetValue the Java field holds its own reference. The local one is
						// deleted here even if SetValue throws, so repeated assignments do not
						// fill the JNI local reference table.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}


			/// <summary>
			/// Reads and writes the Java field startDate of type java.util.Date through a
			/// Java.Util.Date peer.
			/// </summary>
			[global::Android.Runtime.Register ("startDate")]
			public global::Java.Util.Date StartDate {
				get {
					var id = "startDate.Ljava/util/Date;";
					// GetObject returns the registered peer for this Date or builds a new wrapper.
					// TransferLocalRef passes it the local reference, so the reference is not left
					// open either way.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue (id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					var id = "startDate.Ljava/util/Date;";
					// Local reference to the Java object behind the Date peer; it is released in
					// the finally block once the field has been set.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (id, this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

		}
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLogDetail
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLogDetail", DoNotGenerateAcw=true)]
		public class StopWatchLogDetail : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java class StopWatchLogDetail, the same value ThresholdClass returns.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Static peer description of StopWatchLogDetail, used to construct instances and to
			/// find the splitDate and splitNo fields.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchLogDetail", typeof (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLogDetail));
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
			/// Wraps an existing Java StopWatchLogDetail; ownership of the reference follows the
			/// transfer value.
			/// </summary>
			protected StopWatchLogDetail (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Same creation sequence as StopWatchData: allocate through "()V" unless a handle is
			/// already attached.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe StopWatchLogDetail ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Java String field splitDate, converted to and from a managed string on every access.
			/// </summary>
			[global::Android.Runtime.Register ("splitDate")]
			public string SplitDate {
				get {
					var id = "splitDate.Ljava/lang/String;";
					// GetString copies the Java characters into a new managed string and, with
					// TransferLocalRef, releases the local reference it was given.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					var id = "splitDate.Ljava/lang/String;";
					// NewString creates a new java.lang.String for each assignment; its local
					// reference is deleted once the field holds the value.
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (id, this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}


			/// <summary>
			/// Java int field splitNo. Primitives pass by value, so no JNI reference is created or
			/// released. For example, writing 3 stores 3 directly in the field.
			/// </summary>
			[global::Android.Runtime.Register ("splitNo")]
			public int SplitNo {
				get {
					var id = "splitNo.I";
					return _members.InstanceFields.GetInt32Value (id, this);
				}
				set {
					var id = "splitNo.I";
					_members.InstanceFields.SetValue (id, this, value);
				}
			}

		}
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput", DoNotGenerateAcw=true)]
		internal class IWatchIFReceptorOutputInvoker : global::Java.Lang.Object, IWatchIFReceptorOutput {
			/// <summary>
			/// Global reference to the runtime Java class of the wrapped object, made in the
			/// constructor. This instance owns it, resolves method ids against it, and frees it in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the WatchIFReceptorOutput type itself; Validate checks incoming handles
			/// against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Peer members for the Java interface, shared by all invoker instances.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference instead of the interface's class, so the
			/// base sees the object's actual Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for a handle typed as IWatchIFReceptorOutput, and null when
			/// the handle is zero.
			/// </summary>
			public static WatchIFReceptor.IWatchIFReceptorOutput? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<WatchIFReceptor.IWatchIFReceptorOutput> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of any other Java type is rejected
			/// with an InvalidCastException naming its real class before this peer is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.steptracker.xamarin.WatchIFReceptor.WatchIFReceptorOutput"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before the base releases the object handle.
			/// Resetting it to zero makes a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Wraps a Java object that must implement WatchIFReceptorOutput; Validate enforces
			/// this before the base constructor runs.
			/// </summary>
			public IWatchIFReceptorOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference, which is valid only within the current
				// JNI frame. It is promoted to a global reference that lives as long as the peer,
				// and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate through which Java calls reach the managed setDisplayed. It is created once
			/// and kept in a static field so the garbage collector does not reclaim it while Java
			/// may still call it.
			/// </summary>
			static Delegate? cb_setDisplayed_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on first request; JNINativeWrapper.CreateDelegate wraps
			/// n_SetDisplayed_Z in the runtime's exception handling for calls arriving from Java.
			/// </summary>
			static Delegate GetSetDisplayed_ZHandler ()
			{
				if (cb_setDisplayed_Z == null)
					cb_setDisplayed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDisplayed_Z);
				return cb_setDisplayed_Z;
			}

			/// <summary>
			/// Entry point for Java. It finds the managed object behind native__this without taking
			/// the caller's reference (DoNotTransfer) and forwards the boolean.
			/// </summary>
			static void n_SetDisplayed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<WatchIFReceptor.IWatchIFReceptorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetDisplayed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// JNI method id for setDisplayed(boolean). It is looked up against class_ref on the
			/// first call and reused afterwards.
			/// </summary>
			IntPtr id_setDisplayed_Z;
			/// <summary>
			/// Calls setDisplayed on the Java object with one boolean placed in a one-slot JValue
			/// array.
			/// </summary>
			public unsafe void SetDisplayed (bool p0)
			{
				if (id_setDisplayed_Z == IntPtr.Zero)
					id_setDisplayed_Z = JNIEnv.GetMethodID (class_ref, "setDisplayed", "(Z)V");
				// stackalloc keeps the argument array on the stack for the call, with no heap
				// allocation.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setDisplayed_Z, __args);
			}

			/// <summary>
			/// Cached callback delegate for the five-argument setStepTrackerAllData, following the
			/// same scheme as cb_setDisplayed_Z.
			/// </summary>
			static Delegate? cb_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate around n_SetStepTrackerAllData once and returns the cached one
			/// on later requests.
			/// </summary>
			static Delegate GetSetStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_ == null)
					cb_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_SetStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_);
				return cb_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Entry point for Java. Each of the five native references belongs to the JNI caller,
			/// so each is wrapped with DoNotTransfer before the call is forwarded. A zero handle
			/// for one of the two Boolean arguments yields null, not false.
			/// </summary>
			static void n_SetStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p2 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData> (native_p2, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Boolean? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p3, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Boolean? p4 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p4, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStepTrackerAllData (p0, p1, p2, p3, p4);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id for setStepTrackerAllData, resolved on first use and reused by later calls
			/// on this instance.
			/// </summary>
			IntPtr id_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_;
			/// <summary>
			/// Passes five object arguments by handle. The last two are boxed java.lang.Boolean
			/// values, not bool, to match the Ljava/lang/Boolean; entries in the Java signature.
			/// </summary>
			public unsafe void SetStepTrackerAllData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StepTrackerData? p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p1, global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p2, global::Java.Lang.Boolean? p3, global::Java.Lang.Boolean? p4)
			{
				if (id_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setStepTrackerAllData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;Ljava/lang/Boolean;Ljava/lang/Boolean;)V");
				// Slots follow the signature order: StepTrackerData, IntervalData, StopWatchData,
				// then the two Booleans. Swapping any two would pass objects of the wrong class to
				// Java.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setStepTrackerAllData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StepTrackerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_Boolean_Ljava_lang_Boolean_, __args);
			}

			/// <summary>
			/// Names the Java interface WatchIFReceptorOutput but maps it to the invoker type, so
			/// java_class_ref, Validate and JniPeerMembers all refer to the interface class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput", typeof (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutputInvoker));
		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WeeklyCalenderData
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WeeklyCalenderData", DoNotGenerateAcw=true)]
		public class WeeklyCalenderData : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java class WeeklyCalenderData, the same value ThresholdClass returns.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Static peer description of WeeklyCalenderData, used to construct instances and to
			/// find the date, kcal and steps fields.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WeeklyCalenderData", typeof (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.WeeklyCalenderData));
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
			/// Wraps an existing Java WeeklyCalenderData; ownership of the reference follows the
			/// transfer value.
			/// </summary>
			protected WeeklyCalenderData (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Same creation sequence as StopWatchData: allocate through "()V" unless a handle is
			/// already attached.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe WeeklyCalenderData ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Java field date of type java.util.Date. The getter takes ownership of the returned
			/// local reference, and the setter deletes the one it creates.
			/// </summary>
			[global::Android.Runtime.Register ("date")]
			public global::Java.Util.Date Date {
				get {
					var id = "date.Ljava/util/Date;";
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue (id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					var id = "date.Ljava/util/Date;";
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (id, this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}


			/// <summary>
			/// Java int field kcal, read and written by value with no reference handling.
			/// </summary>
			[global::Android.Runtime.Register ("kcal")]
			public int Kcal {
				get {
					var id = "kcal.I";
					return _members.InstanceFields.GetInt32Value (id, this);
				}
				set {
					var id = "kcal.I";
					_members.InstanceFields.SetValue (id, this, value);
				}
			}


			/// <summary>
			/// Java int field steps, read and written by value like kcal.
			/// </summary>
			[global::Android.Runtime.Register ("steps")]
			public int Steps {
				get {
					var id = "steps.I";
					return _members.InstanceFields.GetInt32Value (id, this);
				}
				set {
					var id = "steps.I";
					_members.InstanceFields.SetValue (id, this, value);
				}
			}

		}
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerIntervalTimerObserver
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerIntervalTimerObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerIntervalTimerObserverInvoker")]
		public interface IEXTStepTrackerIntervalTimerObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Callback taking an IntervalData object and a string. The third Register argument
			/// names the handler getter and invoker type the runtime uses to route Java calls to a
			/// managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("getIntervalTimerData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;Ljava/lang/String;)V", "GetGetIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerIntervalTimerObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetIntervalTimerData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p0, string? p1);

		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerObserverGroup
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerObserverGroup", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker")]
		public interface IEXTStepTrackerObserverGroup : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Returns one of the six observers held by the group, or null; each getter maps to a
			/// Java method with no arguments.
			/// </summary>
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerIntervalTimerObserver? IntervalTimerObserver {
				[global::Android.Runtime.Register ("getIntervalTimerObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerIntervalTimerObserver;", "GetGetIntervalTimerObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerSettingObserver? SettingObserver {
				[global::Android.Runtime.Register ("getSettingObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerSettingObserver;", "GetGetSettingObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerStopWatchObserver? StopWatchObserver {
				[global::Android.Runtime.Register ("getStopWatchObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerStopWatchObserver;", "GetGetStopWatchObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchConnectionObserver? WatchConnectionObserver {
				[global::Android.Runtime.Register ("getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchConnectionObserver;", "GetGetWatchConnectionObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchIFObserver? WatchIFObserver {
				[global::Android.Runtime.Register ("getWatchIFObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchIFObserver;", "GetGetWatchIFObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IEXTStepTrackerWatchStatusObserver? WatchStatusObserver {
				[global::Android.Runtime.Register ("getWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchStatusObserver;", "GetGetWatchStatusObserverHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerSettingObserver
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerSettingObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerSettingObserverInvoker")]
		public interface IEXTStepTrackerSettingObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Callback taking a ProfileSetting object and a string, matching the Java signature in
			/// the Register attribute.
			/// </summary>
			[global::Android.Runtime.Register ("getSettingData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ProfileSetting;Ljava/lang/String;)V", "GetGetSettingData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ProfileSetting_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerSettingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetSettingData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ProfileSetting? p0, string? p1);

		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerStopWatchObserver
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerStopWatchObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerStopWatchObserverInvoker")]
		public interface IEXTStepTrackerStopWatchObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Callback taking a StopWatchData object and a string; StopWatchData is the peer class
			/// defined at the top of this type.
			/// </summary>
			[global::Android.Runtime.Register ("getStopWatchData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;Ljava/lang/String;)V", "GetGetStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerStopWatchObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetStopWatchData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p0, string? p1);

		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchConnectionObserver
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchConnectionObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchConnectionObserverInvoker")]
		public interface IEXTStepTrackerWatchConnectionObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Takes no arguments and returns nothing, per its ()V signature.
			/// </summary>
			[global::Android.Runtime.Register ("keepConnection", "()V", "GetKeepConnectionHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchConnectionObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void KeepConnection ();

		}

		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchCountObserver
		/// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$EXTStepTrackerWatchCountObserver", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchCountObserverInvoker")]
		public interface IEXTStepTrackerWatchCountObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Takes no arguments and returns nothing, per its ()V signature, so a caller gets no
			/// value back from it.
			/// </summary>
			[global::Android.Runtime.Register ("getWatchCount", "()V", "GetGetWatchCountHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor/IEXTStepTrackerWatchCountObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void GetWatchCount ();

		}
	}
}
