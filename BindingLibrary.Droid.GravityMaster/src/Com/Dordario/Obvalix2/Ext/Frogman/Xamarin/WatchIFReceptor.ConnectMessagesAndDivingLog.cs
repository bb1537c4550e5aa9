/*
 * Exposes the Java class WatchIFReceptor and its nested Java classes to .NET through JNI. Calls
 * from .NET go through a static JniPeerMembers per class, which looks up Java methods and fields
 * by name plus JNI signature and invokes them on the Java object behind each wrapper's handle.
 * Calls from Java into managed overrides go the other way: a Get...Handler connector named in a
 * Register attribute builds and caches a delegate to a static n_ method, which turns raw JNI
 * handles back into managed objects and calls the virtual member. String and list arguments become
 * JNI local references that are deleted after each call, while object arguments are held with
 * GC.KeepAlive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {
		/// <summary>
		/// Caches JNI method and field IDs for the Java class named here, keyed by the
		/// name-and-signature strings used in each call. Every outer WatchIFReceptor member reaches
		/// Java through it, so the class path must match the Java class exactly or lookups fail at
		/// run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showTideSetting' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showTideSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowTideSetting (global::Android.Content.Context p0, string p1)
		{
			// __id joins the Java method name and its JNI signature, here (Context, String)
			// returning void; if it does not match the Java declaration, the method lookup throws
			// at call time.
			const string __id = "showTideSetting.(Landroid/content/Context;Ljava/lang/String;)V";
			// Copies p1 into a new Java string and holds it as a local reference, which the
			// finally block deletes so repeated calls do not fill the JNI local reference table.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Arguments sit on the stack, in the order of the Java signature: Context first,
				// then String; the buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is passed as a null handle; otherwise the managed peer's existing
				// JNI handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Calls the Java showTideSetting. When this is a managed subclass, Java.Interop
				// calls the bound Java implementation non-virtually, so an override that calls
				// base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, releasing the local string reference
				// created above.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 reachable until the Java call has finished, so its peer cannot be
				// collected and its handle released while Java still uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ShowWalkThrough; the runtime asks for it
		/// when a managed subclass that overrides ShowWalkThrough is registered with Java, and the
		/// returned delegate is what Java invokes.
		/// </summary>
		static Delegate GetShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZHandler ()
		{
			// The delegate is built only on the first request and reused afterwards;
			// CreateDelegate wraps n_ShowWalkThrough so managed exceptions are handled at the JNI
			// boundary instead of unwinding through Java frames.
			if (cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_Z == null)
				cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_ShowWalkThrough_Landroid_content_Context_Ljava_lang_String_Z);
			return cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this come from JNI, the two IntPtr values are
		/// the Java Context and String, and the boolean already arrives as a managed bool.
		/// </summary>
		static void n_ShowWalkThrough_Landroid_content_Context_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			// DoNotTransfer because the handle belongs to the calling JNI frame; GetObject finds
			// or creates the managed peer without taking over or deleting that reference.
			WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a new .NET string; a null handle yields null.
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so it reaches the managed override whose registration caused Java to
			// call back here.
			__this.ShowWalkThrough (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='showWalkThrough' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("showWalkThrough", "(Landroid/content/Context;Ljava/lang/String;Z)V", "GetShowWalkThrough_Landroid_content_Context_Ljava_lang_String_ZHandler")]
		public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, string p1, bool p2)
		{
			// Signature (Context, String, boolean) returning void; Z is the JNI code for boolean.
			const string __id = "showWalkThrough.(Landroid/content/Context;Ljava/lang/String;Z)V";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Three stack slots in Java parameter order; the bool is passed by value and needs
				// no cleanup, unlike the string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the string made in this method is deleted; p0's handle is owned by its
				// managed peer and is left alone.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$ConnectMessages", DoNotGenerateAcw=true)]
		public partial class ConnectMessages : global::Java.Lang.Object {

			/// <summary>
			/// Separate peer members for the nested Java class, whose JNI name uses $ to mark an
			/// inner class; ConnectMessages therefore has its own method and field ID cache, apart
			/// from the outer class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$ConnectMessages", typeof (ConnectMessages));

			/// <summary>
			/// JNI class handle of the nested Java class; new hides the inherited class_ref, so
			/// code in this type resolves against this Java class rather than the base one.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning this type's members makes inherited Java.Lang.Object operations resolve
			/// against the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType give the runtime the Java class and managed type
			/// this binding stands for, which it uses when deciding whether a call must go to Java
			/// virtually or non-virtually.
			/// </summary>
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object it already holds; transfer says whether
			/// the wrapper takes over javaReference or only references it.
			/// </summary>
			protected ConnectMessages (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']/constructor[@name='WatchIFReceptor.ConnectMessages' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ConnectMessages () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the object is being created from the Java side and is
				// already bound, so a second Java object must not be created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				// Starts creating the Java object through its no-argument constructor; passing
				// GetType() lets a managed subclass get its own generated Java class instead of
				// the bound one.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds the new reference to this peer; TransferLocalRef hands the local reference
				// over, and the peer keeps its own lasting reference in its place.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor. It comes after SetHandle, so any callback into
				// managed code during construction finds this peer already bound.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']/field[@name='title']"
			[Register ("title")]
			public string Title {
				// A direct Java field read, not a method call: each get fetches the title field
				// and copies it into a new .NET string, and TransferLocalRef lets GetString delete
				// the local reference it receives.
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Each set creates a fresh Java string from value; this local reference is
					// freed in the finally below.
					IntPtr jnivalue = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						// Stores the reference in the Java field, which keeps the string alive on
						// the Java side after the local reference is deleted.
						_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (jnivalue));
					} finally {
						// Needed because the field holds its own reference now; without it the
						// local one would stay until the JNI frame ends, and repeated sets in a
						// loop could exhaust the local table.
						Android.Runtime.JNIEnv.DeleteLocalRef (jnivalue);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']/field[@name='detail']"
			[Register ("detail")]
			public string Detail {
				get {
					// Same read and write pattern as Title, for the detail field; the field name
					// and type in the string must match the Java field exactly.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("detail.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr jnivalue = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("detail.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (jnivalue));
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (jnivalue);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']/field[@name='buttonTitleOK']"
			[Register ("buttonTitleOK")]
			public string ButtonTitleOK {
				get {
					// Same pattern as Title, for the buttonTitleOK field.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleOK.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr jnivalue = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleOK.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (jnivalue));
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (jnivalue);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$ConnectMessages']/field[@name='buttonTitleNG']"
			[Register ("buttonTitleNG")]
			public string ButtonTitleNG {
				get {
					// Same pattern as Title, for the buttonTitleNG field.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleNG.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr jnivalue = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleNG.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (jnivalue));
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (jnivalue);
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLog", DoNotGenerateAcw=true)]
		public partial class DivingLog : global::Java.Lang.Object {


			/// <summary>
			/// Peer members for the nested DivingLog Java class. Unlike ConnectMessages, its data
			/// is reached through Java getter and setter methods rather than fields, so each
			/// property also has a callback path that lets managed subclasses override it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLog", typeof (DivingLog));

			internal static new global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected DivingLog (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/constructor[@name='WatchIFReceptor.DivingLog' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe DivingLog () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when the Java side already created and bound this
				// peer.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			/// <summary>
			/// Cached delegate for the getDate callback, filled on first use by GetGetDateHandler.
			/// </summary>
			static Delegate cb_getDate;
#pragma warning disable 0169
			static Delegate GetGetDateHandler ()
			{
				if (cb_getDate == null)
					cb_getDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDate);
				return cb_getDate;
			}

			/// <summary>
			/// Called from Java for getDate on an object whose managed type overrides Date; it
			/// reads the managed property and returns a new local reference for Java to own, or a
			/// zero handle when Date is null.
			/// </summary>
			static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Date);
			}
#pragma warning restore 0169

			static Delegate cb_setDate_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetSetDate_Ljava_util_Date_Handler ()
			{
				if (cb_setDate_Ljava_util_Date_ == null)
					cb_setDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDate_Ljava_util_Date_);
				return cb_setDate_Ljava_util_Date_;
			}

			/// <summary>
			/// Java calls this for setDate on a managed subclass; the Date handle is wrapped
			/// without taking ownership, and a null handle becomes a null Date.
			/// </summary>
			static void n_SetDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Date = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/method[@name='getDate' and count(parameter)=0]"
			public virtual unsafe global::Java.Util.Date Date {
				[Register ("getDate", "()Ljava/util/Date;", "GetGetDateHandler")] get {
					const string __id = "getDate.()Ljava/util/Date;";
					// InvokeVirtualObjectMethod returns a local reference; GetObject with
					// TransferLocalRef wraps it as Java.Util.Date and releases that local
					// reference, returning null when Java returned null.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDate", "(Ljava/util/Date;)V", "GetSetDate_Ljava_util_Date_Handler")] set {
					const string __id = "setDate.(Ljava/util/Date;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null Date goes to Java as a null handle; any other value passes its
						// peer's existing handle.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps value and its handle valid until setDate has returned, even if the
						// setter throws.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			static Delegate cb_getLatitude;
#pragma warning disable 0169
			static Delegate GetGetLatitudeHandler ()
			{
				if (cb_getLatitude == null)
					cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitude);
				return cb_getLatitude;
			}

			/// <summary>
			/// Java calls this for getLatitude on a managed subclass; doubles cross JNI as plain
			/// values, so no handle conversion or cleanup is needed.
			/// </summary>
			static double n_GetLatitude (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Latitude;
			}
#pragma warning restore 0169

			static Delegate cb_setLatitude_D;
#pragma warning disable 0169
			static Delegate GetSetLatitude_DHandler ()
			{
				if (cb_setLatitude_D == null)
					cb_setLatitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLatitude_D);
				return cb_setLatitude_D;
			}

			/// <summary>
			/// Java calls this for setLatitude on a managed subclass, passing the double directly.
			/// </summary>
			static void n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Latitude = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/method[@name='getLatitude' and count(parameter)=0]"
			public virtual unsafe double Latitude {
				[Register ("getLatitude", "()D", "GetGetLatitudeHandler")] get {
					const string __id = "getLatitude.()D";
					// D in the signature is the JNI double type; the result comes straight back
					// from InvokeVirtualDoubleMethod.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				}
				[Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler")] set {
					const string __id = "setLatitude.(D)V";
					// No try/finally here, unlike the Date setter: a double argument owns no JNI
					// reference, so nothing needs freeing or keeping alive.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getLongitude;
#pragma warning disable 0169
			static Delegate GetGetLongitudeHandler ()
			{
				if (cb_getLongitude == null)
					cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitude);
				return cb_getLongitude;
			}

			/// <summary>
			/// Same callback shape as n_GetLatitude, for getLongitude.
			/// </summary>
			static double n_GetLongitude (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Longitude;
			}
#pragma warning restore 0169

			static Delegate cb_setLongitude_D;
#pragma warning disable 0169
			static Delegate GetSetLongitude_DHandler ()
			{
				if (cb_setLongitude_D == null)
					cb_setLongitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLongitude_D);
				return cb_setLongitude_D;
			}

			static void n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Longitude = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/method[@name='getLongitude' and count(parameter)=0]"
			public virtual unsafe double Longitude {
				[Register ("getLongitude", "()D", "GetGetLongitudeHandler")] get {
					const string __id = "getLongitude.()D";
					// Reads longitude through the Java getter each time; nothing is cached on the
					// managed side.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				}
				[Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler")] set {
					const string __id = "setLongitude.(D)V";
					// Passes the double by value, as in the Latitude setter, with no cleanup
					// needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getUnknownCount;
#pragma warning disable 0169
			static Delegate GetGetUnknownCountHandler ()
			{
				if (cb_getUnknownCount == null)
					cb_getUnknownCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknownCount);
				return cb_getUnknownCount;
			}

			/// <summary>
			/// Java calls this for getUnknownCount on a managed subclass; the int returns as a
			/// 32-bit JNI int without conversion.
			/// </summary>
			static int n_GetUnknownCount (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.UnknownCount;
			}
#pragma warning restore 0169

			static Delegate cb_setUnknownCount_I;
#pragma warning disable 0169
			static Delegate GetSetUnknownCount_IHandler ()
			{
				if (cb_setUnknownCount_I == null)
					cb_setUnknownCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknownCount_I);
				return cb_setUnknownCount_I;
			}

			/// <summary>
			/// Counterpart for setUnknownCount; the int arrives by value from Java.
			/// </summary>
			static void n_SetUnknownCount_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.UnknownCount = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/method[@name='getUnknownCount' and count(parameter)=0]"
			public virtual unsafe int UnknownCount {
				[Register ("getUnknownCount", "()I", "GetGetUnknownCountHandler")] get {
					const string __id = "getUnknownCount.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setUnknownCount", "(I)V", "GetSetUnknownCount_IHandler")] set {
					const string __id = "setUnknownCount.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the canEqual callback, set on first use by its connector below.
			/// </summary>
			static Delegate cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
			{
				if (cb_canEqual_Ljava_lang_Object_ == null)
					cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
				return cb_canEqual_Ljava_lang_Object_;
			}

			/// <summary>
			/// p0 may be any Java object; GetObject gives its managed peer, or null for a null
			/// handle, and the managed CanEqual result returns to Java as a boolean.
			/// </summary>
			static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				WatchIFReceptor.DivingLog __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.CanEqual (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLog']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
			public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
			{
				// Signature taking a java.lang.Object and returning boolean (Z).
				const string __id = "canEqual.(Ljava/lang/Object;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The return expression is evaluated before finally runs, so p0 stays
					// reachable for the whole Java call.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLogDateList']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList", DoNotGenerateAcw=true)]
		public partial class DivingLogDateList : global::Java.Lang.Object {

			/// <summary>
			/// Peer members for the nested DivingLogDateList Java class, whose data is read and
			/// written as Java fields like ConnectMessages.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList", typeof (DivingLogDateList));

			internal static new global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected DivingLogDateList (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLogDateList']/constructor[@name='WatchIFReceptor.DivingLogDateList' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe DivingLogDateList () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLogDateList']/field[@name='deviceIdentifier']"
			[Register ("deviceIdentifier")]
			public string DeviceIdentifier {
				get {
					// Same pattern as the string fields of ConnectMessages, for the
					// deviceIdentifier field.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("deviceIdentifier.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr jnivalue = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("deviceIdentifier.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (jnivalue));
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (jnivalue);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingLogDateList']/field[@name='logList']"
			[Register ("logList")]
			public System.Collections.IList LogList {
				// Wraps the Java List from the logList field in a JavaList rather than copying it,
				// so changes through the returned list reach the Java list object;
				// TransferLocalRef hands the local reference to the wrapper.
				get { return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("logList.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// Turns the managed list into a local reference to a Java list, which the
					// field then refers to.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("logList.Ljava/util/List;", this, new global::Java.Interop.JniObjectReference (native_value));
					} finally {
						// Deletes only the local reference; the Java field keeps its own reference
						// to the list.
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingPoint']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingPoint", DoNotGenerateAcw=true)]
		public partial class DivingPoint : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle for DivingPoint, read from the class's peer members like the other
			/// nested classes.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java DivingPoint; transfer decides ownership
			/// of javaReference.
			/// </summary>
			protected DivingPoint (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingPoint']/constructor[@name='WatchIFReceptor.DivingPoint' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe DivingPoint () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when the Java side already created and bound this
				// peer.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			/// <summary>
			/// Cached delegate for the getEnd callback, filled on first use by GetGetEndHandler.
			/// </summary>
			static Delegate cb_getEnd;
#pragma warning disable 0169
			static Delegate GetGetEndHandler ()
			{
				if (cb_getEnd == null)
					cb_getEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnd);
				return cb_getEnd;
			}

			/// <summary>
			/// Returns End to Java as a new local reference that Java then owns; a null End gives a
			/// zero handle.
			/// </summary>
			static IntPtr n_GetEnd (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingPoint __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.End);
			}
#pragma warning restore 0169

			static Delegate cb_setEnd_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetSetEnd_Ljava_util_Date_Handler ()
			{
				if (cb_setEnd_Ljava_util_Date_ == null)
					cb_setEnd_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnd_Ljava_util_Date_);
				return cb_setEnd_Ljava_util_Date_;
			}

			static void n_SetEnd_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				WatchIFReceptor.DivingPoint __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming Date handle without taking it over; a null handle becomes
				// null before the managed End setter runs.
				global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.End = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingPoint']/method[@name='getEnd' and count(parameter)=0]"
			public virtual unsafe global::Java.Util.Date End {
				[Register ("getEnd", "()Ljava/util/Date;", "GetGetEndHandler")] get {
					const string __id = "getEnd.()Ljava/util/Date;";
					// Same conversion as DivingLog.Date: GetObject with TransferLocalRef releases
					// the local reference returned by getEnd.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setEnd", "(Ljava/util/Date;)V", "GetSetEnd_Ljava_util_Date_Handler")] set {
					const string __id = "setEnd.(Ljava/util/Date;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null End is sent as a null handle; otherwise the peer's existing handle
						// is passed.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps value alive until the Java setEnd call has returned.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			static Delegate cb_getLogId;
#pragma warning disable 0169
			static Delegate GetGetLogIdHandler ()
			{
				if (cb_getLogId == null)
					cb_getLogId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLogId);
				return cb_getLogId;
			}

			/// <summary>
			/// Java calls this for getLogId on a managed subclass; the int passes back unchanged.
			/// </summary>
			static int n_GetLogId (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingPoint __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.LogId;
			}
#pragma warning restore 0169

			static Delegate cb_setLogId_I;
#pragma warning disable 0169
			static Delegate GetSetLogId_IHandler ()
			{
				if (cb_setLogId_I == null)
					cb_setLogId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLogId_I);
				return cb_setLogId_I;
			}

			/// <summary>
			/// Counterpart for setLogId; the int arrives by value and is handed to the managed
			/// setter.
			/// </summary>
			static void n_SetLogId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				WatchIFReceptor.DivingPoint __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.LogId = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor$DivingPoint']/method[@name='getLogId' and count(parameter)=0]"
			public virtual unsafe int LogId {
				[Register ("getLogId", "()I", "GetGetLogIdHandler")] get {
					const string __id = "getLogId.()I";
					// Reads the id through the Java getter on every access, as an int (I).
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setLogId", "(I)V", "GetSetLogId_IHandler")] set {
					const string __id = "setLogId.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed by value, so this setter needs no cleanup block.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getLogType;
#pragma warning disable 0169
			static Delegate GetGetLogTypeHandler ()
			{
				if (cb_getLogType == null)
					cb_getLogType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLogType);
				return cb_getLogType;
			}

			/// <summary>
			/// Java's getLogType reaches the managed LogType property through here; the int returns
			/// to Java unchanged.
			/// </summary>
			static int n_GetLogType (IntPtr jnienv, IntPtr native__this)
			{
				WatchIFReceptor.DivingPoint __this = global::Java.Lang.Object.GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.LogType;
			}
#pragma warning restore 0169

			static Delegate cb_setLogType_I;
#pragma warning disable 0169
			static Delegate GetSetLogType_IHandler ()
			{
				if (cb_setLogType_I == null)
					cb_setLogType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLogType_I);
				return cb_setLogType_I;
			}
#pragma warning restore 0169

			static Delegate cb_getStart;
			static Delegate cb_setStart_Ljava_util_Date_;
			static Delegate cb_canEqual_Ljava_lang_Object_;
		}
	}
}
