/*
 * Binds the Java ThreeDMapPresenter. The class implements the 3D-map use-case output interface and
 * is constructed around an IThreeDMapOutput. The constructor creates the Java instance in the
 * usual three steps: start creation, attach the handle, then finish creation. GoThreeDMap is a
 * static call that passes a Context plus a boolean, an int and a boolean. LoadData(int, bool) and
 * SetJson(string) are instance methods that a managed subclass can override. Their handlers
 * convert the Java arguments before forwarding them, and SetJson's handler turns the Java string
 * into a managed string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed']/class[@name='ThreeDMapPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapPresenter", DoNotGenerateAcw=true)]
	public class ThreeDMapPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an existing Java handle; transfer decides whether this peer takes over the
		/// reference.
		/// </summary>
		protected ThreeDMapPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed']/class[@name='ThreeDMapPresenter']/constructor[@name='ThreeDMapPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed.ThreeDMapOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput;)V", "")]
		public unsafe ThreeDMapPresenter (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a null reference. Otherwise the cast to Java.Lang.Object
				// supplies its handle and throws InvalidCastException for an implementation not
				// derived from it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput;)V", GetType (), __args);
				// The peer takes over the local reference returned by the start step, so it is not
				// freed here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor once the handle is attached.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has finished, because only its
				// handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed']/class[@name='ThreeDMapPresenter']/method[@name='goThreeDMap' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("goThreeDMap", "(Landroid/content/Context;ZIZ)V", "")]
		public static unsafe void GoThreeDMap (global::Android.Content.Context p0, bool p1, int p2, bool p3)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.StaticMethods.InvokeVoidMethod ("goThreeDMap.(Landroid/content/Context;ZIZ)V", __args);
			} finally {
				// The Context is kept reachable until the static call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_loadData_IZ;
		#pragma warning disable 0169
		static Delegate GetLoadData_IZHandler ()
		{
			// Builds the two-argument loadData delegate on the first request and caches it.
			if (cb_loadData_IZ == null)
				cb_loadData_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_LoadData_IZ);
			return cb_loadData_IZ;
		}

		static void n_LoadData_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.ThreeDMapPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int and the boolean from Java, in that order, to LoadData, which may be
			// a managed override.
			__this.LoadData (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed']/class[@name='ThreeDMapPresenter']/method[@name='loadData' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("loadData", "(IZ)V", "GetLoadData_IZHandler")]
		public virtual unsafe void LoadData (int p0, bool p1)
		{
			const string __id = "loadData.(IZ)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Calls loadData(IZ)V on this object's Java handle, with the int in slot 0 and the
			// boolean in slot 1.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setJson_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			// Builds the setJson delegate on the first request and caches it.
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.ThreeDMapPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string without releasing native_p0, which still
			// belongs to the caller's frame.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetJson (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed']/class[@name='ThreeDMapPresenter']/method[@name='setJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler")]
		public virtual unsafe void SetJson (string? p0)
		{
			const string __id = "setJson.(Ljava/lang/String;)V";

			// Converts p0 into a Java string held as a local reference, which must be freed after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls setJson(String) on this object's Java handle with the converted string.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string reference is freed in finally, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Shared JNI lookup for this Java class; the constructor, the static call and both
		/// instance methods resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapPresenter", typeof (ThreeDMapPresenter));
	}
}
