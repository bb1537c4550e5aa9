/*
 * Binds two Java classes: an Animation subclass built from a View and two ints, and a presenter
 * built from a View that exposes a Bitmap getter, two imageChange overloads, recycle and
 * toggleColor. The animation wrapper adds only a constructor; all other behaviour comes from the
 * Java side and the inherited Animation binding. The presenter's C# members send calls to Java
 * through its static _members table. The static n_ methods, reached through the handler names in
 * the Register attributes, carry Java calls back to the virtual C# members, so managed subclasses
 * can override them.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ImageListAnimation']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/create/ImageListAnimation", DoNotGenerateAcw=true)]
	public class ImageListAnimation : global::Android.Views.Animations.Animation {
		/// <summary>
		/// Raw JNI class handle kept by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the inherited Animation and Java.Lang.Object code resolve members against this
		/// Java class rather than the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType come from _members, letting the runtime distinguish a
		/// managed subclass from this wrapper when choosing virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the reference, and no Java constructor runs.
		/// </summary>
		protected ImageListAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ImageListAnimation']/constructor[@name='ImageListAnimation' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/view/View;II)V", "")]
		public unsafe ImageListAnimation (global::Android.Views.View p0, int p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when the runtime activates a managed subclass for an object Java
			// constructed; creating another Java object here would orphan that one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// p0 goes as its handle, or IntPtr.Zero when null; the two ints are copied by
				// value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// StartCreateInstance creates the Java object, or for a managed subclass only
				// allocates it; SetHandle must adopt the local reference before
				// FinishCreateInstance runs the constructor, so callbacks made during construction
				// find this peer.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;II)V", this.GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;II)V", this, __args);
			} finally {
				// Only the View wrapper owns a handle that must stay valid through the call; the
				// ints need no KeepAlive.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static member table binding the Java class name to this type; shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/create/ImageListAnimation", typeof (ImageListAnimation));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/create/ShareStepTrackerPreviewPresenter", DoNotGenerateAcw=true)]
	public class ShareStepTrackerPreviewPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle kept by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this class's member table for method resolution.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, so they always describe the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object for the runtime without running a Java constructor.
		/// </summary>
		protected ShareStepTrackerPreviewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each bound method has one cached delegate like this, null until its Get…Handler first
		/// runs.
		/// </summary>
		static Delegate cb_getImage;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback once through JNINativeWrapper.CreateDelegate, which wraps n_GetImage
		/// in the runtime's exception handling, then returns the cached copy.
		/// </summary>
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImage);
			return cb_getImage;
		}

		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Bitmap as the return
			// value, independent of the managed wrapper's own reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning restore 0169

		static Delegate cb_imageChange_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetImageChange_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_imageChange_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_imageChange_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ImageChange_Landroid_content_Context_Ljava_lang_String_);
			return cb_imageChange_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ImageChange_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString converts the Java String to a managed string; DoNotTransfer leaves the
			// caller's reference untouched.
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ImageChange (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_imageChange_I;
#pragma warning disable 0169
		static Delegate GetImageChange_IHandler ()
		{
			if (cb_imageChange_I == null)
				cb_imageChange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ImageChange_I);
			return cb_imageChange_I;
		}

		static void n_ImageChange_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the one-int overload through the virtual method, so overrides are
			// honoured.
			__this.ImageChange (p0);
		}
#pragma warning restore 0169

		static Delegate cb_recycle;
#pragma warning disable 0169
		static Delegate GetRecycleHandler ()
		{
			if (cb_recycle == null)
				cb_recycle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Recycle);
			return cb_recycle;
		}

		static void n_Recycle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards through the virtual Recycle, so a subclass override runs.
			__this.Recycle ();
		}
#pragma warning restore 0169

		static Delegate cb_toggleColor;
#pragma warning disable 0169
		static Delegate GetToggleColorHandler ()
		{
			if (cb_toggleColor == null)
				cb_toggleColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ToggleColor);
			return cb_toggleColor;
		}

		static void n_ToggleColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Create.ShareStepTrackerPreviewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards through the virtual ToggleColor, so a subclass override runs.
			__this.ToggleColor ();
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Bitmap Image {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/method[@name='getImage' and count(parameter)=0]"
			[Register ("getImage", "()Landroid/graphics/Bitmap;", "GetGetImageHandler")]
			get {
				const string __id = "getImage.()Landroid/graphics/Bitmap;";
				// Calls getImage with no arguments and adopts the returned local reference with
				// TransferLocalRef, so the wrapper owns it; a null Java result gives a null
				// Bitmap.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/method[@name='imageChange' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("imageChange", "(Landroid/content/Context;Ljava/lang/String;)V", "GetImageChange_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ImageChange (global::Android.Content.Context p0, string p1)
		{
			const string __id = "imageChange.(Landroid/content/Context;Ljava/lang/String;)V";
			// The Java String is created before the try, so the finally always has a reference to
			// delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference even when the call throws stops repeated calls from
				// filling the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/method[@name='imageChange' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("imageChange", "(I)V", "GetImageChange_IHandler")]
		public virtual unsafe void ImageChange (int p0)
		{
			// The distinct JNI signature in the key selects the one-int overload rather than the
			// Context and String one.
			const string __id = "imageChange.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/method[@name='recycle' and count(parameter)=0]"
		[Register ("recycle", "()V", "GetRecycleHandler")]
		public virtual unsafe void Recycle ()
		{
			const string __id = "recycle.()V";
			// No arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/method[@name='toggleColor' and count(parameter)=0]"
		[Register ("toggleColor", "()V", "GetToggleColorHandler")]
		public virtual unsafe void ToggleColor ()
		{
			const string __id = "toggleColor.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.create']/class[@name='ShareStepTrackerPreviewPresenter']/constructor[@name='ShareStepTrackerPreviewPresenter' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register (".ctor", "(Landroid/view/View;)V", "")]
		public unsafe ShareStepTrackerPreviewPresenter (global::Android.Views.View p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object during subclass
			// activation.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// For this exact type the object is built here; for a managed subclass it is only
				// allocated, and FinishCreateInstance runs the constructor once SetHandle has
				// adopted the local reference.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;)V", this.GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; class_ref, the thresholds and every call above
		/// use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/create/ShareStepTrackerPreviewPresenter", typeof (ShareStepTrackerPreviewPresenter));
	}
}
