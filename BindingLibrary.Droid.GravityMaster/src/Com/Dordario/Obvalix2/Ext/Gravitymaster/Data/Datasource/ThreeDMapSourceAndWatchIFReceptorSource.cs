/*
 * Exposes two Java classes to C# as wrapper objects that forward every call through JNI.
 * ThreeDMapSource offers only construction. WatchIFReceptorSource adds static properties and
 * methods. Each one turns its arguments into JNI values, calls the matching static Java method
 * through the class's _members table, and converts the result back. Java strings created for
 * arguments are deleted after each call, and Java object arguments are kept reachable until the
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource {
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/ThreeDMapSource", DoNotGenerateAcw=true)]
		public partial class ThreeDMapSource : global::Java.Lang.Object {
			/// <summary>
			/// Returns the JNI handle of the Java class, resolved through _members, for code that
			/// needs the raw class reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports this type's own Java class, taken from the same _members table that the
			/// instance and static calls use.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
			/// ownership of javaReference or only borrows it.
			/// </summary>
			protected ThreeDMapSource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ThreeDMapSource () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// A handle is already present when another path has created the Java object.
				// Creating a second Java instance here would leave one of them unused.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The order is required: StartCreateInstance runs the Java no-argument
					// constructor for GetType(), SetHandle takes over that local reference, and
					// only then does FinishCreateInstance complete the setup on this object.
					var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Every JNI lookup in this class is resolved against this Java class name. The __id
			/// strings below have the form "name.signature", for example "getDemoMode.()Z".
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/ThreeDMapSource", typeof (ThreeDMapSource));
		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/WatchIFReceptorSource", DoNotGenerateAcw=true)]
		public partial class WatchIFReceptorSource : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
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

			protected WatchIFReceptorSource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe WatchIFReceptorSource () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Calls the static Java getDemoMode with no arguments on every read; nothing is cached
			/// on the C# side. The "Z" return type maps to bool.
			/// </summary>
			public static unsafe bool DemoMode {
				[global::Android.Runtime.Register ("getDemoMode", "()Z", "")]
				get {
					const string __id = "getDemoMode.()Z";
					try {
						var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Reads the Java static isFirstTime each time the property is accessed, with no
			/// arguments, and returns the Java boolean as bool.
			/// </summary>
			public static unsafe bool IsFirstTime {
				[global::Android.Runtime.Register ("isFirstTime", "()Z", "")]
				get {
					const string __id = "isFirstTime.()Z";
					try {
						var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// "()I" marks a Java int result, so InvokeInt32Method returns it unchanged as a C#
			/// int.
			/// </summary>
			public static unsafe int LastStampId {
				[global::Android.Runtime.Register ("getLastStampId", "()I", "")]
				get {
					const string __id = "getLastStampId.()I";
					try {
						var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
						return __rm;
					} finally {
					}
				}
			}

			[global::Android.Runtime.Register ("existsGroup", "()Z", "")]
			public static unsafe bool ExistsGroup ()
			{
				const string __id = "existsGroup.()Z";
				try {
					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Passes one wrapped Java object and returns the Java boolean result.
			/// </summary>
			[global::Android.Runtime.Register ("receptacleMissionStamp", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)Z", "")]
			public static unsafe bool ReceptacleMissionStamp (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0)
			{
				const string __id = "receptacleMissionStamp.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)Z";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null p0 reaches Java as a null reference (IntPtr.Zero). Otherwise its
					// existing handle is passed and no copy is made.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
					return __rm;
				} finally {
					// Keeps p0 from being collected, and its handle released, while the Java call
					// is still using that handle.
					GC.KeepAlive (p0);
				}
			}

			[global::Android.Runtime.Register ("sendHomeMenuData", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp;", "")]
			public static unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStamp SendHomeMenuData (string p0)
			{
				// The Java string is created before the try block so that the finally block can
				// delete it, even when the Java method throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				const string __id = "sendHomeMenuData.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// GetObject takes over the returned local reference and wraps it as a
					// MissionStamp. A null result from Java comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStamp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// The parameter is a boxed Java Boolean rather than bool, so callers can also pass
			/// null, which reaches Java as null.
			/// </summary>
			[global::Android.Runtime.Register ("setDemoMode", "(Ljava/lang/Boolean;)V", "")]
			public static unsafe void SetDemoMode (global::Java.Lang.Boolean p0)
			{
				const string __id = "setDemoMode.(Ljava/lang/Boolean;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Marshals p0 in the same way as SetDemoMode: null becomes a null reference, otherwise
			/// its handle is passed, and it is kept alive until the call ends.
			/// </summary>
			[global::Android.Runtime.Register ("setFirstTime", "(Ljava/lang/Boolean;)V", "")]
			public static unsafe void SetFirstTime (global::Java.Lang.Boolean p0)
			{
				const string __id = "setFirstTime.(Ljava/lang/Boolean;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			[global::Android.Runtime.Register ("unknownDatafix", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V", "")]
			public static unsafe void UnknownDatafix (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterGeocodingObserver p0, string p1)
			{
				// Only p1 needs a new Java string. p0 already wraps a Java object, so its handle
				// is passed directly.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				const string __id = "unknownDatafix.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V";
				try {
					var __args = stackalloc JniArgumentValue [2];
					// The argument order must match the signature: the observer first, then the
					// string.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (native_p1);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Releases the temporary string and keeps the observer alive until after the
					// call, whether it succeeds or throws.
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Binds this class's JNI lookups to the WatchIFReceptorSource Java class; all the
			/// static calls above resolve their __id against it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/WatchIFReceptorSource", typeof (WatchIFReceptorSource));
		}
	}

#pragma warning restore 1591
