/*
 * Wraps a Java RadioGroup subclass, WalkThroughIndicator, and its nested CurrentPositionCallback
 * interface. From C# the view can be created from a Context, with or without an AttributeSet. C#
 * can also set a count and a position, register a callback, and read or write the Java
 * currentPosition field directly. The nested invoker wraps Java objects that implement the
 * callback so C# can call them. The interface's Register attribute sends Java calls on managed
 * implementations through the invoker's static handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator", DoNotGenerateAcw=true)]
	public class WalkThroughIndicator : global::Android.Widget.RadioGroup {
		/// <summary>
		/// Marshaling delegates for the three overridable methods, each created on first request by
		/// its handler getter.
		/// </summary>
		static Delegate cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_;
		static Delegate cb_setCount_I;
		static Delegate cb_setCurrentPosition_I;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/field[@name='currentPosition']"
		[Register ("currentPosition")]
		protected int CurrentPosition {
			// Reads the Java int field through JNI on every access; no value is kept on the
			// managed side.
			get {
				return _members.InstanceFields.GetInt32Value ("currentPosition.I", this);
			}
			// Writes the field directly. No Java method runs, so unlike SetCurrentPosition this
			// never goes through setCurrentPosition.
			set {
				_members.InstanceFields.SetValue ("currentPosition.I", this, value);
			}
		}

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
		/// Wraps an existing Java view; transfer decides ownership of javaReference.
		/// </summary>
		protected WalkThroughIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/constructor[@name='WalkThroughIndicator' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe WalkThroughIndicator (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java object means the runtime is activating this peer, so no new Java
			// view is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The same two arguments go to StartCreateInstance, which picks the Java
				// constructor by its signature, and to FinishCreateInstance, which runs it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Keeps the context and the attribute set alive until construction finishes,
				// because Java received only their raw handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/constructor[@name='WalkThroughIndicator' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe WalkThroughIndicator (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same sequence as the two-argument constructor, but it picks the Java constructor
				// that takes only a Context.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_Handler ()
		{
			if (cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_ == null)
				cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_);
			return cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_;
		}

		/// <summary>
		/// Java calls to setCallback on a managed subclass arrive here. Recovering the argument as
		/// ICurrentPositionCallback yields the managed implementation if one exists, or else wraps
		/// the Java object in ICurrentPositionCallbackInvoker.
		/// </summary>
		static void n_SetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator.ICurrentPositionCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCallback (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough.WalkThroughIndicator.CurrentPositionCallback']]"
		[Register ("setCallback", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator$CurrentPositionCallback;)V", "GetSetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_walkthrough_WalkThroughIndicator_CurrentPositionCallback_Handler")]
		public virtual unsafe void SetCallback (Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator.ICurrentPositionCallback? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object means an implementation must derive from it, or the
				// call throws here. Null goes across as a null Java reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCallback.(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator$CurrentPositionCallback;)V", this, __args);
			} finally {
				// Keeps the callback alive while Java holds only its raw handle during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetCount_IHandler ()
		{
			if (cb_setCount_I == null)
				cb_setCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCount_I);
			return cb_setCount_I;
		}

		/// <summary>
		/// Java-to-managed route for setCount; the int is forwarded unchanged to the virtual
		/// SetCount.
		/// </summary>
		static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCount (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCount", "(I)V", "GetSetCount_IHandler")]
		public virtual unsafe void SetCount (int p0)
		{
			// An int needs no reference handling, so there is no try/finally or KeepAlive here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCount.(I)V", this, __args);
		}

		static Delegate GetSetCurrentPosition_IHandler ()
		{
			if (cb_setCurrentPosition_I == null)
				cb_setCurrentPosition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCurrentPosition_I);
			return cb_setCurrentPosition_I;
		}

		/// <summary>
		/// Java-to-managed route for setCurrentPosition; the int is forwarded unchanged.
		/// </summary>
		static void n_SetCurrentPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCurrentPosition (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/class[@name='WalkThroughIndicator']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCurrentPosition", "(I)V", "GetSetCurrentPosition_IHandler")]
		public virtual unsafe void SetCurrentPosition (int p0)
		{
			// Calls the Java method setCurrentPosition, so any logic in it runs. Assigning
			// CurrentPosition, by contrast, writes only the field.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentPosition.(I)V", this, __args);
		}

		/// <summary>
		/// Binds the view wrapper to its Java class by JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator", typeof (WalkThroughIndicator));
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/interface[@name='WalkThroughIndicator.CurrentPositionCallback']"
		[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator$CurrentPositionCallback", DoNotGenerateAcw=true)]
		internal class ICurrentPositionCallbackInvoker : global::Java.Lang.Object, ICurrentPositionCallback {

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, not to the interface.
			/// It serves as ThresholdClass and for the method ID lookup, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// JNI class of the interface itself; only Validate uses it, for the instance check.
			/// </summary>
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

			/// <summary>
			/// Returns the existing managed peer for the handle if there is one, otherwise a
			/// wrapper for it.
			/// </summary>
			public static ICurrentPositionCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICurrentPositionCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a Java object that does not
			/// implement the interface is rejected with an InvalidCastException that names its
			/// actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough.WalkThroughIndicator.CurrentPositionCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference once and zeroes it, so a second Dispose does
				// not delete it again. The base then releases the object handle.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, as part of the base call. The body then turns the object's
			/// class into a global reference and frees the temporary local one, since a local
			/// reference is valid only in the current native frame.
			/// </summary>
			public ICurrentPositionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// This delegate is separate from the outer class's one of the same name. It serves
			/// managed classes that implement ICurrentPositionCallback, whose connector string on
			/// the interface method names this invoker.
			/// </summary>
			static Delegate cb_setCurrentPosition_I;
			/// <summary>
			/// Method ID for this instance; it stays zero until the first call resolves it against
			/// class_ref.
			/// </summary>
			IntPtr id_setCurrentPosition_I;

			static Delegate GetSetCurrentPosition_IHandler ()
			{
				if (cb_setCurrentPosition_I == null)
					cb_setCurrentPosition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCurrentPosition_I);
				return cb_setCurrentPosition_I;
			}

			/// <summary>
			/// Java calls to setCurrentPosition on a managed implementation arrive here and are
			/// passed to that implementation.
			/// </summary>
			static void n_SetCurrentPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator.ICurrentPositionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetCurrentPosition (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/interface[@name='WalkThroughIndicator.CurrentPositionCallback']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			public unsafe void SetCurrentPosition (int p0)
			{
				// The lookup by name and signature runs once per wrapper, and later calls reuse
				// the ID.
				if (id_setCurrentPosition_I == IntPtr.Zero)
					id_setCurrentPosition_I = JNIEnv.GetMethodID (class_ref, "setCurrentPosition", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually on the Java object, so the object's own
				// setCurrentPosition runs.
				JNIEnv.CallVoidMethod  (Handle, id_setCurrentPosition_I, __args);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator$CurrentPositionCallback", typeof (ICurrentPositionCallbackInvoker));
		}

		/// <summary>
		/// Names ICurrentPositionCallbackInvoker as the type that wraps a Java object implementing
		/// this interface when the object has no managed peer.
		/// </summary>
		[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/walkthrough/WalkThroughIndicator$CurrentPositionCallback", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator/ICurrentPositionCallbackInvoker")]
		public interface ICurrentPositionCallback : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.walkthrough']/interface[@name='WalkThroughIndicator.CurrentPositionCallback']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCurrentPosition", "(I)V", "GetSetCurrentPosition_IHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Walkthrough.WalkThroughIndicator/ICurrentPositionCallbackInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetCurrentPosition (int p0);
		}
	}
}
