/*
 * Exposes the Java class ThreeDMapPresenter to C#, plus IThreeDMapOutputInvoker, a wrapper for
 * Java objects that implement ThreeDMapOutput but have no C# counterpart. The presenter's
 * constructor takes an IThreeDMapOutput; the static GoThreeDMap and the virtual LoadData and
 * SetJson pack their arguments into JNI argument arrays and call the Java method of the same name.
 * Calls from Java come back through the static n_ methods, which find the C# object for the Java
 * this and forward to its virtual member or interface method. Strings sent to Java are created as
 * local references and freed after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed {
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput", DoNotGenerateAcw=true)]
	internal class IThreeDMapOutputInvoker : Java.Lang.Object, IThreeDMapOutput {
		/// <summary>
		/// Resolves the ThreeDMapOutput interface class; Validate checks handles against it before
		/// they are wrapped.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput", typeof (IThreeDMapOutputInvoker));
		/// <summary>
		/// Global reference to the wrapped object's own class, used for method lookups and released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IThreeDMapOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IThreeDMapOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object of the wrong type
			// is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.threed.ThreeDMapOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion keeps a repeated Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IThreeDMapOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that would not outlive this JNI frame, so it
			// is promoted to a global one and the local freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setJson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IThreeDMapOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.IThreeDMapOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to a C# string without taking over its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetJson (p0);
		}
#pragma warning restore 0169

		IntPtr id_setJson_Ljava_lang_String_;
		public unsafe void SetJson (string p0)
		{
			// Cached per instance after the first lookup on the object's own class.
			if (id_setJson_Ljava_lang_String_ == IntPtr.Zero)
				id_setJson_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setJson", "(Ljava/lang/String;)V");
			// NewString creates a local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setJson_Ljava_lang_String_, __args);
			// Frees the local string reference once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapPresenter", DoNotGenerateAcw=true)]
	public class ThreeDMapPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IThreeDMapUseCaseOutput {
		/// <summary>
		/// Per-type table that resolves the Java class ThreeDMapPresenter and looks up its members
		/// by JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapPresenter", typeof (ThreeDMapPresenter));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, lets the runtime tell a plain ThreeDMapPresenter from a C# subclass
		/// when choosing how to call Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected ThreeDMapPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning disable 169
		/// <summary>
		/// Callback delegates for the two overridable methods, filled on first request by their
		/// handler getters.
		/// </summary>
		static Delegate cb_loadData_I;
		static Delegate cb_setJson_Ljava_lang_String_;
#pragma warning restore 169

		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput;)V", "")]
		public unsafe ThreeDMapPresenter (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.IThreeDMapOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A C# subclass activated from Java already has a handle, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing GetType() lets a C# subclass get a Java object of its own class;
				// SetHandle binds it to this wrapper before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput;)V", this, __args);
			} finally {
				// Keeps p0 alive until construction has finished, so its handle stays valid during
				// the Java call.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("goThreeDMap", "(Landroid/content/Context;IZZ)V", "")]
		public static unsafe void GoThreeDMap (global::Android.Content.Context p0, int p1, bool p2, bool p3)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// p1 is passed as a Java int and p2 and p3 as Java booleans, in the order of the
				// signature.
				_members.StaticMethods.InvokeVoidMethod ("goThreeDMap.(Landroid/content/Context;IZZ)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of LoadData(int); builds the delegate once and reuses
		/// it.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer: the reference belongs to the calling Java frame and must not be taken
			// over or freed here.
			global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.ThreeDMapPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadData (p0);
		}
#pragma warning restore 0169

		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// For a C# subclass the Java method is called non-virtually, so an override that calls
			// the base does not recurse into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java string is converted to C# before forwarding to the virtual SetJson, which a
			// subclass may override.
			global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.ThreeDMapPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetJson (JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer));
		}
#pragma warning restore 0169

		[Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler")]
		public virtual unsafe void SetJson (string p0)
		{
			// The local string reference created here is owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setJson.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always
				// freed.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
