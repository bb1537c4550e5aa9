/*
 * Lets managed code build a Java presenter from a View and a settings listener and call its two
 * methods, and lets Java calls to those methods reach managed overrides. Outgoing calls pack their
 * arguments into a stack array of JNI values and invoke the Java method through the static
 * _members table. Incoming calls arrive at the static n_ methods, which the runtime finds through
 * the handler names in the Register attributes and which forward to the virtual C# methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Setting
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.setting']/class[@name='BirthdaySelectPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/setting/BirthdaySelectPresenter", DoNotGenerateAcw=true)]
	public class BirthdaySelectPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so its method lookups resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the runtime can tell this
		/// wrapper apart from a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; no Java constructor runs.
		/// </summary>
		protected BirthdaySelectPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Callback delegate for initializeViews, built on first request and then reused.
		/// </summary>
		static Delegate cb_initializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_;
		[global::Android.Runtime.Register("initializeViews", "(Ljava/util/Date;Landroid/widget/DatePicker$OnDateChangedListener;)V", "GetInitializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_Handler")]
		public virtual unsafe void InitializeViews (global::Java.Util.Date p0, global::Android.Widget.DatePicker.IOnDateChangedListener p1)
		{
			// Method name plus JNI signature; _members resolves and caches the method ID from this
			// key.
			const string __id = "initializeViews.(Ljava/util/Date;Landroid/widget/DatePicker$OnDateChangedListener;)V";
			try {
				// One stack slot per argument; a null Date or listener goes to Java as
				// IntPtr.Zero, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// For a managed subclass the call goes non-virtually to this Java class's method,
				// so an override that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the JNI call returns, even if it throws, so
				// their handles stay valid during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The runtime calls this, by the name in the Register attribute, to get the native
		/// callback for initializeViews.
		/// </summary>
		static Delegate GetInitializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_Handler ()
		{
			if (cb_initializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_ == null)
				cb_initializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_);
			return cb_initializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_;
		}

		static void n_InitializeViews_Ljava_util_Date_Landroid_widget_DatePicker_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer because these JNI references belong to the Java caller and must not be
			// released here.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Setting.BirthdaySelectPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Setting.BirthdaySelectPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.DatePicker.IOnDateChangedListener p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.DatePicker.IOnDateChangedListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InitializeViews (p0, p1);
		}

		static Delegate cb_onDateChanged_III;
		[global::Android.Runtime.Register("onDateChanged", "(III)V", "GetOnDateChanged_IIIHandler")]
		public virtual unsafe void OnDateChanged (int p0, int p1, int p2)
		{
			const string __id = "onDateChanged.(III)V";
			// Only ints are passed, copied by value, so no try/finally or KeepAlive is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetOnDateChanged_IIIHandler ()
		{
			if (cb_onDateChanged_III == null)
				cb_onDateChanged_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_OnDateChanged_III);
			return cb_onDateChanged_III;
		}

		static void n_OnDateChanged_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Setting.BirthdaySelectPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Setting.BirthdaySelectPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDateChanged (p0, p1, p2);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.setting']/class[@name='BirthdaySelectPresenter']/constructor[@name='BirthdaySelectPresenter' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog.SettingsItemSelectListener']]"
		[Register (".ctor", "(Landroid/view/View;Lcom/dordario/obvalix2/ext/steptracker/presentation/view/setting/dialog/SettingsItemSelectListener;)V", "")]
		public unsafe BirthdaySelectPresenter (global::Android.Views.View p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListener p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime activates a managed subclass for an object
			// Java built, so no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// StartCreateInstance builds the object for this exact type; for a subclass it
				// only allocates, and FinishCreateInstance runs the constructor after SetHandle
				// has adopted the local reference.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;Lcom/dordario/obvalix2/ext/steptracker/presentation/view/setting/dialog/SettingsItemSelectListener;)V", this.GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;Lcom/dordario/obvalix2/ext/steptracker/presentation/view/setting/dialog/SettingsItemSelectListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; every member above reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/setting/BirthdaySelectPresenter", typeof (BirthdaySelectPresenter));
	}
}
