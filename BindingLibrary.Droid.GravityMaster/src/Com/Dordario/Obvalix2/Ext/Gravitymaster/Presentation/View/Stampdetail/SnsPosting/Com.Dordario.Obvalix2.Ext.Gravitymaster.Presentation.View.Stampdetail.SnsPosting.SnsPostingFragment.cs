/*
 * Exposes a Java fragment class to C# as a managed wrapper. Calls to ButtonVisible, KillKeyboard
 * and OnClick from C# are forwarded through JNI to the Java methods, which are looked up by name
 * and signature. The n_ handlers run the other way: they find the managed wrapper for a Java
 * instance and call its C# virtual method, so a C# subclass override can run. The shared _members
 * table holds the Java class used by construction and by every invocation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Stampdetail.SnsPosting {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.stampdetail.SnsPosting']/class[@name='SnsPostingFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/stampdetail/SnsPosting/SnsPostingFragment", DoNotGenerateAcw=true)]
	public class SnsPostingFragment : global::Android.App.Fragment, global::Android.Views.View.IOnClickListener {
		/// <summary>
		/// Caches the JNI lookups for this Java class; every property, constructor call and method
		/// call below goes through this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/stampdetail/SnsPosting/SnsPostingFragment", typeof (SnsPostingFragment));

		/// <summary>
		/// Hides the base class_ref, so code using this type gets this Java class's handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell whether the object is exactly
		/// this type or a managed subclass when it dispatches a virtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether the wrapper takes over
		/// the given reference.
		/// </summary>
		protected SnsPostingFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_buttonVisible;
#pragma warning disable 0169
		static Delegate GetButtonVisibleHandler ()
		{
			// The delegate is created on first request and reused on later calls.
			if (cb_buttonVisible == null)
				cb_buttonVisible = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ButtonVisible);
			return cb_buttonVisible;
		}

		static void n_ButtonVisible (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference with the caller, and the ! assumes a managed
			// wrapper can be found for that reference.
			global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Stampdetail.SnsPosting.SnsPostingFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ButtonVisible ();
		}
#pragma warning restore 0169

		static Delegate? cb_killKeyboard;
#pragma warning disable 0169
		static Delegate GetKillKeyboardHandler ()
		{
			if (cb_killKeyboard == null)
				cb_killKeyboard = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_KillKeyboard);
			return cb_killKeyboard;
		}

		static void n_KillKeyboard (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed wrapper in the same way as the handler above, so an override of
			// KillKeyboard receives the call.
			global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Stampdetail.SnsPosting.SnsPostingFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KillKeyboard ();
		}
#pragma warning restore 0169

		static Delegate? cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Stampdetail.SnsPosting.SnsPostingFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Stampdetail.SnsPosting.SnsPostingFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is null when Java passes a null View.
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.stampdetail.SnsPosting']/class[@name='SnsPostingFragment']/constructor[@name='SnsPostingFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SnsPostingFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Creates the Java instance for the runtime type GetType(), so a subclass gets its own
			// Java counterpart.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor finishes, so callbacks made
			// during construction can find this wrapper.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.stampdetail.SnsPosting']/class[@name='SnsPostingFragment']/method[@name='buttonVisible' and count(parameter)=0]"
		[Register ("buttonVisible", "()V", "GetButtonVisibleHandler")]
		public virtual unsafe void ButtonVisible ()
		{
			// The string gives the Java name and signature that pick the method to invoke; there
			// are no arguments, so null is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("buttonVisible.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.stampdetail.SnsPosting']/class[@name='SnsPostingFragment']/method[@name='killKeyboard' and count(parameter)=0]"
		[Register ("killKeyboard", "()V", "GetKillKeyboardHandler")]
		public virtual unsafe void KillKeyboard ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("killKeyboard.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.stampdetail.SnsPosting']/class[@name='SnsPostingFragment']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View? p0)
		{
			// One argument slot on the stack for the single View parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null View is sent as a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
		}

	}
}
