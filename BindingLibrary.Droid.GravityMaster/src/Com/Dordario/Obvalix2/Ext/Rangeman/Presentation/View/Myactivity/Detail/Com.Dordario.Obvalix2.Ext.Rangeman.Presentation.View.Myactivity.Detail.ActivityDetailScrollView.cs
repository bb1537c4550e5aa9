/*
 * Lets managed code create a Java scroll view, register a scroll listener on it, and receive its
 * scroll changes as a .NET event. Subscribers to the ScrollView event share one implementor
 * object, a Java-visible listener held only weakly, which the event accessors hand to
 * SetOnScrollViewListener. When Java calls onScrollChanged on that listener, the four ints are
 * packed into ScrollViewEventArgs and raised with this view as sender. Going the other way, a Java
 * listener object reaching managed code is wrapped by the invoker, which calls back into Java
 * through a cached method ID. The static delegate members route Java calls of
 * setOnScrollViewListener into the managed virtual method, so managed overrides run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type onto an existing Java class rather than producing a new
	/// Java wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView", DoNotGenerateAcw=true)]
	public class ActivityDetailScrollView : global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.CustomScrollView {
		/// <summary>
		/// Holds the native callback once it has been built, so later requests reuse the same
		/// delegate.
		/// </summary>
		static Delegate cb_setOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetOnScrollViewListener; the runtime calls it to
		/// obtain the callback that Java uses to reach a managed override.
		/// </summary>
		static Delegate GetSetOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_Handler ()
		{
			if (cb_setOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_ == null)
				cb_setOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_);
			return cb_setOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_;
		}

		/// <summary>
		/// Java-side entry point: both the view and the listener are looked up as managed peers
		/// with DoNotTransfer, so the JNI references stay owned by the caller, then the call is
		/// dispatched virtually.
		/// </summary>
		static void n_SetOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnScrollViewListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-class JNI metadata keyed by the Java class name; every instance call, the
		/// constructor and the Threshold properties below go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView", typeof (ActivityDetailScrollView));
		/// <summary>
		/// Hides the base class's class_ref so this one resolves to this class's own Java type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the class this wrapper covers; for an instance of
		/// a managed subclass, the invoke helpers use them to call the Java method non-virtually,
		/// so a managed override calling its base does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an already existing Java instance; transfer says whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected ActivityDetailScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ActivityDetailScrollView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object was created first and this managed peer
			// is being attached to it, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots for the Context and AttributeSet handles; a null argument becomes a
				// JNI null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// GetType() lets a managed subclass get its own Java counterpart. The handle is
				// set before FinishCreateInstance runs the constructor, so callbacks made during
				// construction can already find this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Only raw handles went to JNI, so the arguments are kept reachable until the call
				// has returned.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The third Register argument names the connector getter above, which links Java calls of
		/// this method to the managed override.
		/// </summary>
		[global::Android.Runtime.Register ("setOnScrollViewListener", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView$ScrollViewListener;)V", "GetSetOnScrollViewListener_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_myactivity_detail_ActivityDetailScrollView_ScrollViewListener_Handler")]
		public virtual unsafe void SetOnScrollViewListener (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener p0)
		{
			try {
				 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The method is looked up by the "name.signature" key; see ThresholdType for when
				// the call is made non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnScrollViewListener.(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView$ScrollViewListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Managed listener with its own Java class, so it can be passed to
		/// setOnScrollViewListener; each callback is forwarded to Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView_ScrollViewListenerImplementor")]
		internal sealed class IScrollViewListenerImplementor : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener {

			/// <summary>
			/// The view that created this listener; it is passed as the sender of every event.
			/// </summary>
			object sender;

			/// <summary>
			/// Combined delegate of all current ScrollView subscribers; null once the last one is
			/// removed.
			/// </summary>
			public EventHandler<ScrollViewEventArgs> Handler;

			public IScrollViewListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView_ScrollViewListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java constructor for the instance started in the base call, then
				// records the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnScrollChanged (int p0, int p1, int p2, int p3)
			{
				// Copied to a local so a subscriber removed between the null check and the call
				// cannot leave a null delegate to be invoked.
				var __h = Handler;
				// P0 to P3 of the event args receive the callback's four ints in the same order.
				if (__h != null)
					__h (sender, new ScrollViewEventArgs (p0, p1, p2, p3));
			}

			/// <summary>
			/// Used by the remove accessor to tell whether any subscriber is left before the
			/// listener is detached.
			/// </summary>
			internal static bool __IsEmpty (IScrollViewListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		public event EventHandler<ScrollViewEventArgs> ScrollView {
			add {
				// Reuses the implementor from the weak reference or builds one with the factory
				// below and registers it through SetOnScrollViewListener; the new handler is then
				// appended to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener, global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListenerImplementor> (
						ref weak_implementor_SetOnScrollViewListener,
						__CreateIScrollViewListenerImplementor,
						SetOnScrollViewListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler; once __IsEmpty reports none left, the Java view's listener
				// is cleared by passing null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener, global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListenerImplementor> (
						ref weak_implementor_SetOnScrollViewListener,
						global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListenerImplementor.__IsEmpty,
						v => SetOnScrollViewListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak, so this view does not itself keep the implementor alive; while it lives, every
		/// subscriber shares it.
		/// </summary>
		global::System.WeakReference weak_implementor_SetOnScrollViewListener;

		/// <summary>
		/// Factory used by the add accessor; it passes this view as the sender for raised events.
		/// </summary>
		IScrollViewListenerImplementor __CreateIScrollViewListenerImplementor ()
		{
			return new IScrollViewListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object implementing the listener interface so managed code can call it;
		/// each call is forwarded to Java.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView$ScrollViewListener", DoNotGenerateAcw=true)]
		internal class IScrollViewListenerInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView$ScrollViewListener", typeof (IScrollViewListenerInvoker));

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
			/// Global reference to the wrapped object's own runtime class, used for the method
			/// lookup and as ThresholdClass.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so an object of the wrong Java
			/// type fails with InvalidCastException before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.presentation.view.myactivity.detail.ActivityDetailScrollView.ScrollViewListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is released once and zeroed, so a later Dispose call does
				// not delete it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IScrollViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// A local reference lasts only for the current JNI frame, so it is promoted to a
				// global reference and the local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onScrollChanged_IIII;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on the interface method; the runtime uses it to
			/// route Java calls of onScrollChanged into managed implementations.
			/// </summary>
			static Delegate GetOnScrollChanged_IIIIHandler ()
			{
				if (cb_onScrollChanged_IIII == null)
					cb_onScrollChanged_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_OnScrollChanged_IIII);
				return cb_onScrollChanged_IIII;
			}

			/// <summary>
			/// Looks up the managed listener for the Java object without taking ownership of the
			/// reference, then forwards the four ints unchanged.
			/// </summary>
			static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView.IScrollViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScrollChanged (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Looked up on the object's own class on the first call and reused by later calls on
			/// this instance.
			/// </summary>
			IntPtr id_onScrollChanged_IIII;
			public unsafe void OnScrollChanged (int p0, int p1, int p2, int p3)
			{
				if (id_onScrollChanged_IIII == IntPtr.Zero)
					id_onScrollChanged_IIII = JNIEnv.GetMethodID (class_ref, "onScrollChanged", "(IIII)V");
				// Packs the four ints in order as JNI arguments for the void call.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onScrollChanged_IIII, __args);
			}
		}

		/// <summary>
		/// Immutable carrier of the four ints from one onScrollChanged callback, exposed as P0 to
		/// P3.
		/// </summary>
		public class ScrollViewEventArgs : global::System.EventArgs {

			public ScrollViewEventArgs (int p0, int p1, int p2, int p3)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}

			int p3;
			public int P3 {
				get { return p3; }
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type that wraps Java objects implementing
		/// this interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/detail/ActivityDetailScrollView$ScrollViewListener", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView/IScrollViewListenerInvoker")]
		public interface IScrollViewListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			[global::Android.Runtime.Register ("onScrollChanged", "(IIII)V", "GetOnScrollChanged_IIIIHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.Detail.ActivityDetailScrollView/IScrollViewListenerInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnScrollChanged (int p0, int p1, int p2, int p3);
		}
	}
}
