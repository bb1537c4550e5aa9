/*
 * Lets managed code on Android call into a Java class and its nested data types, and lets Java
 * call back into managed overrides. A managed call packs its arguments into a stack-allocated JNI
 * argument array, turns strings and lists into new local JNI references, and invokes the Java
 * method by its name-and-signature string through a static peer-members table. It then deletes
 * those local references and keeps object arguments alive until the call returns. For calls from
 * Java, a static Get...Handler method lazily builds and caches a delegate over a static n_ method;
 * that method finds the managed peer for the Java object, converts the raw handles, and forwards
 * to the virtual member, so a managed subclass override runs. AltPointHeadData and AltitudeHourLog
 * expose Java getter and setter pairs as managed properties, and the invoker type at the end holds
 * handles for calling a Java observer interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {

	public partial class WatchIFReceptor : global::Java.Lang.Object {
		/// <summary>
		/// Peer-members table for the outer Java class, shared by all instances; the instance
		/// methods below resolve the Java method to call by passing their "name.signature" string
		/// to its InstanceMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/method[@name='showWalkThrough' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showWalkThrough", "(Landroid/content/Context;Ljava/lang/String;ZZLjava/lang/String;)V", "GetShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_Handler")]
		public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, string p1, bool p2, bool p3, string p4)
		{
			// JNIEnv.NewString creates a new local reference to a Java copy of the text; a null p1
			// becomes IntPtr.Zero, which Java receives as a null String.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Both strings are created before the try block, so the finally block below frees them
			// whether the Java call returns normally or throws.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// The id is the Java method name, a dot, then its JNI signature: here Context and
			// String are object types, the two Z letters are the two booleans, the last String is
			// p4, and the trailing V means a void return.
			const string __id = "showWalkThrough.(Landroid/content/Context;Ljava/lang/String;ZZLjava/lang/String;)V";
			try {
				// One slot per Java parameter, five here; stack memory is released on return, so
				// the array is only valid for the call made inside this try block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null Context is sent as a null Java reference; otherwise the peer's existing
				// handle is lent, not a new reference, so the finally block does not delete it.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The two booleans go in slots 2 and 3, matching the order of the Z letters in the
				// signature; the slot order must follow the Java parameter order exactly.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Virtual dispatch happens on the Java side, so if the Java object is an instance
				// of a Java subclass, that subclass's showWalkThrough runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// These local references belong to this method; without deleting them they would
				// build up in the thread's local reference table until control returns to Java,
				// which on a long-running native thread may be never.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p4);
				// Keeps the managed Context wrapper reachable until after the Java call, so its
				// handle in slot 0 is not released by collection mid-call; the strings need no
				// such guard because they were copied into Java strings.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this method up by the name given in the Register attribute on
		/// UpdateMissionLogStatus when it registers native callbacks for a managed subclass; it
		/// returns the delegate Java will call.
		/// </summary>
		static Delegate GetUpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// The delegate is created on first request only and stored in a static field, so later
			// registrations reuse the same instance.
			if (cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_UpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_);
			// Returns the cached delegate, whether it was just created or built by an earlier
			// call.
			return cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Java calls this with its environment pointer, the Java object, and each Java argument as
		/// a raw handle; the steps below turn those handles back into managed objects before
		/// forwarding the call.
		/// </summary>
		static void n_UpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Finds or creates the managed wrapper for the calling Java object; DoNotTransfer
			// leaves ownership of the caller's reference with Java.
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the first argument as the nested MissionLogData type; a null handle yields a
			// null argument.
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over or deleting the
			// caller's reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a managed override handles the call;
			// without an override the base method would call straight back into Java.
			__this.UpdateMissionLogStatus (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/method[@name='updateMissionLogStatus' and count(parameter)=3 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.MissionLogData'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("updateMissionLogStatus", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData;Ljava/lang/String;Landroid/content/Context;)V", "GetUpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void UpdateMissionLogStatus (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData p0, string p1, global::Android.Content.Context p2)
		{
			// The string is the only argument needing a new local reference; the two object
			// arguments lend their existing handles.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Signature order is MissionLogData (a nested Java class, written with $), String,
			// Context, void return; it must match the Java declaration or the method lookup fails.
			const string __id = "updateMissionLogStatus.(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData;Ljava/lang/String;Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null MissionLogData is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// A null Context is likewise passed as a null reference.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The three slots are filled in Java parameter order before the call, since Java
				// reads them by position.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local string reference created above; the lent object handles are not
				// deleted.
				JNIEnv.DeleteLocalRef (native_p1);
				// Both object arguments stay reachable until the Java call has finished using
				// their handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of UpdateRegisterdWatchCount; it lazily creates
		/// the delegate over the n_ method below and caches it.
		/// </summary>
		static Delegate GetUpdateRegisterdWatchCount_ILandroid_content_Context_Handler ()
		{
			if (cb_updateRegisterdWatchCount_ILandroid_content_Context_ == null)
				cb_updateRegisterdWatchCount_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_UpdateRegisterdWatchCount_ILandroid_content_Context_);
			return cb_updateRegisterdWatchCount_ILandroid_content_Context_;
		}

		/// <summary>
		/// The int argument arrives by value and needs no conversion; only the Context handle has
		/// to be mapped to a managed object.
		/// </summary>
		static void n_UpdateRegisterdWatchCount_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// Maps the Java receiver to its managed wrapper without taking over the reference.
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context handle, or yields null for a null handle.
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method so a managed override runs.
			__this.UpdateRegisterdWatchCount (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/method[@name='updateRegisterdWatchCount' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("updateRegisterdWatchCount", "(ILandroid/content/Context;)V", "GetUpdateRegisterdWatchCount_ILandroid_content_Context_Handler")]
		public virtual unsafe void UpdateRegisterdWatchCount (int p0, global::Android.Content.Context p1)
		{
			const string __id = "updateRegisterdWatchCount.(ILandroid/content/Context;)V";
			// No strings are converted here, so the finally block has no reference to delete and
			// only keeps the Context alive.
			try {
				// Two slots, one for the int and one for the Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int is copied into the argument slot by value.
				__args [0] = new JniArgumentValue (p0);
				// A null Context becomes a null Java reference; otherwise its existing handle is
				// lent.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the Context wrapper from being collected while its handle is still in
				// use by Java.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of UpdateWatchStatus, creating the callback
		/// delegate once and returning the cached one after that.
		/// </summary>
		static Delegate GetUpdateWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_updateWatchStatus_ILjava_lang_String_Landroid_content_Context_ == null)
				cb_updateWatchStatus_ILjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_UpdateWatchStatus_ILjava_lang_String_Landroid_content_Context_);
			return cb_updateWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Receives an int by value and two raw handles, a String and a Context, in Java parameter
		/// order.
		/// </summary>
		static void n_UpdateWatchStatus_ILjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into managed text; the caller keeps its reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Maps the Context handle to its managed wrapper.
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual UpdateWatchStatus, which a managed subclass may override.
			__this.UpdateWatchStatus (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']/method[@name='updateWatchStatus' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("updateWatchStatus", "(ILjava/lang/String;Landroid/content/Context;)V", "GetUpdateWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void UpdateWatchStatus (int p0, string p1, global::Android.Content.Context p2)
		{
			// Converts p1 to a new local Java string before the try block so the finally block can
			// free it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// "(ILjava/lang/String;Landroid/content/Context;)V": int, String, Context, void
			// return.
			const string __id = "updateWatchStatus.(ILjava/lang/String;Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The Context handle is lent; a null Context is sent as null.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the string reference made above; the Context handle was only lent and is
				// not deleted.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Context reachable until the Java call has returned.
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData", DoNotGenerateAcw=true)]
		public class AltPointHeadData : global::Java.Lang.Object {
			/// <summary>
			/// Peer-members table for the nested Java class, whose JNI name joins the outer and
			/// inner class names with $; all members of this class resolve their Java methods
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData", typeof (AltPointHeadData));

			/// <summary>
			/// Handle of the Java class object; `new` hides a base member of the same name so this
			/// type reports its own class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Makes the base object use this type's table rather than one for a base type when it
			/// invokes or looks up methods.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType identify this bound Java class and managed type, so
			/// the runtime can tell a plain bound instance from one of a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping an existing Java object; transfer says whether the wrapper takes
			/// over the given reference or only borrows it.
			/// </summary>
			protected AltPointHeadData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/constructor[@name='WatchIFReceptor.AltPointHeadData' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe AltPointHeadData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, for example by a subclass constructor, returning
				// here stops a second Java object from being created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Passing GetType() lets a managed subclass create an instance of its own Java
					// counterpart instead of the bound class.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// TransferLocalRef makes this wrapper take over the new local reference, so it
					// is not deleted here.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Construction is split in two so the handle is attached to this wrapper
					// before the no-argument Java constructor step completes.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cache for the delegate Java calls to read the list from a managed override; filled
			/// on first request.
			/// </summary>
			static Delegate cb_getAltitudeHourList;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on the list getter, so the runtime calls it when
			/// registering callbacks for a managed subclass.
			/// </summary>
			static Delegate GetGetAltitudeHourListHandler ()
			{
				if (cb_getAltitudeHourList == null)
					cb_getAltitudeHourList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAltitudeHourList);
				return cb_getAltitudeHourList;
			}

			/// <summary>
			/// Returns a new local reference to a Java list built from the managed property; Java
			/// takes over that reference.
			/// </summary>
			static IntPtr n_GetAltitudeHourList (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the list through the virtual property, so an override supplies the value,
				// then converts it to a Java list handle.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog>.ToLocalJniHandle (__this.AltitudeHourList);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setter's callback delegate.
			/// </summary>
			static Delegate cb_setAltitudeHourList_Ljava_util_ArrayList_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the list setter; the delegate is built only when the field is still
			/// null.
			/// </summary>
			static Delegate GetSetAltitudeHourList_Ljava_util_ArrayList_Handler ()
			{
				if (cb_setAltitudeHourList_Ljava_util_ArrayList_ == null)
					cb_setAltitudeHourList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAltitudeHourList_Ljava_util_ArrayList_);
				return cb_setAltitudeHourList_Ljava_util_ArrayList_;
			}

			/// <summary>
			/// Called from Java with the list as a raw handle.
			/// </summary>
			static void n_SetAltitudeHourList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming Java ArrayList as an IList without taking the caller's
				// reference.
				global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual setter so a managed override receives the value.
				__this.AltitudeHourList = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Maps the Java getter and setter pair onto one managed property of AltitudeHourLog
			/// items.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog> AltitudeHourList {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='getAltitudeHourList' and count(parameter)=0]"
				[Register ("getAltitudeHourList", "()Ljava/util/ArrayList;", "GetGetAltitudeHourListHandler")]
				get {
					// "()Ljava/util/ArrayList;": no arguments, returns an ArrayList.
					const string __id = "getAltitudeHourList.()Ljava/util/ArrayList;";
					try {
						// The returned local reference is handed to the list wrapper with
						// TransferLocalRef, so the wrapper owns it and the empty finally block has
						// nothing to free.
						return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='setAltitudeHourList' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
				[Register ("setAltitudeHourList", "(Ljava/util/ArrayList;)V", "GetSetAltitudeHourList_Ljava_util_ArrayList_Handler")]
				set {
					// One ArrayList argument and a void return.
					const string __id = "setAltitudeHourList.(Ljava/util/ArrayList;)V";
					// Converts the managed list into a new local Java list reference before the
					// try block so the finally block can delete it.
					IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// Invokes the Java setter with the list handle as its only argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deletes the local list reference created above once Java has taken what
						// it needs.
						JNIEnv.DeleteLocalRef (native_p0);
						// Keeps the managed list reachable until after the Java call.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cache for the delegate through which Java reads Count from a managed override.
			/// </summary>
			static Delegate cb_getCount;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the Count getter; creates the delegate only once.
			/// </summary>
			static Delegate GetGetCountHandler ()
			{
				if (cb_getCount == null)
					cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCount);
				return cb_getCount;
			}

			/// <summary>
			/// A long maps directly to a JNI long, so the value is returned with no conversion.
			/// </summary>
			static long n_GetCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property so an override's value reaches Java.
				return __this.Count;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the Count setter's callback delegate.
			/// </summary>
			static Delegate cb_setCount_J;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the Count setter, lazily creating its delegate.
			/// </summary>
			static Delegate GetSetCount_JHandler ()
			{
				if (cb_setCount_J == null)
					cb_setCount_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetCount_J);
				return cb_setCount_J;
			}

			/// <summary>
			/// The new value arrives as a plain 64-bit integer.
			/// </summary>
			static void n_SetCount_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual setter, letting a managed override handle it.
				__this.Count = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Count is a 64-bit long on both sides, matching the J in the signatures.
			/// </summary>
			public virtual unsafe long Count {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='getCount' and count(parameter)=0]"
				[Register ("getCount", "()J", "GetGetCountHandler")]
				get {
					const string __id = "getCount.()J";
					try {
						// No arguments are passed, so null stands in for the argument array; the
						// result comes back as a 64-bit value.
						return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setCount", "(J)V", "GetSetCount_JHandler")]
				set {
					// Takes one long and returns void.
					const string __id = "setCount.(J)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The value is stored by value; there is no reference to free, which is
						// why the finally block is empty.
						__args [0] = new JniArgumentValue (value);
						// Calls the Java setter with the single long argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cache for the delegate Java calls to read PointMemoryList from a managed override.
			/// </summary>
			static Delegate cb_getPointMemoryList;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the PointMemoryList getter; builds its delegate on first use.
			/// </summary>
			static Delegate GetGetPointMemoryListHandler ()
			{
				if (cb_getPointMemoryList == null)
					cb_getPointMemoryList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointMemoryList);
				return cb_getPointMemoryList;
			}

			/// <summary>
			/// Returns a new local reference to a Java list for Java to take over.
			/// </summary>
			static IntPtr n_GetPointMemoryList (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the virtual property's managed list of PointMemory items into a Java
				// list handle.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory>.ToLocalJniHandle (__this.PointMemoryList);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the PointMemoryList setter's callback delegate.
			/// </summary>
			static Delegate cb_setPointMemoryList_Ljava_util_ArrayList_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the PointMemoryList setter, creating its delegate once.
			/// </summary>
			static Delegate GetSetPointMemoryList_Ljava_util_ArrayList_Handler ()
			{
				if (cb_setPointMemoryList_Ljava_util_ArrayList_ == null)
					cb_setPointMemoryList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPointMemoryList_Ljava_util_ArrayList_);
				return cb_setPointMemoryList_Ljava_util_ArrayList_;
			}

			/// <summary>
			/// Called from Java with the list as a raw handle.
			/// </summary>
			static void n_SetPointMemoryList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming ArrayList as an IList of PointMemory, borrowing the caller's
				// reference.
				global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// Forwards through the virtual setter.
				__this.PointMemoryList = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Maps the Java getter and setter for the PointMemory list onto one property.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> PointMemoryList {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='getPointMemoryList' and count(parameter)=0]"
				[Register ("getPointMemoryList", "()Ljava/util/ArrayList;", "GetGetPointMemoryListHandler")]
				get {
					// No arguments, returns an ArrayList.
					const string __id = "getPointMemoryList.()Ljava/util/ArrayList;";
					try {
						// Takes over the returned local reference, so nothing is freed here.
						return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='setPointMemoryList' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
				[Register ("setPointMemoryList", "(Ljava/util/ArrayList;)V", "GetSetPointMemoryList_Ljava_util_ArrayList_Handler")]
				set {
					// One ArrayList argument, void return.
					const string __id = "setPointMemoryList.(Ljava/util/ArrayList;)V";
					// Builds a new local Java list reference from the managed value before the try
					// block.
					IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// Calls the Java setter with the list handle as its only argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deletes the list reference created above.
						JNIEnv.DeleteLocalRef (native_p0);
						// Keeps the managed list alive until the Java call returns.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cache for the delegate through which Java reads StartDate from a managed override.
			/// </summary>
			static Delegate cb_getStartDate;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the StartDate getter; creates its delegate once.
			/// </summary>
			static Delegate GetGetStartDateHandler ()
			{
				if (cb_getStartDate == null)
					cb_getStartDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartDate);
				return cb_getStartDate;
			}

			/// <summary>
			/// Returns a new local Java string reference made from the managed value, for Java to
			/// take over.
			/// </summary>
			static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the virtual property's text into a new Java string; null text gives a
				// null reference.
				return JNIEnv.NewString (__this.StartDate);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the StartDate setter's callback delegate.
			/// </summary>
			static Delegate cb_setStartDate_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the StartDate setter, lazily creating its delegate.
			/// </summary>
			static Delegate GetSetStartDate_Ljava_lang_String_Handler ()
			{
				if (cb_setStartDate_Ljava_lang_String_ == null)
					cb_setStartDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStartDate_Ljava_lang_String_);
				return cb_setStartDate_Ljava_lang_String_;
			}

			/// <summary>
			/// Called from Java with the new date text as a raw String handle.
			/// </summary>
			static void n_SetStartDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into managed text without taking over the caller's
				// reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual setter.
				__this.StartDate = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// StartDate is exposed as a managed string copied to and from Java strings on each
			/// access.
			/// </summary>
			public virtual unsafe string StartDate {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='getStartDate' and count(parameter)=0]"
				[Register ("getStartDate", "()Ljava/lang/String;", "GetGetStartDateHandler")]
				get {
					// No arguments, returns a String.
					const string __id = "getStartDate.()Ljava/lang/String;";
					try {
						// GetString with TransferLocalRef copies the text and takes over the
						// returned local reference, so nothing is left to free.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='setStartDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setStartDate", "(Ljava/lang/String;)V", "GetSetStartDate_Ljava_lang_String_Handler")]
				set {
					// One String argument, void return.
					const string __id = "setStartDate.(Ljava/lang/String;)V";
					// The text is copied into a new Java string, so no KeepAlive is needed for
					// value; only the local reference is freed afterwards.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// Calls the Java setter with the string handle as its only argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deletes the local string reference created above.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Cache for the delegate Java calls to run CanEqual on a managed override.
			/// </summary>
			static Delegate cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on CanEqual; creates the delegate only once.
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Returns a JNI boolean computed by the managed method.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the argument as a generic Java object; a null handle yields null.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Runs the virtual CanEqual so a managed override decides the result.
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltPointHeadData']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				// Takes a java.lang.Object and returns a boolean (Z).
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null argument is passed to Java as a null reference; otherwise its handle
					// is lent.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					// The boolean Java returns is passed straight back to the caller.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Keeps the argument's wrapper alive until the Java call has returned.
					GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltitudeHourLog']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltitudeHourLog", DoNotGenerateAcw=true)]
		public class AltitudeHourLog : global::Java.Lang.Object {
			/// <summary>
			/// Peer-members table for the nested AltitudeHourLog Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltitudeHourLog", typeof (AltitudeHourLog));

			/// <summary>
			/// Handle of the nested Java class; hides the base member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base object at this type's table for method lookups.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType mark this bound class and type as the boundary for
			/// telling plain bound instances from managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object, with transfer saying who owns the reference.
			/// </summary>
			protected AltitudeHourLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltitudeHourLog']/constructor[@name='WatchIFReceptor.AltitudeHourLog' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe AltitudeHourLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle is already set, so no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// GetType() lets a managed subclass create its own Java counterpart.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Takes over the new local reference as this wrapper's handle.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction once the handle is attached to this wrapper.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cache for the delegate through which Java reads Alt from a managed override.
			/// </summary>
			static Delegate cb_getAlt;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the Alt getter; creates its delegate once.
			/// </summary>
			static Delegate GetGetAltHandler ()
			{
				if (cb_getAlt == null)
					cb_getAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAlt);
				return cb_getAlt;
			}

			/// <summary>
			/// Returns the long value directly as a JNI long.
			/// </summary>
			static long n_GetAlt (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property.
				return __this.Alt;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the Alt setter's callback delegate.
			/// </summary>
			static Delegate cb_setAlt_J;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on the Alt setter, lazily creating its delegate.
			/// </summary>
			static Delegate GetSetAlt_JHandler ()
			{
				if (cb_setAlt_J == null)
					cb_setAlt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAlt_J);
				return cb_setAlt_J;
			}

			/// <summary>
			/// Receives the new value as a 64-bit integer.
			/// </summary>
			static void n_SetAlt_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual setter so an override sees the value.
				__this.Alt = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Alt is a 64-bit long on both sides.
			/// </summary>
			public virtual unsafe long Alt {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltitudeHourLog']/method[@name='getAlt' and count(parameter)=0]"
				[Register ("getAlt", "()J", "GetGetAltHandler")]
				get {
					// No arguments, returns a long (J).
					const string __id = "getAlt.()J";
					try {
						// With no arguments, null is passed in place of the argument array.
						return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltitudeHourLog']/method[@name='setAlt' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setAlt", "(J)V", "GetSetAlt_JHandler")]
				set {
					// One long argument, void return.
					const string __id = "setAlt.(J)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The value is copied into the slot; there are no references to free.
						__args [0] = new JniArgumentValue (value);
						// Calls the Java setter with the single long argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cache for the CanEqual callback delegate of this class; kept apart from
			/// AltPointHeadData's cache of the same name.
			/// </summary>
			static Delegate cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named on this class's CanEqual; creates its delegate once.
			/// </summary>
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// Called from Java with the receiver and one object argument.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltitudeHourLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the argument as a generic Java object, null for a null handle.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Runs the virtual CanEqual so a managed override decides.
				bool __ret = __this.CanEqual (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.AltitudeHourLog']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				// java.lang.Object argument, boolean return.
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Lends the argument's handle, or sends null.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					// The Java boolean result is returned unchanged.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Keeps the argument alive until the Java call completes.
					GC.KeepAlive (p0);
				}
			}

		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterClearLocationPointObserver", DoNotGenerateAcw=true)]
		internal partial class IEXTMudMasterClearLocationPointObserverInvoker : global::Java.Lang.Object, IEXTMudMasterClearLocationPointObserver {

			/// <summary>
			/// Per-instance class handle, returned as this invoker's ThresholdClass.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Static handle of the Java observer type, read from the _members table.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Directs the base object's lookups to the _members table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the nested data classes, the threshold class here comes from the per-instance
			/// field rather than a static type handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type taken from the _members table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Static cache for the callback delegate of the observer's shouldClearLocationPoint
			/// method, which takes one String.
			/// </summary>
			static Delegate cb_shouldClearLocationPoint_Ljava_lang_String_;

			/// <summary>
			/// Per-instance slot for the JNI method ID of shouldClearLocationPoint with a String
			/// parameter.
			/// </summary>
			IntPtr id_shouldClearLocationPoint_Ljava_lang_String_;

		}

	}
}
