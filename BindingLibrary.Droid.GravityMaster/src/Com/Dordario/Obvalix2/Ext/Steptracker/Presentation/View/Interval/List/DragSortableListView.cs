/*
 * Exposes a Java ListView subclass with drag callbacks to C# code by forwarding each call across
 * JNI. Managed calls go out through _members, which invokes the Java method by name and signature
 * string. The static n_ methods carry calls from Java back into the C# virtuals, so a managed
 * subclass can override them. The drag listener is offered three ways: the DuringDrag and
 * StartDragEvent properties and the StopDrag event. All three fill in one
 * IOnDragListenerImplementor, which is handed to Java through SetOnDragListener. Listener objects
 * made on the Java side are wrapped in IOnDragListenerInvoker instead.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List
{
	/// <java-name>
	/// com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView
  /// </java-name>
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView", DoNotGenerateAcw = true)]
	public class DragSortableListView : global::Android.Widget.ListView, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.TouchHookView.IOnTouchHookEventListener {
		/// <summary>
		/// Cached marshaling delegates, one for each overridable Java method. Each stays null until
		/// its Get...Handler method first runs, and is reused after that.
		/// </summary>
		private static Delegate cb_getWindowManager;
		private static Delegate cb_initLayoutParams_Landroid_view_View_;
		private static Delegate cb_onTouchHook_Landroid_view_MotionEvent_;
		private static Delegate cb_recycle;
		private static Delegate cb_setOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_;
		private static Delegate cb_startDrag_I;
		/// <summary>
		/// Binds this type to its Java class by JNI name. Every outgoing call below looks up its
		/// Java method through this object, using the signature string held in __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView", typeof (DragSortableListView));
		
		
		/// <summary>
		/// Raw JNI handle of the bound Java class, resolved through _members.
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
		/// Together with ThresholdType, marks the Java class and managed type this binding
		/// represents. The runtime compares them with an instance's actual type when deciding how
		/// to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the incoming reference.
		/// </summary>
		protected DragSortableListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView ctor(android.content.Context p0)V</para>
    /// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Requires temporary extra annotations that are not needed in Xamarin.Android.")]
		public unsafe DragSortableListView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally zero here. If a peer is
			// already attached, the Java object exists and is not created a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack, for the Context handle. A null context
				// reaches Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() is passed rather than a fixed type, so a managed subclass is created
				// as an instance of its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The new object arrives as a local reference; TransferLocalRef hands it to this
				// wrapper, which then owns it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor matching the signature on the object just allocated.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context from being collected until the Java call that uses its handle
				// has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView ctor(android.content.Context p0, android.util.AttributeSet p1, int p2)V</para>
    /// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Requires temporary extra annotations that are not needed in Xamarin.Android.")]
		public unsafe DragSortableListView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots: the context and attribute set go as handles, either of which may be
				// null, and the int goes by value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				// Both reference arguments are kept alive past the Java constructor call, for the
				// same reason as in the one-argument constructor.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView ctor(android.content.Context p0, android.util.AttributeSet p1)V</para>
    /// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Requires temporary extra annotations that are not needed in Xamarin.Android.")]
		public unsafe DragSortableListView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same steps as the three-argument constructor, without the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}
		
		/// <summary>
		/// Handed to the runtime when the Java method is registered. The Register attribute on the
		/// WindowManager getter names this method.
		/// </summary>
		static Delegate GetGetWindowManagerHandler ()
		{
			if (cb_getWindowManager == null)
				cb_getWindowManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWindowManager);
			return cb_getWindowManager;
		}

		/// <summary>
		/// Entry point when Java calls getWindowManager. It finds the managed peer without taking
		/// over the borrowed reference and reads the virtual property, so an override runs. It then
		/// returns a fresh local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetWindowManager (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WindowManager);
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView getWindowManager()Landroid/view/WindowManager;</para>
    /// </java-name>
		protected virtual unsafe global::Android.Views.IWindowManager WindowManager {
			[global::Android.Runtime.Register ("getWindowManager", "()Landroid/view/WindowManager;", "GetGetWindowManagerHandler")]
			get {
				const string __id = "getWindowManager.()Landroid/view/WindowManager;";
				// Virtual invoke, so a Java subclass override is honored. The result comes back as
				// a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over that local reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.IWindowManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate GetInitLayoutParams_Landroid_view_View_Handler ()
		{
			if (cb_initLayoutParams_Landroid_view_View_ == null)
				cb_initLayoutParams_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitLayoutParams_Landroid_view_View_);
			return cb_initLayoutParams_Landroid_view_View_;
		}

		/// <summary>
		/// Both handles are borrowed only for the length of the call, hence DoNotTransfer. The view
		/// argument is wrapped and passed to the virtual method.
		/// </summary>
		static void n_InitLayoutParams_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitLayoutParams (p0);
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView initLayoutParams(android.view.View p0)V</para>
    /// </java-name>
		[global::Android.Runtime.Register ("initLayoutParams", "(Landroid/view/View;)V", "GetInitLayoutParams_Landroid_view_View_Handler")]
		
		protected virtual unsafe void InitLayoutParams (global::Android.Views.View p0)
		{
			// This key must match the Register attribute's name and signature, or the method
			// lookup cannot find the Java method.
			const string __id = "initLayoutParams.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		static Delegate GetOnTouchHook_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouchHook_Landroid_view_MotionEvent_ == null)
				cb_onTouchHook_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnTouchHook_Landroid_view_MotionEvent_);
			return cb_onTouchHook_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java delivers touch hook events here. The MotionEvent is wrapped without taking
		/// ownership and sent to the virtual OnTouchHook.
		/// </summary>
		static void n_OnTouchHook_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTouchHook (p0);
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView onTouchHook(android.view.MotionEvent p0)V</para>
    /// </java-name>
		[global::Android.Runtime.Register ("onTouchHook", "(Landroid/view/MotionEvent;)V", "GetOnTouchHook_Landroid_view_MotionEvent_Handler")]
		
		public virtual unsafe void OnTouchHook (global::Android.Views.MotionEvent p0)
		{
			// Implements the TouchHookView listener interface by forwarding the event to this
			// view's Java onTouchHook.
			const string __id = "onTouchHook.(Landroid/view/MotionEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		static Delegate GetRecycleHandler ()
		{
			if (cb_recycle == null)
				cb_recycle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Recycle);
			return cb_recycle;
		}

		static void n_Recycle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Recycle ();
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView recycle()V</para>
    /// </java-name>
		[global::Android.Runtime.Register ("recycle", "()V", "GetRecycleHandler")]
		
		public virtual unsafe void Recycle ()
		{
			const string __id = "recycle.()V";
			try {
				// The Java method has no parameters, so null is passed instead of an argument
				// array, and the finally block has nothing to keep alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		
		static Delegate GetSetOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_Handler ()
		{
			if (cb_setOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_ == null)
				cb_setOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_);
			return cb_setOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_;
		}

		/// <summary>
		/// The incoming listener is resolved as IOnDragListener. A Java-made listener with no
		/// managed peer comes back wrapped in IOnDragListenerInvoker, as named in the interface's
		/// Register attribute.
		/// </summary>
		static void n_SetOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDragListener (p0);
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView setOnDragListener(com.dordario.obvalix2.ext.steptracker.presentation.view.interval.list.DragSortableListView$OnDragListener p0)V</para>
    /// </java-name>
		[global::Android.Runtime.Register ("setOnDragListener", "(Lcom/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener;)V", "GetSetOnDragListener_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_interval_list_DragSortableListView_OnDragListener_Handler")]
		
		public virtual unsafe void SetOnDragListener (global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener p0)
		{
			const string __id = "setOnDragListener.(Lcom/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null handle, which the StopDrag remove path uses to
				// clear the Java listener.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		static Delegate GetStartDrag_IHandler ()
		{
			if (cb_startDrag_I == null)
				cb_startDrag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_StartDrag_I);
			return cb_startDrag_I;
		}

		/// <summary>
		/// The boolean Java receives is the result of the virtual StartDrag, so a managed override
		/// decides it.
		/// </summary>
		static bool n_StartDrag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StartDrag (p0);
			return __ret;
		}


		/// <java-name>
		/// <para>com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView startDrag(int p0)Z</para>
    /// </java-name>
		[global::Android.Runtime.Register ("startDrag", "(I)Z", "GetStartDrag_IHandler")]
		
		public virtual unsafe bool StartDrag (int p0)
		{
			const string __id = "startDrag.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Returns whatever the Java startDrag reports for p0; this wrapper adds no checks
				// on the int.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The target is held weakly, so this view never keeps the implementor alive by itself. The
		/// getter returns null once it has been collected. Java holds one listener, so both properties
		/// and the StopDrag event share the implementor kept in weak_implementor_SetOnDragListener.
		/// </summary>
		DragSortableListView.IOnDragListenerImplementor ImplDuringDrag {
			get {
				return weak_implementor_SetOnDragListener == null ? null : weak_implementor_SetOnDragListener.Target as DragSortableListView.IOnDragListenerImplementor;
			}
			set {
				// Replaces the reference rather than updating it. trackResurrection is true, so
				// Target stays readable while the implementor waits for finalization.
				weak_implementor_SetOnDragListener = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Reading gives the handler stored on the shared implementor. It gives null if no
		/// implementor exists or it has been collected.
		/// </summary>
		public DragSortableListView.DragOnDuringDragHandler DuringDrag {
			get {
				return ImplDuringDrag?.OnDuringDragHandler;
			}
			set {
				var __ex = ImplDuringDrag;
				// The first set creates the implementor and registers it with Java; later sets
				// only swap the handler. Assigning null therefore leaves the Java listener in
				// place, and OnDuringDrag then returns 0.
				if (__ex == null) {
					__ex = new DragSortableListView.IOnDragListenerImplementor (this);
					ImplDuringDrag = __ex;
					SetOnDragListener (__ex);
				}

				__ex.OnDuringDragHandler = value;
			}
		}

		DragSortableListView.IOnDragListenerImplementor ImplStartDragEvent {
			get {
				return weak_implementor_SetOnDragListener == null ? null : weak_implementor_SetOnDragListener.Target as DragSortableListView.IOnDragListenerImplementor;
			}
			set {
				weak_implementor_SetOnDragListener = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Works like DuringDrag over the same weak field, so SetOnDragListener is called only
		/// once. For example, set DuringDrag and then StartDragEvent: the second set finds the
		/// existing implementor and only fills OnStartDragHandler.
		/// </summary>
		public DragSortableListView.DragOnStartDragHandler StartDragEvent {
			get {
				return ImplStartDragEvent?.OnStartDragHandler;
			}
			set {
				var __ex = ImplStartDragEvent;
				if (__ex == null) {
					__ex = new DragSortableListView.IOnDragListenerImplementor (this);
					ImplStartDragEvent = __ex;
					SetOnDragListener (__ex);
				}

				__ex.OnStartDragHandler = value;
			}
		}
		
		/// <summary>
		/// One slot for all three listener entry points, filled by whichever entry point is used
		/// first.
		/// </summary>
		WeakReference weak_implementor_SetOnDragListener;
		
		public event EventHandler<DragSortableListView.StopDragEventArgs> StopDrag {
			// Adds the handler through EventHelper. The factory and SetOnDragListener are passed
			// so that an implementor is created and registered only when none is held; the handler
			// is then appended to OnStopDragHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListenerImplementor>(
						ref weak_implementor_SetOnDragListener,
						__CreateIOnDragListenerImplementor,
						SetOnDragListener,
						__h => __h.OnStopDragHandler += value);
			}
			// Removal takes the handler off, and __IsEmpty tells the helper whether any handler is
			// left. Only when none is left is the Java listener cleared by passing null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListenerImplementor>(
						ref weak_implementor_SetOnDragListener,
						global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListenerImplementor.__IsEmpty,
						__v => SetOnDragListener (null),
						__h => __h.OnStopDragHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the event helper. It passes this view as the sender that StopDrag handlers
		/// receive.
		/// </summary>
		private global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListenerImplementor __CreateIOnDragListenerImplementor ()
		{
			return new global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListenerImplementor (this);
		}
		
		/// <java-name>
		/// com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener
    /// </java-name>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView/IOnDragListenerInvoker")]
		public interface IOnDragListener : IJavaObject {
			
			/// <summary>
			/// Each Register attribute names the Java method, its JNI signature, and the connector
			/// the runtime uses to route Java calls into a managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onDuringDrag", "(II)I", "GetOnDuringDrag_IIHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView/IOnDragListenerInvoker, BindingLibrary.Droid.GravityMaster")]
			int OnDuringDrag (int p0, int p1);
			
			[global::Android.Runtime.Register ("onStartDrag", "(I)I", "GetOnStartDrag_IHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView/IOnDragListenerInvoker, BindingLibrary.Droid.GravityMaster")]
			int OnStartDrag (int p0);
			
			/// <summary>
			/// onStopDrag returns a Java boolean, which the event form reports through
			/// StopDragEventArgs.Handled.
			/// </summary>
			[global::Android.Runtime.Register ("onStopDrag", "(II)Z", "GetOnStopDrag_IIHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView/IOnDragListenerInvoker, BindingLibrary.Droid.GravityMaster")]
			bool OnStopDrag (int p0, int p1);
			
		}
		/// <summary>
		/// Wraps a Java object that implements OnDragListener, so C# code can call it through
		/// IOnDragListener. It only calls outward into Java, so no Java-side class is made for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener", DoNotGenerateAcw=true)]
		internal class IOnDragListenerInvoker : global::Java.Lang.Object, IOnDragListener {
			
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView$OnDragListener", typeof (IOnDragListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
		
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the wrapped object's own class reference rather than the interface's, since
			/// method IDs are resolved against that class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual Java class. It is taken in the
			/// constructor, released in Dispose, and hides the outer class_ref inside this type.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the registered managed peer for the handle if there is one, otherwise a
			/// wrapper.
			/// </summary>
			public static IOnDragListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose object does not implement the Java interface, so a bad
				// cast fails here with the Java class name in the message.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.steptracker.presentation.view.interval.list.DragSortableListView.OnDragListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The class reference is a global ref and must be freed explicitly. Zeroing it
				// afterwards makes a second Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base call, before any field of this wrapper is set.
			/// </summary>
			public IOnDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var jniClass = JNIEnv.GetObjectClass (Handle); // Note: not java_class_ref.  This *MUST* be the derived class.
				// The local ref from GetObjectClass is promoted to a global ref so it outlives
				// this JNI frame, and the local ref is then dropped.
				class_ref = JNIEnv.NewGlobalRef (jniClass);
				JNIEnv.DeleteLocalRef (jniClass);
			}
			
			static Delegate cb_onDuringDrag_II;
			static Delegate GetOnDuringDrag_IIHandler ()
			{
				if (cb_onDuringDrag_II == null)
					cb_onDuringDrag_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_OnDuringDrag_II);
				return cb_onDuringDrag_II;
			}

			/// <summary>
			/// Receives Java calls on a managed IOnDragListener; the int result goes back to Java
			/// unchanged.
			/// </summary>
			static int n_OnDuringDrag_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.OnDuringDrag (p0, p1);
				return __ret;
			}
			
			IntPtr id_onDuringDrag_II;
			public unsafe int OnDuringDrag (int p0, int p1)
			{
				// The method ID is looked up against this object's class on the first call and
				// kept for later calls on this wrapper.
				if (id_onDuringDrag_II == IntPtr.Zero)
					id_onDuringDrag_II = JNIEnv.GetMethodID (class_ref, "onDuringDrag", "(II)I");
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					// Both ints go over as JValues, and the Java int result is returned as it is.
					int __ret = JNIEnv.CallIntMethod (Handle, id_onDuringDrag_II, __args);
					return __ret;
				} finally {
				}
			}
			
			static Delegate cb_onStartDrag_I;
			static Delegate GetOnStartDrag_IHandler ()
			{
				if (cb_onStartDrag_I == null)
					cb_onStartDrag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_OnStartDrag_I);
				return cb_onStartDrag_I;
			}

			static int n_OnStartDrag_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.OnStartDrag (p0);
				return __ret;
			}
			
			IntPtr id_onStartDrag_I;
			public unsafe int OnStartDrag (int p0)
			{
				// Same lazy method-ID lookup as OnDuringDrag, keyed on the one-int signature.
				if (id_onStartDrag_I == IntPtr.Zero)
					id_onStartDrag_I = JNIEnv.GetMethodID (class_ref, "onStartDrag", "(I)I");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					int __ret = JNIEnv.CallIntMethod (Handle, id_onStartDrag_I, __args);
					return __ret;
				} finally {
				}
			}
			
			static Delegate cb_onStopDrag_II;
			static Delegate GetOnStopDrag_IIHandler ()
			{
				if (cb_onStopDrag_II == null)
					cb_onStopDrag_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_OnStopDrag_II);
				return cb_onStopDrag_II;
			}

			static bool n_OnStopDrag_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.DragSortableListView.IOnDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnStopDrag (p0, p1);
				return __ret;
			}
			
			IntPtr id_onStopDrag_II;
			public unsafe bool OnStopDrag (int p0, int p1)
			{
				// Same lazy lookup; the result comes back through CallBooleanMethod as a C# bool.
				if (id_onStopDrag_II == IntPtr.Zero)
					id_onStopDrag_II = JNIEnv.GetMethodID (class_ref, "onStopDrag", "(II)Z");
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					bool __ret = JNIEnv.CallBooleanMethod (Handle, id_onStopDrag_II, __args);
					return __ret;
				} finally {
				}
			}
			
		}

		/// <summary>
		/// The int a handler returns is what Java receives from onDuringDrag.
		/// </summary>
		public delegate int DragOnDuringDragHandler (int p0, int p1);

		/// <summary>
		/// The int a handler returns is what Java receives from onStartDrag.
		/// </summary>
		public delegate int DragOnStartDragHandler (int p0);

		/// <summary>
		/// Carries the two ints from onStopDrag. Handled is the only writable member, and its final
		/// value becomes the boolean Java receives.
		/// </summary>
		public class StopDragEventArgs : EventArgs {
			
			public StopDragEventArgs (bool handled, int p0, int p1)
			{
				this.handled = handled;
				this.p0 = p0;
				this.p1 = p1;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}
		}
		
		/// <summary>
		/// Java-side listener backed by managed delegates. Its Java class forwards each callback
		/// into the C# methods below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView_OnDragListenerImplementor")]
		internal sealed class IOnDragListenerImplementor : global::Java.Lang.Object, IOnDragListener {
			
			/// <summary>
			/// The object passed as sender to StopDrag handlers. The implementor holds a strong
			/// reference to it.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java instance is created with its no-argument constructor before the body runs.
			/// FinishCreateInstance then completes it once this object owns the handle.
			/// </summary>
			public IOnDragListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/DragSortableListView_OnDragListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
					"()V");
				this.sender = sender;
			}
			
			#pragma warning disable 0169
			public DragSortableListView.DragOnDuringDragHandler OnDuringDragHandler;

			public int OnDuringDrag (int p0, int p1)
			{
				// With no handler set, Java receives 0.
				if (OnDuringDragHandler != null)
					return OnDuringDragHandler (p0, p1);
				return default (int);
			}
			#pragma warning restore 0169
			
			#pragma warning disable 0169
			public DragSortableListView.DragOnStartDragHandler OnStartDragHandler;

			public int OnStartDrag (int p0)
			{
				if (OnStartDragHandler != null)
					return OnStartDragHandler (p0);
				return default (int);
			}
			#pragma warning restore 0169
			
			#pragma warning disable 0169
			public EventHandler<DragSortableListView.StopDragEventArgs> OnStopDragHandler;

			public bool OnStopDrag (int p0, int p1)
			{
				// Copies the delegate first, so a handler removed during the call cannot turn it
				// null between the check and the invoke.
				var __h = OnStopDragHandler;
				if (__h != null) {
					// Handled starts as true. A handler that leaves it alone makes Java receive
					// true, and one that sets it false makes Java receive false. With several
					// subscribers they share one args object, so the last write stands.
					var __e = new DragSortableListView.StopDragEventArgs (true, p0, p1);
					__h (this.sender, __e);
					return __e.Handled;
				}

				// With no subscriber, Java receives false.
				return default (bool);
			}
			#pragma warning restore 0169
			
			internal static bool __IsEmpty (DragSortableListView.IOnDragListenerImplementor value)
			{
				// True only when all three handlers are null. Removing the last StopDrag handler
				// therefore keeps the Java listener while DuringDrag or StartDragEvent still holds
				// a handler.
				return value.OnDuringDragHandler == null && value.OnStartDragHandler == null && value.OnStopDragHandler == null;
			}
		}

	}
}
