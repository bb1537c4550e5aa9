/*
 * Wraps a Java RadioGroup subclass that holds a current position and a count, plus a nested
 * callback interface for position changes. C# calls reach the Java methods setCallback, setCount
 * and setCurrentPosition through the shared static member table. The protected CurrentPosition
 * property reads and writes the Java int field directly. Each virtual method also has a lazily
 * built static delegate so Java can call a managed override. The nested invoker lets a Java object
 * implementing CurrentPositionCallback, with no managed counterpart, be used as an
 * ICurrentPositionCallback from C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator", DoNotGenerateAcw=true)]
	public partial class RMWWalkThroughIndicator : global::Android.Widget.RadioGroup {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/field[@name='currentPosition']"
		[Register ("currentPosition")]
		protected int CurrentPosition {
			// Reads the int field straight from the Java object by its name and JNI type "I", so
			// no Java method runs, setCurrentPosition included.
			get {
				return _members.InstanceFields.GetInt32Value ("currentPosition.I", this);
			}
			// Changes only the field. Unlike SetCurrentPosition, this does not call the Java
			// setCurrentPosition method, so anything that method does on a position change does
			// not happen.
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
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RMWWalkThroughIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator", typeof (RMWWalkThroughIndicator));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/constructor[@name='RMWWalkThroughIndicator' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe RMWWalkThroughIndicator (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java view already exists and is being wrapped, so no
			// second Java view is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or attribute set is sent to Java as a null reference
				// (IntPtr.Zero); otherwise the argument's own JNI handle is placed in the argument
				// buffer.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The signature string selects the two-argument Java constructor. It has to match
				// the Register attribute, or the lookup finds a different constructor or none at
				// all.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Keeps p0 and p1 reachable until the JNI calls return. Otherwise the garbage
				// collector could collect them, and release their handles, while Java is still
				// reading the raw handle values in __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/constructor[@name='RMWWalkThroughIndicator' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RMWWalkThroughIndicator (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same sequence as the two-argument constructor but with only the context; a null
				// context goes to Java as IntPtr.Zero.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Holds the delegate that Java uses to reach a managed SetCallback override; it stays null
		/// until the runtime first asks for the handler named in the Register attribute.
		/// </summary>
		static Delegate cb_setCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_Handler ()
		{
			// Built on the first request only; the static field keeps the delegate reachable,
			// which native code calling through it depends on.
			if (cb_setCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_ == null)
				cb_setCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_);
			return cb_setCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_;
		}

		/// <summary>
		/// Entry point when Java calls setCallback on an object whose managed type overrides
		/// SetCallback. Both references stay owned by Java, hence DoNotTransfer, and the call then
		/// goes to the virtual SetCallback.
		/// </summary>
		static void n_SetCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java callback object with no managed counterpart is wrapped through
			// ICurrentPositionCallbackInvoker, the invoker named in the interface's Register
			// attribute.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator.ICurrentPositionCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator.ICurrentPositionCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough.RMWWalkThroughIndicator.CurrentPositionCallback']]"
		[Register ("setCallback", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator$CurrentPositionCallback;)V", "GetSetCallback_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_walkthrough_RMWWalkThroughIndicator_CurrentPositionCallback_Handler")]
		public virtual unsafe void SetCallback (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator.ICurrentPositionCallback p0)
		{
			const string __id = "setCallback.(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator$CurrentPositionCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent to Java as a null reference; otherwise the callback's
				// JNI handle is passed.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatch is virtual only when the runtime type is exactly this class, so a
				// managed override calling base.SetCallback reaches Java instead of recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback object alive until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setCount into a managed override, created on first
		/// request.
		/// </summary>
		static Delegate cb_setCount_I;
#pragma warning disable 0169
		static Delegate GetSetCount_IHandler ()
		{
			if (cb_setCount_I == null)
				cb_setCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCount_I);
			return cb_setCount_I;
		}

		/// <summary>
		/// Java-to-managed entry for setCount; the int arrives as a plain value, so only the
		/// receiver needs looking up before the override is called.
		/// </summary>
		static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCount (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCount", "(I)V", "GetSetCount_IHandler")]
		public virtual unsafe void SetCount (int p0)
		{
			const string __id = "setCount.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A primitive int is copied into the buffer by value, so there is no handle to
				// keep alive and the finally block is empty.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setCurrentPosition_I;
#pragma warning disable 0169
		static Delegate GetSetCurrentPosition_IHandler ()
		{
			if (cb_setCurrentPosition_I == null)
				cb_setCurrentPosition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCurrentPosition_I);
			return cb_setCurrentPosition_I;
		}

		/// <summary>
		/// Java-to-managed entry for setCurrentPosition; it finds the managed view and passes p0
		/// through unchanged to the virtual method.
		/// </summary>
		static void n_SetCurrentPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentPosition (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCurrentPosition", "(I)V", "GetSetCurrentPosition_IHandler")]
		public virtual unsafe void SetCurrentPosition (int p0)
		{
			const string __id = "setCurrentPosition.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, SetCurrentPosition(2) sends the int 2 to the Java method
				// setCurrentPosition(I)V. Unlike assigning CurrentPosition, this runs the Java
				// method.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/interface[@name='RMWWalkThroughIndicator.CurrentPositionCallback']"
		[Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator$CurrentPositionCallback", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator/ICurrentPositionCallbackInvoker")]
		public partial interface ICurrentPositionCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough']/class[@name='RMWWalkThroughIndicator']/interface[@name='RMWWalkThroughIndicator.CurrentPositionCallback']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCurrentPosition", "(I)V", "GetSetCurrentPosition_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator/ICurrentPositionCallbackInvoker, BindingLibrary.Droid.GravityMaster")]
			void SetCurrentPosition (int p0);

		}

		/// <summary>
		/// Wraps a Java object that implements CurrentPositionCallback but has no managed
		/// counterpart, so C# can call setCurrentPosition on it through the interface. The handle
		/// is checked in the constructor, and the object's actual Java class is held as a global
		/// reference for method lookups. That reference is released on Dispose.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator$CurrentPositionCallback", DoNotGenerateAcw=true)]
		internal class ICurrentPositionCallbackInvoker : global::Java.Lang.Object, ICurrentPositionCallback {

			/// <summary>
			/// Member table for the interface type; java_class_ref reads it for the instance check
			/// in Validate, while method calls use class_ref instead.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/walkthrough/RMWWalkThroughIndicator$CurrentPositionCallback", typeof (ICurrentPositionCallbackInvoker));

			/// <summary>
			/// Global reference to the wrapped object's actual Java class; set in the constructor
			/// and reset to zero in Dispose.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Reports the object's concrete Java class rather than the interface's class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static ICurrentPositionCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the managed object for the handle, letting the runtime create one when
				// none exists; transfer decides who owns the handle afterwards.
				return global::Java.Lang.Object.GetObject<ICurrentPositionCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs inside the base constructor's argument list, so a handle whose object does
				// not implement CurrentPositionCallback throws InvalidCastException, naming the
				// actual class, before the wrapper takes the handle.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.presentation.view.walkthrough.RMWWalkThroughIndicator.CurrentPositionCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The reference is deleted only once: after the first Dispose, class_ref is zero,
				// so a second Dispose skips the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Base disposal runs after the class reference is gone, because nothing in this
				// wrapper needs it afterwards.
				base.Dispose (disposing);
			}

			public ICurrentPositionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only for the current JNI frame.
				// It is promoted to a global reference so it outlives the constructor, and the
				// local one is deleted right away.
				var type = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (type);
				JNIEnv.DeleteLocalRef (type);
			}

			static Delegate cb_setCurrentPosition_I;
	#pragma warning disable 0169
			static Delegate GetSetCurrentPosition_IHandler ()
			{
				if (cb_setCurrentPosition_I == null)
					cb_setCurrentPosition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCurrentPosition_I);
				return cb_setCurrentPosition_I;
			}

			/// <summary>
			/// Runs when Java calls setCurrentPosition on an object backed by a managed
			/// implementation; it finds that implementation and forwards p0.
			/// </summary>
			static void n_SetCurrentPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator.ICurrentPositionCallback __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Walkthrough.RMWWalkThroughIndicator.ICurrentPositionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetCurrentPosition (p0);
			}
	#pragma warning restore 0169

			/// <summary>
			/// Method ID for setCurrentPosition on this instance's class; zero means it has not
			/// been looked up yet.
			/// </summary>
			IntPtr id_setCurrentPosition_I;
			public unsafe void SetCurrentPosition (int p0)
			{
				// The lookup runs once per wrapper against class_ref; every later call reuses the
				// cached ID.
				if (id_setCurrentPosition_I == IntPtr.Zero)
					id_setCurrentPosition_I = JNIEnv.GetMethodID (class_ref, "setCurrentPosition", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually, so the wrapped object's own
				// setCurrentPosition runs with p0.
				JNIEnv.CallVoidMethod (Handle, id_setCurrentPosition_I, __args);
			}

		}

	}
}
