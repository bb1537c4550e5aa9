/*
 * Wraps a Java TextView subclass so managed code can create it and override its drawing and line
 * setup. The three constructors match the Context, Context plus attributes, and Context plus
 * attributes plus style constructors of Android views. Each one creates the Java object unless a
 * handle is already bound. OnDraw and SetMaxLine forward to the Java methods through _members. The
 * static handlers let Java call managed overrides of those two methods. All instances share the
 * static _members cache and the cached delegates.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Custom
{
    /// <summary>
    /// No Java wrapper is emitted because the Java view class already exists. The Register names
    /// connect Java callbacks to this type's handlers.
    /// </summary>
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/view/custom/FontFitTextView", DoNotGenerateAcw = true)]
    public class FontFitTextView : Android.Widget.TextView
    {
        /// <summary>
        /// Caches the Java class handle and the method lookups used by the constructors, OnDraw and
        /// SetMaxLine.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/presentation/view/custom/FontFitTextView", typeof(FontFitTextView));

        private static Delegate cb_onDraw_Landroid_graphics_Canvas_;
        private static Delegate cb_setMaxLine_IF;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java view. This is used when Java hands the managed side an instance
        /// it already created.
        /// </summary>
        protected FontFitTextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Three-argument form: context, attribute set and the int default style attribute passed
        /// straight through as p2.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe FontFitTextView(Context p0, IAttributeSet p1, int p2)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

            // A handle that is already set means the Java view exists and is bound, so creating it
            // again is skipped.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // The attribute set is cast to Java.Lang.Object to read its handle. A null attribute
            // set is passed as a null reference.
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            args[2] = new JniArgumentValue(p2);
            // The handle is attached between StartCreateInstance and FinishCreateInstance, so the
            // peer wraps the new view before its Java constructor completes.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Two-argument form, used when a view is inflated with attributes but no default style.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe FontFitTextView(Context p0, IAttributeSet p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // Two slots hold the context and attribute set. A null for either becomes a null Java
            // reference.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Context-only form, for views created in code without attributes.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe FontFitTextView(Context p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";

            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // A null context is sent as a null reference rather than being rejected here.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Creates the onDraw delegate once and keeps it in a static field shared by all instances.
        /// </summary>
        private static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler()
        {
            if (cb_onDraw_Landroid_graphics_Canvas_ == null)
            {
                cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDraw_Landroid_graphics_Canvas_));
            }
            return cb_onDraw_Landroid_graphics_Canvas_;
        }

        /// <summary>
        /// Java's draw pass enters here. Both the view and the canvas are looked up without taking
        /// ownership, because Java still owns the references.
        /// </summary>
        private static void n_OnDraw_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            FontFitTextView view = Java.Lang.Object.GetObject<FontFitTextView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Canvas canvas = Java.Lang.Object.GetObject<Canvas>(native_p0, JniHandleOwnership.DoNotTransfer);
            view.OnDraw(canvas);
        }

        /// <summary>
        /// Calls the Java onDraw for this view, and managed subclasses can override it. A null
        /// canvas is passed as a null reference.
        /// </summary>
        [Register("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
        public virtual unsafe void OnDraw(Canvas p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDraw.(Landroid/graphics/Canvas;)V", this, args);
        }

        /// <summary>
        /// Caches the delegate for setMaxLine in the same lazy way as the onDraw handler.
        /// </summary>
        private static Delegate GetSetMaxLine_IFHandler()
        {
            if (cb_setMaxLine_IF == null)
            {
                cb_setMaxLine_IF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, float>(n_SetMaxLine_IF));
            }
            return cb_setMaxLine_IF;
        }

        /// <summary>
        /// Java's int and float arguments arrive as primitives and pass unchanged to the managed
        /// SetMaxLine, which may be overridden.
        /// </summary>
        private static void n_SetMaxLine_IF(IntPtr jnienv, IntPtr native__this, int p0, float p1)
        {
            FontFitTextView view = Java.Lang.Object.GetObject<FontFitTextView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            view.SetMaxLine(p0, p1);
        }

        /// <summary>
        /// Sends the int and float through the (IF)V signature with no conversion beyond placing
        /// each value in a JNI argument slot.
        /// </summary>
        [Register("setMaxLine", "(IF)V", "GetSetMaxLine_IFHandler")]
        public virtual unsafe void SetMaxLine(int p0, float p1)
        {
            // The two argument slots live on the stack only for this call, and their order has to
            // match the int-then-float signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMaxLine.(IF)V", this, args);
        }
    }
}
