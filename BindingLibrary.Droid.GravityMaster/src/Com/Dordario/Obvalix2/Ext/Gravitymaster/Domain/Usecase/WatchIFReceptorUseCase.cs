/*
 * Wraps the Java class WatchIFReceptorUseCase so managed code can create it, call its methods and
 * subclass it. Each call from C# converts its arguments to JNI values and forwards them through
 * the shared _members table with a constant "name.signature" id. Any temporary Java strings are
 * released afterwards. Each overridable Java method has a static delegate field, a Get…Handler
 * that builds it lazily, and an n_… callback. When a managed subclass overrides the virtual
 * member, Java calls land in the callback, which recovers the managed instance and arguments and
 * dispatches to the override. FirstTime, LastStampId and the methods route through handlers this
 * way, while DemoMode only forwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/WatchIFReceptorUseCase", DoNotGenerateAcw=true)]
	public class WatchIFReceptorUseCase : global::Java.Lang.Object {
		/// <summary>
		/// One JniPeerMembers instance serves every object of this class. It binds the Java class
		/// name to this managed type and resolves the member behind each __id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/WatchIFReceptorUseCase", typeof (WatchIFReceptorUseCase));

		/// <summary>
		/// Internal, so other types in this assembly can read the Java class handle. It is read
		/// through _members on each access rather than held in a field of its own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class is the declared class held by _members. No per-instance global
		/// reference is created, so no Dispose override is needed to release one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object. The transfer argument states whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected WatchIFReceptorUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the isFirstTime callback. The static field keeps it alive while Java
		/// may call it.
		/// </summary>
		static Delegate cb_isFirstTime;
#pragma warning disable 0169
		static Delegate GetIsFirstTimeHandler ()
		{
			// Built only on the first request; later requests return the same delegate instance.
			if (cb_isFirstTime == null)
				cb_isFirstTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstTime);
			return cb_isFirstTime;
		}

		/// <summary>
		/// Runs when Java calls isFirstTime on an object whose managed type overrides FirstTime. It
		/// finds the managed peer for native__this without taking ownership of the handle, then
		/// returns the property value as the JNI boolean.
		/// </summary>
		static bool n_IsFirstTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstTime;
		}
#pragma warning restore 0169

		static Delegate cb_setFirstTime_Z;
#pragma warning disable 0169
		static Delegate GetSetFirstTime_ZHandler ()
		{
			if (cb_setFirstTime_Z == null)
				cb_setFirstTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFirstTime_Z);
			return cb_setFirstTime_Z;
		}

		/// <summary>
		/// Counterpart for setFirstTime. The boolean arrives already converted to bool and goes
		/// through the FirstTime setter, so an overriding setter in a subclass runs.
		/// </summary>
		static void n_SetFirstTime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstTime = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// DemoMode is not virtual, so a subclass cannot override it. Both accessors go straight to
		/// the Java getDemoMode and setDemoMode; the getter passes null because it has no
		/// arguments.
		/// </summary>
		public unsafe bool DemoMode {
			[Register ("getDemoMode", "()Z", "GetGetDemoModeHandler")] get {
				const string __id = "getDemoMode.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setDemoMode", "(Z)V", "")] set {
				const string __id = "setDemoMode.(Z)V";
				// A single stack-allocated slot holds the bool. It only has to live until the JNI
				// call returns, which happens before the setter exits.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// FirstTime maps onto the Java pair isFirstTime and setFirstTime. Each accessor names its
		/// handler in Register, so Java-side calls reach a managed override through n_IsFirstTime
		/// or n_SetFirstTime_Z.
		/// </summary>
		public virtual unsafe bool FirstTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='isFirstTime' and count(parameter)=0]"
			[Register ("isFirstTime", "()Z", "GetIsFirstTimeHandler")] get {
				const string __id = "isFirstTime.()Z";
				// The call is virtual on the Java object, so a Java-side override of isFirstTime
				// is used as well.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='setFirstTime' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setFirstTime", "(Z)V", "GetSetFirstTime_ZHandler")] set {
				const string __id = "setFirstTime.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getLastStampId;
#pragma warning disable 0169
		static Delegate GetGetLastStampIdHandler ()
		{
			if (cb_getLastStampId == null)
				cb_getLastStampId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLastStampId);
			return cb_getLastStampId;
		}

		/// <summary>
		/// Runs when Java calls getLastStampId and returns the managed LastStampId, which a
		/// subclass may override.
		/// </summary>
		static int n_GetLastStampId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastStampId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only getLastStampId is mapped, and its Java int comes back as a C# int.
		/// </summary>
		public virtual unsafe int LastStampId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='getLastStampId' and count(parameter)=0]"
			[Register ("getLastStampId", "()I", "GetGetLastStampIdHandler")] get {
				const string __id = "getLastStampId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_existsGroup;
#pragma warning disable 0169
		static Delegate GetExistsGroupHandler ()
		{
			if (cb_existsGroup == null)
				cb_existsGroup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ExistsGroup);
			return cb_existsGroup;
		}

		/// <summary>
		/// Callback for existsGroup. The bool from the managed ExistsGroup goes back to Java as its
		/// boolean result.
		/// </summary>
		static bool n_ExistsGroup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExistsGroup ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='existsGroup' and count(parameter)=0]"
		[Register ("existsGroup", "()Z", "GetExistsGroupHandler")]
		public virtual unsafe bool ExistsGroup ()
		{
			// The __id joins the Java method name and its JNI signature. Both must match the Java
			// class exactly, or the lookup fails when the method is called.
			const string __id = "existsGroup.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate cb_initializeDemoData;
#pragma warning disable 0169
		static Delegate GetInitializeDemoDataHandler ()
		{
			if (cb_initializeDemoData == null)
				cb_initializeDemoData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitializeDemoData);
			return cb_initializeDemoData;
		}

		/// <summary>
		/// Callback for initializeDemoData. It has no arguments beyond the instance and returns
		/// nothing to Java.
		/// </summary>
		static void n_InitializeDemoData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitializeDemoData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='initializeDemoData' and count(parameter)=0]"
		[Register ("initializeDemoData", "()V", "GetInitializeDemoDataHandler")]
		public virtual unsafe void InitializeDemoData ()
		{
			// The argument pointer is null because the Java method takes no parameters.
			const string __id = "initializeDemoData.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/constructor[@name='WatchIFReceptorUseCase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptorUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached to this object, construction stops here, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// StartCreateInstance receives GetType(), so the Java object is chosen for the
				// actual managed type, including a subclass. SetHandle then binds this object to
				// the new reference and takes over its local reference. FinishCreateInstance
				// completes construction with the ()V constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_isDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
#pragma warning disable 0169
		static Delegate GetIsDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
		{
			if (cb_isDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ == null)
				cb_isDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IsDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
			return cb_isDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		}

		/// <summary>
		/// Callback for isDisplayed. The output argument is wrapped as IWatchIFReceptorOutput
		/// without taking ownership, so Java keeps its reference.
		/// </summary>
		static void n_IsDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsDisplayed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='isDisplayed' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.xamarin.WatchIFReceptor.WatchIFReceptorOutput']]"
		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetIsDisplayed_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
		public virtual unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as IntPtr.Zero, which Java sees as null. Otherwise the handle
				// of the Java object behind p0 is passed; the cast throws InvalidCastException if
				// p0 is not a Java.Lang.Object.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "isDisplayed.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds p0 until the Java call returns, so its wrapper cannot be
				// collected and its handle released while the raw handle is in use.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_receptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_;
#pragma warning disable 0169
		static Delegate GetReceptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_Handler ()
		{
			if (cb_receptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ == null)
				cb_receptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReceptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_);
			return cb_receptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_;
		}

		/// <summary>
		/// Callback for receptacleMissionStamp. It wraps the MissionStampDateList argument and
		/// returns the bool from the managed method to Java.
		/// </summary>
		static bool n_ReceptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ReceptacleMissionStamp (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='receptacleMissionStamp' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.xamarin.WatchIFReceptor.MissionStampDateList']]"
		[Register ("receptacleMissionStamp", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)Z", "GetReceptacleMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStampDateList_Handler")]
		public virtual unsafe bool ReceptacleMissionStamp (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStampDateList p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "receptacleMissionStamp.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStampDateList;)Z";
				// The boolean result is returned from inside try, and the finally block still
				// keeps p0 alive until the call has finished.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_sendAppDate_Ljava_util_Date_D;
#pragma warning disable 0169
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			if (cb_sendAppDate_Ljava_util_Date_D == null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// Callback for sendAppDate. The java.util.Date is wrapped as Java.Util.Date, and the
		/// double arrives as a plain value.
		/// </summary>
		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendAppDate (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='sendAppDate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
		[Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public virtual unsafe void SendAppDate (global::Java.Util.Date p0, double p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only the Date needs a handle and KeepAlive; the double p1 is copied into its
				// slot by value.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				const string __id = "sendAppDate.(Ljava/util/Date;D)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_;
#pragma warning disable 0169
		static Delegate GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_Handler ()
		{
			if (cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_ == null)
				cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_);
			return cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_;
		}

		/// <summary>
		/// Callback for sendHomeMenuData. GetString copies the Java string into a managed string
		/// and leaves its reference with Java. The second argument is wrapped as
		/// IWatchIFReceptorUseCaseOutput.
		/// </summary>
		static void n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IWatchIFReceptorUseCaseOutput p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IWatchIFReceptorUseCaseOutput> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendHomeMenuData (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='sendHomeMenuData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dordario.obvalix2.ext.gravitymaster.domain.usecase.WatchIFReceptorUseCaseOutput']]"
		[Register ("sendHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/WatchIFReceptorUseCaseOutput;)V", "GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_gravitymaster_domain_usecase_WatchIFReceptorUseCaseOutput_Handler")]
		public virtual unsafe void SendHomeMenuData (string p0, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IWatchIFReceptorUseCaseOutput p1)
		{
			// NewString creates a Java string local reference that this method owns. The finally
			// block deletes it even when the call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				const string __id = "sendHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/WatchIFReceptorUseCaseOutput;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// p1 is only kept alive, not deleted, because its reference belongs to its wrapper
				// rather than to this method.
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_sendLastPointCountryCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendLastPointCountryCode_Ljava_lang_String_Handler ()
		{
			if (cb_sendLastPointCountryCode_Ljava_lang_String_ == null)
				cb_sendLastPointCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SendLastPointCountryCode_Ljava_lang_String_);
			return cb_sendLastPointCountryCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for sendLastPointCountryCode. It copies the Java string argument, calls the
		/// managed method, and hands its result back to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_SendLastPointCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.SendLastPointCountryCode (p0);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='sendLastPointCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendLastPointCountryCode", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendLastPointCountryCode_Ljava_lang_String_Handler")]
		public virtual unsafe string SendLastPointCountryCode (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "sendLastPointCountryCode.(Ljava/lang/String;)Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetString copy the returned Java string into a managed
				// string and release the local reference the call produced.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is deleted here, because GetString has already released
				// the result's reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setDeviceName. It copies the Java string argument and passes it to
		/// SetDeviceName.
		/// </summary>
		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceName (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceName (string p0)
		{
			// Same string lifetime as in SendHomeMenuData: create the string, pass it, then delete
			// it in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setDeviceName.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_unknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_Handler ()
		{
			if (cb_unknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_ == null)
				cb_unknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UnknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_);
			return cb_unknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for unknownDatafix. The observer argument is wrapped as
		/// IEXTGravityMasterGeocodingObserver and the string is copied, both without taking
		/// ownership.
		/// </summary>
		static void n_UnknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.WatchIFReceptorUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterGeocodingObserver p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterGeocodingObserver> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UnknownDatafix (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='WatchIFReceptorUseCase']/method[@name='unknownDatafix' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.xamarin.WatchIFReceptor.EXTGravityMasterGeocodingObserver'] and parameter[2][@type='java.lang.String']]"
		[Register ("unknownDatafix", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V", "GetUnknownDatafix_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_EXTGravityMasterGeocodingObserver_Ljava_lang_String_Handler")]
		public virtual unsafe void UnknownDatafix (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.IEXTGravityMasterGeocodingObserver p0, string p1)
		{
			// The string is created before the try, so the finally block runs only once there is a
			// reference to delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				const string __id = "unknownDatafix.(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$EXTGravityMasterGeocodingObserver;Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Two different cleanups apply: the temporary Java string is deleted, while p0 is
				// only kept alive because its reference belongs to its own wrapper.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

	}
}
