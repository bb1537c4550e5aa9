/*
 * Exposes a Java class and its nested types to managed code through JNI. Each managed member finds
 * its Java field or method by name and JNI signature in a static JniPeerMembers table for its
 * class, then reads, writes or invokes it on the wrapped Java object. The outer class is reached
 * through the static Instance getter, which calls the Java getInstance method. Its instance
 * methods copy their arguments into a stack-allocated JniArgumentValue array and invoke the Java
 * method virtually. Observer interfaces carry managed callbacks into Java, and ConnectMessages,
 * MissionStamp and MissionStampDateList wrap data objects passed between the two sides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/interface[@name='WatchIFReceptor.EXTGravityMasterGeocodingObserver']"
		[Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterGeocodingObserverInvoker")]
		public partial interface IEXTGravityMasterGeocodingObserver : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Binds to Java onGeocodingError with signature (I)V, which takes one int and returns
			/// void. The third Register string names the handler on the invoker type that routes
			/// calls from Java into a managed implementation.
			/// </summary>
			[Register ("onGeocodingError", "(I)V", "GetOnGeocodingError_IHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterGeocodingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnGeocodingError (int p0);

			/// <summary>
			/// Same shape as OnGeocodingError: one Java int argument and no return value.
			/// </summary>
			[Register ("onGeocodingSuccess", "(I)V", "GetOnGeocodingSuccess_IHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterGeocodingObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnGeocodingSuccess (int p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/interface[@name='WatchIFReceptor.EXTGravityMasterWatchIFObserver']"
		[Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterWatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterWatchIFObserverInvoker")]
		public partial interface IEXTGravityMasterWatchIFObserver : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The signature takes a boxed java.lang.Boolean, not the primitive Z. The argument
			/// therefore arrives as a Java.Lang.Boolean object rather than a managed bool.
			/// </summary>
			[Register ("onWatchConnection", "(Ljava/lang/Boolean;)V", "GetOnWatchConnection_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnWatchConnection (global::Java.Lang.Boolean p0);

			/// <summary>
			/// The Java String argument reaches the implementation as a managed string.
			/// </summary>
			[Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IEXTGravityMasterWatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
			void SendGoogleAnalyticsScreenName (string p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/interface[@name='WatchIFReceptor.WatchIFReceptorOutput']"
		[Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker")]
		public partial interface IWatchIFReceptorOutput : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Uses the primitive boolean signature Z, so a managed bool arrives, unlike the boxed
			/// Boolean in OnWatchConnection.
			/// </summary>
			[Register ("setDisplayed", "(Z)V", "GetSetDisplayed_ZHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetDisplayed (bool p0);

			/// <summary>
			/// Receives a MissionStamp wrapper whose fields can be read through its getters.
			/// </summary>
			[Register ("setMissionStamp", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp;)V", "GetSetMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStamp_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor/IWatchIFReceptorOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetMissionStamp (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStamp p0);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/class[@name='WatchIFReceptor.ConnectMessages']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$ConnectMessages", DoNotGenerateAcw=true)]
		public partial class ConnectMessages : global::Java.Lang.Object {
			/// <summary>
			/// Holds the field and method lookups for ConnectMessages, keyed by the JNI class path.
			/// The path must match the Java nested class, including the $ separator, or lookups
			/// cannot find it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$ConnectMessages", typeof (ConnectMessages));

			/// <summary>
			/// Gives the base Java.Lang.Object this class's lookup table instead of its own.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the Java class handle and the managed type that this wrapper is
			/// bound to.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer states whether the wrapper takes
			/// ownership of that reference.
			/// </summary>
			protected ConnectMessages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a new Java ConnectMessages through its no-argument constructor.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe ConnectMessages () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// If a Java peer is already attached, return here so that no second Java object is
				// created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Passes the runtime type rather than typeof(ConnectMessages), so creation is done
				// for the actual, possibly derived, managed type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The wrapper takes over the new local reference, so the caller must not delete
				// it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the creation begun by StartCreateInstance with the same constructor
				// signature; the two calls are paired.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Each of the four string properties maps to a Java String field. The key is
			/// "name.signature", and both directions go through the GetString and SetString helpers
			/// below.
			/// </summary>
			[Register ("title")]
			public string Title {
				get { return GetString ("title.Ljava/lang/String;"); }
				set { SetString ("title.Ljava/lang/String;", value); }
			}

			[Register ("detail")]
			public string Detail {
				get { return GetString ("detail.Ljava/lang/String;"); }
				set { SetString ("detail.Ljava/lang/String;", value); }
			}

			/// <summary>
			/// Every get reads the Java field again; no value is cached on the managed side, so
			/// changes made in Java are seen at once.
			/// </summary>
			[Register ("buttonTitleOK")]
			public string ButtonTitleOK {
				get { return GetString ("buttonTitleOK.Ljava/lang/String;"); }
				set { SetString ("buttonTitleOK.Ljava/lang/String;", value); }
			}

			[Register ("buttonTitleNG")]
			public string ButtonTitleNG {
				get { return GetString ("buttonTitleNG.Ljava/lang/String;"); }
				set { SetString ("buttonTitleNG.Ljava/lang/String;", value); }
			}

			/// <summary>
			/// Reads the object field as a local reference and converts it to a managed string.
			/// TransferLocalRef lets the conversion release that local reference.
			/// </summary>
			string GetString (string __id)
			{
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}

			void SetString (string __id, string value)
			{
				// The Java string exists only as a local reference for the duration of SetValue.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleted in finally so that a throwing SetValue does not leave a local
					// reference behind; the field keeps its own reference inside Java.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/class[@name='WatchIFReceptor.MissionStamp']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp", DoNotGenerateAcw=true)]
		public partial class MissionStamp : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for MissionStamp, keyed by its nested JNI class path.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp", typeof (MissionStamp));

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
			/// Wraps an existing Java MissionStamp reference, such as one handed to
			/// SetMissionStamp.
			/// </summary>
			protected MissionStamp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Read-only. Each get fetches the field afresh and wraps the returned java.util.Date,
			/// giving up the local reference to the wrapper.
			/// </summary>
			[Register ("date")]
			public global::Java.Util.Date Date {
				get {
					const string __id = "date.Ljava/util/Date;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read-only double field with signature D. Latitude and Longitude are independent
			/// reads, so a Java-side update between them can yield a mixed pair.
			/// </summary>
			[Register ("latitude")]
			public double Latitude {
				get {
					const string __id = "latitude.D";
					return _members.InstanceFields.GetDoubleValue (__id, this);
				}
			}

			[Register ("longitude")]
			public double Longitude {
				get {
					const string __id = "longitude.D";
					return _members.InstanceFields.GetDoubleValue (__id, this);
				}
			}

			/// <summary>
			/// Read-only int field, signature I.
			/// </summary>
			[Register ("unknownCount")]
			public int UnknownCount {
				get {
					const string __id = "unknownCount.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/class[@name='WatchIFReceptor.MissionStampDateList']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList", DoNotGenerateAcw=true)]
		public partial class MissionStampDateList : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for MissionStampDateList.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList", typeof (MissionStampDateList));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected MissionStampDateList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Unlike MissionStamp, this type can be created from managed code, filled through its
			/// setters and passed to ReceptacleMissionStamp.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe MissionStampDateList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Java int field. The setter writes the value as given, with no range check on the
			/// managed side.
			/// </summary>
			[Register ("connectionType")]
			public int ConnectionType {
				get {
					const string __id = "connectionType.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
				set {
					const string __id = "connectionType.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// String field using the same convert, set and delete pattern as ConnectMessages,
			/// written inline here.
			/// </summary>
			[Register ("deviceIdentifier")]
			public string DeviceIdentifier {
				get {
					const string __id = "deviceIdentifier.Ljava/lang/String;";
					// The local reference is released by JNIEnv.GetString through
					// TransferLocalRef.
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "deviceIdentifier.Ljava/lang/String;";
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Java List field holding java.util.Date elements.
			/// </summary>
			[Register ("stampList")]
			public global::System.Collections.Generic.IList<global::Java.Util.Date> StampList {
				get {
					const string __id = "stampList.Ljava/util/List;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// Wraps the Java list in a JavaList<Date> rather than copying it into a
					// managed list.
					return global::Android.Runtime.JavaList<global::Java.Util.Date>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "stampList.Ljava/util/List;";
					// Converts the managed list into a Java list local reference. It is deleted
					// after SetValue, while the field keeps its own reference.
					IntPtr native_value = global::Android.Runtime.JavaList<global::Java.Util.Date>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		/// <summary>
		/// Lookup table for the outer WatchIFReceptor class, shared by Instance and all instance
		/// methods below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		/// <summary>
		/// Exposes the raw Java class handle to other code in this assembly.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java reference; there is no public constructor, so callers obtain the
		/// object through Instance.
		/// </summary>
		protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each read calls the static Java getInstance and wraps the returned reference.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.xamarin']/class[@name='WatchIFReceptor']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor;";
				// The Java method has no parameters, so no argument array is passed.
				IntPtr native__ret = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor> (native__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Passes a ConnectMessages object and a Java boolean to connectionOperationPopup.
		/// </summary>
		[Register ("connectionOperationPopup", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$ConnectMessages;Z)V", "GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_ConnectMessages_ZHandler")]
		public virtual unsafe void ConnectionOperationPopup (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.ConnectMessages p0, bool p1)
		{
			const string __id = "connectionOperationPopup.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$ConnectMessages;Z)V";
			try {
				// Argument array on the stack; it is valid only for this call and causes no heap
				// allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null ConnectMessages becomes a null Java reference instead of throwing.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// is not released mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Despite its name, this returns void. The IWatchIFReceptorOutput argument is the object
		/// Java receives for any reply.
		/// </summary>
		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetIsDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p0)
		{
			const string __id = "isDisplayed.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null p0 is cast to Java.Lang.Object, so an implementation that does not
				// derive from it throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes a Context and an IEXTGravityMasterWatchIFObserver. The observer faces the same
		/// Java.Lang.Object cast rule as in IsDisplayed.
		/// </summary>
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterWatchIFObserver;)V", "GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterWatchIFObserver_Handler")]
		public virtual unsafe void LibraryInitialize (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterWatchIFObserver p1)
		{
			const string __id = "libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterWatchIFObserver;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both arguments stay reachable until the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Passes a MissionStampDateList, typically filled through its setters, together with a
		/// Context.
		/// </summary>
		[Register ("receptacleMissionStamp", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;Landroid/content/Context;)V", "GetReceptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_Landroid_content_Context_Handler")]
		public virtual unsafe void ReceptacleMissionStamp (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0, global::Android.Content.Context p1)
		{
			const string __id = "receptacleMissionStamp.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Date goes as an object reference and the int as a Java int, unconverted.
		/// </summary>
		[Register ("sendAppDate", "(Ljava/util/Date;I)V", "GetSendAppDate_Ljava_util_Date_IHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date p0, int p1)
		{
			const string __id = "sendAppDate.(Ljava/util/Date;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes a string and an IWatchIFReceptorOutput to sendHomeMenuData.
		/// </summary>
		[Register ("sendHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void SendHomeMenuData (string p0, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p1)
		{
			const string __id = "sendHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V";
			// The string is converted before the try, so the finally only deletes a reference that
			// was actually created.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string local reference is deleted, while the observer wrapper is only kept
				// alive; the two arguments are cleaned up differently.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The only method here that returns a value: one string in and one string out.
		/// </summary>
		[Register ("sendLastPointCountryCode", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendLastPointCountryCode_Ljava_lang_String_Handler")]
		public virtual unsafe string SendLastPointCountryCode (string p0)
		{
			const string __id = "sendLastPointCountryCode.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeVirtualObjectMethod returns the Java result as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is converted inside the try, so the argument reference is freed only
				// after the result has been read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Passes a Context and two strings; each string gets its own local reference.
		/// </summary>
		[Register ("showMissionAllData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowMissionAllData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowMissionAllData (global::Android.Content.Context p0, string p1, string p2)
		{
			const string __id = "showMissionAllData.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both string references are deleted and the Context is kept alive until this
				// point.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same marshalling as ShowMissionAllData, with a single string.
		/// </summary>
		[Register ("showMissionDetail", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowMissionDetail_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowMissionDetail (global::Android.Content.Context p0, string p1)
		{
			const string __id = "showMissionDetail.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Takes only a Context, so no string conversion is needed.
		/// </summary>
		[Register ("showUnitSetting", "(Landroid/content/Context;)V", "GetShowUnitSetting_Landroid_content_Context_Handler")]
		public virtual unsafe void ShowUnitSetting (global::Android.Content.Context p0)
		{
			const string __id = "showUnitSetting.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes a Context, a Java boolean and a string, in that order.
		/// </summary>
		[Register ("showWalkThrough", "(Landroid/content/Context;ZLjava/lang/String;)V", "GetShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_Handler")]
		public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, bool p1, string p2)
		{
			const string __id = "showWalkThrough.(Landroid/content/Context;ZLjava/lang/String;)V";
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The bool is passed directly as a JNI boolean (Z).
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes an IEXTGravityMasterGeocodingObserver and a string. The observer's two methods
		/// each take one int.
		/// </summary>
		[Register ("unknownDatafix", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V", "GetUnknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_Handler")]
		public virtual unsafe void UnknownDatafix (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterGeocodingObserver p0, string p1)
		{
			const string __id = "unknownDatafix.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the string reference is deleted here; the observer is kept alive, not
				// released.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}
	}
}
