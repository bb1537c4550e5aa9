/*
 * Binds the Java steptracker WatchIFReceptor: a set of void show methods that call into Java, plus
 * nested Java data classes whose properties map to Java instance fields. Each show method turns
 * its string arguments into JNI local references and fills a stack-allocated argument array in
 * parameter order. It then calls the Java method virtually through _members by its
 * name-and-signature key. In finally, it keeps object arguments alive and deletes the string
 * references. Data-class properties read or write the Java field on every access, keyed by field
 * name and JNI type code, so no value is held in managed code. ProfileSetting, STWLocalManager and
 * StepTrackerData bind no public constructor here, so managed code gets them by wrapping Java
 * objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin {
	public partial class WatchIFReceptor {

		/// <summary>
		/// Java class lookup for the outer type; every show method resolves its Java method ID
		/// through this by its __id key, so the JNI name must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

		/// <summary>
		/// Register gives the Java name, the JNI signature and the connector used when a managed
		/// subclass overrides this method for Java callers.
		/// </summary>
		[Register ("showIntervalDetail", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowIntervalDetail_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowIntervalDetail (global::Android.Content.Context p0, string p1, string p2)
		{
			// The key is name.signature; the first call looks the method up and later calls reuse
			// it. A signature that differs from the Java declaration fails only when the method is
			// called.
			const string __id = "showIntervalDetail.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			// Each string becomes a new JNI local reference owned by this method; both are deleted
			// in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Everything after the strings exist runs in try, so the local references are deleted
			// even if the Java method throws.
			try {
				// One slot per Java parameter, in signature order; stackalloc keeps the array on
				// the stack for this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A Context is passed by its JNI handle, and a null Context becomes a zero handle,
				// which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Virtual dispatch, so a Java subclass override of showIntervalDetail runs rather
				// than the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds p0 reachable until the Java call has returned, so its wrapper
				// cannot be collected and its handle released while Java still uses it.
				GC.KeepAlive (p0);
				// Local references otherwise pile up until control returns to Java, and a
				// long-running caller can exhaust the local reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Same three-parameter shape as ShowIntervalDetail (a Context and two strings), with the
		/// same cleanup.
		/// </summary>
		[Register ("showIntervalList", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowIntervalList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowIntervalList (global::Android.Content.Context p0, string p1, string p2)
		{
			const string __id = "showIntervalList.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup mirrors ShowIntervalDetail: p0 is kept alive, and both local strings are
				// deleted even when the call throws.
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Also a Context plus two strings; the key names the Java method showProfileSetting.
		/// </summary>
		[Register ("showProfileSetting", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowProfileSetting_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowProfileSetting (global::Android.Content.Context p0, string p1, string p2)
		{
			const string __id = "showProfileSetting.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// p0 comes first, then the two strings, matching the parameter order in the
				// signature (Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Takes a Context and an Intent, both Java objects, so no strings are converted and
		/// nothing needs deleting.
		/// </summary>
		[Register ("showSNSActivity", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetShowSNSActivity_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public virtual unsafe void ShowSNSActivity (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			const string __id = "showSNSActivity.(Landroid/content/Context;Landroid/content/Intent;)V";
			// The try still matters without strings: finally keeps both wrappers alive even if the
			// Java method throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Intent is passed by handle like the Context; a null Intent reaches Java as
				// null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive past the call because only their raw handles were
				// placed in the argument array.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same Context-and-Intent pattern as ShowSNSActivity, keyed to showSNSInterval.
		/// </summary>
		[Register ("showSNSInterval", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetShowSNSInterval_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public virtual unsafe void ShowSNSInterval (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			const string __id = "showSNSInterval.(Landroid/content/Context;Landroid/content/Intent;)V";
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
		/// Context and one string: a single local reference is created and deleted, and the
		/// argument array has two slots.
		/// </summary>
		[Register ("showShareLog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowShareLog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowShareLog (global::Android.Content.Context p0, string p1)
		{
			const string __id = "showShareLog.(Landroid/content/Context;Ljava/lang/String;)V";
			// Only one string is converted, so only one local reference is deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Same shape as ShowShareLog, calling showStopWatchDialog.
		/// </summary>
		[Register ("showStopWatchDialog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowStopWatchDialog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowStopWatchDialog (global::Android.Content.Context p0, string p1)
		{
			const string __id = "showStopWatchDialog.(Landroid/content/Context;Ljava/lang/String;)V";
			// The single string argument becomes one local reference, deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Same shape as ShowShareLog, calling showStopWatchLog.
		/// </summary>
		[Register ("showStopWatchLog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowStopWatchLog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowStopWatchLog (global::Android.Content.Context p0, string p1)
		{
			const string __id = "showStopWatchLog.(Landroid/content/Context;Ljava/lang/String;)V";
			// As in ShowStopWatchDialog, one local string reference is created before the call and
			// deleted after it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// A Context and two strings, like ShowIntervalDetail, calling showStopWatchSetting.
		/// </summary>
		[Register ("showStopWatchSetting", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetShowStopWatchSetting_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowStopWatchSetting (global::Android.Content.Context p0, string p1, string p2)
		{
			const string __id = "showStopWatchSetting.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			// Two strings means two local references, both deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Takes a Context and two booleans; the JNI type Z is a Java boolean.
		/// </summary>
		[Register ("showWalkThrough", "(Landroid/content/Context;ZZ)V", "GetShowWalkThrough_Landroid_content_Context_ZZHandler")]
		public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, bool p1, bool p2)
		{
			// No conversions come before the try because booleans need no JNI objects.
			const string __id = "showWalkThrough.(Landroid/content/Context;ZZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Booleans are passed by value in the argument slots, so nothing is allocated that
				// needs releasing.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only p0 refers to a Java object, so it alone is kept alive.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.xamarin']/class[@name='WatchIFReceptor']/method[@name='showIntervaDifferenceDialog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showIntervaDifferenceDialog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowIntervaDifferenceDialog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowIntervaDifferenceDialog (global::Android.Content.Context p0, string p1)
		{
			// The key must use the Java method name exactly as spelled in the Register attribute,
			// showIntervaDifferenceDialog.
			const string __id = "showIntervaDifferenceDialog.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots: the Context handle and the local string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The two cleanup steps are independent, so their order here, reversed from the
				// other methods, changes nothing.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages", DoNotGenerateAcw=true)]
		public partial class ConnectMessages : global::Java.Lang.Object {
			/// <summary>
			/// ConnectMessages has its own member table keyed by the nested JNI name with $, so its
			/// field and constructor lookups go to that Java class, not to the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages", typeof (ConnectMessages));

			/// <summary>
			/// class_ref exposes the resolved Java class handle of ConnectMessages to other binding
			/// code in this assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base class which Java class and managed
			/// type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime calls this to wrap a ConnectMessages object arriving from Java; transfer
			/// says whether the wrapper owns the handle.
			/// </summary>
			protected ConnectMessages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds the Java no-argument constructor ()V, so managed code can create a new Java
			/// ConnectMessages.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe ConnectMessages () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A handle that is already set means the Java object exists, as when construction
				// starts on the Java side, so no second Java object is made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Passing the runtime type rather than ConnectMessages lets StartCreateInstance
				// handle a managed subclass, which needs its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// SetHandle must run before FinishCreateInstance, because that call works on this
				// object's handle; TransferLocalRef makes the wrapper take over the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java object started above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Maps the Java field title of type java.lang.String; each get and set goes to the
			/// Java field, so values set from Java are seen at once.
			/// </summary>
			[Register ("title")]
			public string Title {
				get {
					// The field read yields a local reference; GetString with TransferLocalRef
					// builds the managed string and deletes that reference.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The new local reference only has to live until SetValue returns, because the
					// Java field then holds the string itself.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// The local reference is deleted even if SetValue throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same string-field pattern as Title, for the Java field detail.
			/// </summary>
			[Register ("detail")]
			public string Detail {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("detail.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("detail.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field buttonTitleOK, read and written like Title.
			/// </summary>
			[Register ("buttonTitleOK")]
			public string ButtonTitleOK {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleOK.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleOK.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field buttonTitleNG, read and written like Title.
			/// </summary>
			[Register ("buttonTitleNG")]
			public string ButtonTitleNG {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("buttonTitleNG.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("buttonTitleNG.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseDailyLog", DoNotGenerateAcw=true)]
		public partial class ExerciseDailyLog : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the nested Java class ExerciseDailyLog, which holds two Java long
			/// fields.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseDailyLog", typeof (ExerciseDailyLog));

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
			/// Wraps an existing Java ExerciseDailyLog when one crosses into managed code.
			/// </summary>
			protected ExerciseDailyLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a new Java ExerciseDailyLog through its no-argument constructor, following
			/// the same steps as ConnectMessages.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe ExerciseDailyLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Maps the Java field stepDaily; J in the key is a Java long, 64 bits like the managed
			/// long, so values pass unchanged.
			/// </summary>
			[Register ("stepDaily")]
			public long StepDaily {
				get {
					// Reads the field's current Java value on every get; nothing is cached in
					// managed code.
					return _members.InstanceFields.GetInt64Value ("stepDaily.J", this);
				}
				set {
					// The write goes straight into the Java object; no range check is done here.
					_members.InstanceFields.SetValue ("stepDaily.J", this, value);
				}
			}

			/// <summary>
			/// Java long field exerciseDaily, with the same access pattern as StepDaily.
			/// </summary>
			[Register ("exerciseDaily")]
			public long ExerciseDaily {
				get {
					return _members.InstanceFields.GetInt64Value ("exerciseDaily.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("exerciseDaily.J", this, value);
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseHourLog", DoNotGenerateAcw=true)]
		public partial class ExerciseHourLog : global::Java.Lang.Object {
			/// <summary>
			/// Member table for ExerciseHourLog, whose seven Java long fields are step0 to step4,
			/// exercise and option.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ExerciseHourLog", typeof (ExerciseHourLog));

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

			protected ExerciseHourLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Public no-argument constructor that creates a Java ExerciseHourLog, with the same
			/// handle check and create steps as ConnectMessages.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe ExerciseHourLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Java long field step0. The step fields differ only in their field-name keys, so a
			/// key copied with the wrong digit silently reads a neighbouring field.
			/// </summary>
			[Register ("step0")]
			public long Step0 {
				get {
					return _members.InstanceFields.GetInt64Value ("step0.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("step0.J", this, value);
				}
			}

			[Register ("step1")]
			public long Step1 {
				get {
					return _members.InstanceFields.GetInt64Value ("step1.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("step1.J", this, value);
				}
			}

			[Register ("step2")]
			public long Step2 {
				get {
					return _members.InstanceFields.GetInt64Value ("step2.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("step2.J", this, value);
				}
			}

			[Register ("step3")]
			public long Step3 {
				get {
					return _members.InstanceFields.GetInt64Value ("step3.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("step3.J", this, value);
				}
			}

			[Register ("step4")]
			public long Step4 {
				get {
					return _members.InstanceFields.GetInt64Value ("step4.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("step4.J", this, value);
				}
			}

			/// <summary>
			/// Java long field exercise, read and written by name like the step fields.
			/// </summary>
			[Register ("exercise")]
			public long Exercise {
				get {
					return _members.InstanceFields.GetInt64Value ("exercise.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("exercise.J", this, value);
				}
			}

			/// <summary>
			/// Java long field option, accessed the same way.
			/// </summary>
			[Register ("option")]
			public long Option {
				get {
					return _members.InstanceFields.GetInt64Value ("option.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("option.J", this, value);
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData", DoNotGenerateAcw=true)]
		public partial class IntervalData : global::Java.Lang.Object {
			/// <summary>
			/// Member table for IntervalData, which mixes Java int fields (I) and string fields.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData", typeof (IntervalData));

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
			/// Wraps an IntervalData coming from Java; transfer says whether the wrapper takes over
			/// the handle.
			/// </summary>
			protected IntervalData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a Java IntervalData with its no-argument constructor; the handle check skips
			/// creation when the Java object already exists.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe IntervalData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// String field title, read into a new managed string on each get.
			/// </summary>
			[Register ("title")]
			public string Title {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("setCount")]
			public int SetCount {
				get {
					// GetInt32Value reads a primitive directly, so unlike string fields there is
					// no reference to delete.
					return _members.InstanceFields.GetInt32Value ("setCount.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("setCount.I", this, value);
				}
			}

			/// <summary>
			/// The Java int fields item1Id to item5Id follow; each is looked up by its own name
			/// key.
			/// </summary>
			[Register ("item1Id")]
			public int Item1Id {
				get {
					return _members.InstanceFields.GetInt32Value ("item1Id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("item1Id.I", this, value);
				}
			}

			[Register ("item2Id")]
			public int Item2Id {
				get {
					return _members.InstanceFields.GetInt32Value ("item2Id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("item2Id.I", this, value);
				}
			}

			[Register ("item3Id")]
			public int Item3Id {
				get {
					return _members.InstanceFields.GetInt32Value ("item3Id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("item3Id.I", this, value);
				}
			}

			[Register ("item4Id")]
			public int Item4Id {
				get {
					return _members.InstanceFields.GetInt32Value ("item4Id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("item4Id.I", this, value);
				}
			}

			[Register ("item5Id")]
			public int Item5Id {
				get {
					return _members.InstanceFields.GetInt32Value ("item5Id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("item5Id.I", this, value);
				}
			}

			/// <summary>
			/// The string fields item1Val to item5Val follow, each creating and deleting a local
			/// reference in its setter.
			/// </summary>
			[Register ("item1Val")]
			public string Item1Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item1Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item1Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item2Val")]
			public string Item2Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item2Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item2Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item3Val")]
			public string Item3Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item3Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item3Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item4Val")]
			public string Item4Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item4Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item4Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item5Val")]
			public string Item5Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item5Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item5Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field totalTime, stored on the Java side as java.lang.String rather than as a
			/// number.
			/// </summary>
			[Register ("totalTime")]
			public string TotalTime {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("totalTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("totalTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field grossTime, with the same access pattern as totalTime.
			/// </summary>
			[Register ("grossTime")]
			public string GrossTime {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("grossTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("grossTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ProfileSetting", DoNotGenerateAcw=true)]
		public partial class ProfileSetting : global::Java.Lang.Object {
			/// <summary>
			/// Member table for ProfileSetting, which has three Java long fields and no public
			/// constructor here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ProfileSetting", typeof (ProfileSetting));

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
			/// With no public constructor bound, managed code obtains ProfileSetting objects by
			/// wrapping Java instances through this constructor.
			/// </summary>
			protected ProfileSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Java long field goalStep, read and written on the Java object on each access.
			/// </summary>
			[Register ("goalStep")]
			public long GoalStep {
				get {
					return _members.InstanceFields.GetInt64Value ("goalStep.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("goalStep.J", this, value);
				}
			}

			/// <summary>
			/// Java long field weight, same pattern as GoalStep.
			/// </summary>
			[Register ("weight")]
			public long Weight {
				get {
					return _members.InstanceFields.GetInt64Value ("weight.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("weight.J", this, value);
				}
			}

			/// <summary>
			/// Java long field height, same pattern as GoalStep.
			/// </summary>
			[Register ("height")]
			public long Height {
				get {
					return _members.InstanceFields.GetInt64Value ("height.J", this);
				}
				set {
					_members.InstanceFields.SetValue ("height.J", this, value);
				}
			}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager", DoNotGenerateAcw=true)]
		public partial class STWLocalManager : global::Java.Lang.Object {
			/// <summary>
			/// Member table for STWLocalManager, a nested Java class bound only for wrapping; no
			/// methods or fields are exposed.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$STWLocalManager", typeof (STWLocalManager));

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
			/// No public constructor is bound, so managed code gets STWLocalManager objects by
			/// wrapping ones from Java.
			/// </summary>
			protected STWLocalManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData", DoNotGenerateAcw=true)]
		public partial class StepTrackerData : global::Java.Lang.Object {
			/// <summary>
			/// Member table for StepTrackerData, whose fields mix Java ints, a java.util.Date and a
			/// java.util.List.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StepTrackerData", typeof (StepTrackerData));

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
			/// StepTrackerData likewise has no public constructor here and is reached by wrapping
			/// Java instances.
			/// </summary>
			protected StepTrackerData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("goalSteps")]
			public int GoalSteps {
				get {
					return _members.InstanceFields.GetInt32Value ("goalSteps.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("goalSteps.I", this, value);
				}
			}

			/// <summary>
			/// Java int field kcal, with the same access pattern as GoalSteps.
			/// </summary>
			[Register ("kcal")]
			public int Kcal {
				get {
					return _members.InstanceFields.GetInt32Value ("kcal.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("kcal.I", this, value);
				}
			}

			/// <summary>
			/// Java int field steps, with the same access pattern as GoalSteps.
			/// </summary>
			[Register ("steps")]
			public int Steps {
				get {
					return _members.InstanceFields.GetInt32Value ("steps.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("steps.I", this, value);
				}
			}

			/// <summary>
			/// Maps the java.util.Date field lastUpdate to a Java.Util.Date wrapper rather than a
			/// managed DateTime.
			/// </summary>
			[Register ("lastUpdate")]
			public global::Java.Util.Date LastUpdate {
				get {
					// GetObject with TransferLocalRef returns a wrapper for the field's object and
					// takes over the local reference from the field read.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("lastUpdate.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// ToLocalJniHandle gives a local reference to the Date's Java object, which is
					// deleted once the field stores it.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("lastUpdate.Ljava/util/Date;", this, new JniObjectReference (native_value));
					} finally {
						// Deleting the local reference does not affect the Date stored in the
						// field, which the Java object now holds.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Maps the java.util.List field data to a non-generic IList; element types are not
			/// checked here.
			/// </summary>
			[Register ("data")]
			public global::System.Collections.IList Data {
				get {
					// FromJniHandle returns an IList over the Java list and takes over the local
					// reference.
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("data.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// JavaList.ToLocalJniHandle turns the managed IList into a Java list reference
					// for the field; the local reference is deleted after the write.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("data.Ljava/util/List;", this, new JniObjectReference (native_value));
					} finally {
						// The local list reference is freed even if the field write fails.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}

		public partial class StopWatchData {

			/// <summary>
			/// Maps the Java string field item1Val of StopWatchData; the fields item1Val to
			/// item10Val share this pattern and differ only in their keys.
			/// </summary>
			[Register ("item1Val")]
			public string Item1Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item1Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The setter creates a local Java string, stores it in the field and deletes
					// the local reference; the field keeps the string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item1Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item2Val")]
			public string Item2Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item2Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item2Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item3Val")]
			public string Item3Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item3Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item3Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item4Val")]
			public string Item4Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item4Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item4Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item5Val")]
			public string Item5Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item5Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item5Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// item6Val to item9Val continue the same pattern; StopWatchData has ten such fields,
			/// against IntervalData's five.
			/// </summary>
			[Register ("item6Val")]
			public string Item6Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item6Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item6Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item7Val")]
			public string Item7Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item7Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item7Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item8Val")]
			public string Item8Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item8Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item8Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("item9Val")]
			public string Item9Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item9Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item9Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// item10Val has a two-digit number in its key, item10Val.Ljava/lang/String;, unlike
			/// the single-digit fields above.
			/// </summary>
			[Register ("item10Val")]
			public string Item10Val {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("item10Val.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("item10Val.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field totalTime of StopWatchData, stored as text on the Java side.
			/// </summary>
			[Register ("totalTime")]
			public string TotalTime {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("totalTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("totalTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Maps the Java boolean field enable; Z in the key is the JNI code for boolean.
			/// </summary>
			[Register ("enable")]
			public bool Enable {
				get {
					// GetBooleanValue reads the Z field and returns it as a managed bool.
					return _members.InstanceFields.GetBooleanValue ("enable.Z", this);
				}
				set {
					// Writes the managed bool into the Java field as a Java boolean.
					_members.InstanceFields.SetValue ("enable.Z", this, value);
				}
			}
		}
	}
}
