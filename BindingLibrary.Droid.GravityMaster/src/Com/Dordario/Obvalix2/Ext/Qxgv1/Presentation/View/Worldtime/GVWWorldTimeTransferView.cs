/*
 * Exposes a Java world-time transfer view, which is a FrameLayout, to C# by forwarding field
 * access, construction and method calls to its Java counterpart through JNI. A caller fills a
 * GVWSTTransferData with before and after point names, two GVWSTTransferMapData records of
 * latitude, longitude and timezone, and a WTData payload. It then passes that data, a Context and
 * an IGVWSTTransferObserver to the view's constructor. The observer's invoker lets C# call a Java
 * implementation, while the n_ handlers route Java calls into C# implementations. Each wrapper
 * type keeps a static peer-member table that caches JNI class and member lookups, but no field
 * values are cached in C#.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime;
using Com.Dordario.Obvalix2.Ext.Qxgv1.Util;
using Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime {
    /// <summary>
    /// セントラルタイム送信View<br>
    /// 表示したいタイミングで{@link #startAnimation()}をコールして下さい。<br>
    /// </summary>
    [Register ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView", DoNotGenerateAcw=true)]
    public class GVWWorldTimeTransferView : global::Android.Widget.FrameLayout, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData", DoNotGenerateAcw=true)]
        public class GVWSTTransferData : global::Java.Lang.Object, global::Java.IO.ISerializable {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/field[@name='infoAfter']"
            [Register ("infoAfter")]
            public global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferMapData InfoAfter {
                // Each read goes to the Java field. GetObjectValue returns a local reference, and
                // TransferLocalRef hands it to GetObject, which releases it and returns the
                // matching C# wrapper. A null Java field gives a zero handle and so a null result.
                get {
                    // The id is the Java field name, a dot and the field's JNI type signature.
                    // Both parts must match the Java class exactly, or the lookup fails at the
                    // first access.
                    const string __id = "infoAfter.Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData;";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferMapData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                // ToLocalJniHandle turns the wrapper into a fresh local reference, and a null
                // value gives a zero handle, so the Java field becomes null.
                set {
                    const string __id = "infoAfter.Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData;";
            		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
            		try {
            			// The local reference is deleted in finally whether or not SetValue
            			// throws. After a successful set, the Java field holds its own reference,
            			// so nothing is lost.
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			JNIEnv.DeleteLocalRef (native_value);
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/field[@name='infoBefore']"
            [Register ("infoBefore")]
            public global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferMapData InfoBefore {
                // Follows the same read path as InfoAfter, but on the separate infoBefore field.
                // The two fields are independent and can point to different objects.
                get {
                    const string __id = "infoBefore.Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData;";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferMapData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                // Follows the same write path as InfoAfter's setter, with the same handling of
                // null and local references.
                set {
                    const string __id = "infoBefore.Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData;";
            		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
            		try {
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			JNIEnv.DeleteLocalRef (native_value);
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/field[@name='pointNameAfter']"
            [Register ("pointNameAfter")]
            public string PointNameAfter {
                // JNIEnv.GetString copies the Java string into a new C# string and releases the
                // local reference. Each read yields a fresh copy, and a null field yields null.
                get {
                    const string __id = "pointNameAfter.Ljava/lang/String;";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    const string __id = "pointNameAfter.Ljava/lang/String;";
            		// NewString creates a new Java string from the C# value. A null value gives a
            		// zero handle, which stores null in the field.
            		IntPtr native_value = JNIEnv.NewString (value);
            		try {
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			JNIEnv.DeleteLocalRef (native_value);
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/field[@name='pointNameBefore']"
            [Register ("pointNameBefore")]
            public string PointNameBefore {
                // Reads the separate pointNameBefore field, converting it in the same way as
                // PointNameAfter.
                get {
                    const string __id = "pointNameBefore.Ljava/lang/String;";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // The id's type part is Ljava/lang/String;, so only a Java String can be
                    // stored here.
                    const string __id = "pointNameBefore.Ljava/lang/String;";
            		IntPtr native_value = JNIEnv.NewString (value);
            		try {
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			JNIEnv.DeleteLocalRef (native_value);
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/field[@name='sendData']"
            [Register ("sendData")]
            public global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData SendData {
                // The field's type belongs to the WatchIFReceptor nested class WTData. The read
                // converts it through the same local-reference path as the map data fields.
                get {
                    const string __id = "sendData.Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    const string __id = "sendData.Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;";
            		// The payload is stored by reference in the Java object. The local handle made
            		// here is released right after the set.
            		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
            		try {
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			JNIEnv.DeleteLocalRef (native_value);
            		}
                }
            }

            /// <summary>
            /// This is the JNI handle of the Java class, which the peer-member table resolves from
            /// the registered class name.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the static table that every field and method call on this type goes through.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Reports the Java class that the runtime compares against when it decides how to
            /// dispatch calls on this wrapper.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// The runtime uses this constructor to wrap a Java object that already exists. The
            /// transfer argument says whether this wrapper takes over the passed reference.
            /// </summary>
            protected GVWSTTransferData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// The class name uses $ for the nested class and must match the Java binary name.
            /// Member ids are looked up through this table and cached in it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData", typeof (GVWSTTransferData));

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferData']/constructor[@name='GVWWorldTimeTransferView.GVWSTTransferData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe GVWSTTransferData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Handle is already non-zero when the Java side created the object first and this
                // C# peer is being attached. In that case a second Java instance must not be
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // StartCreateInstance allocates a Java object for the runtime type. SetHandle
                    // takes ownership of its local reference, and only then does
                    // FinishCreateInstance run the Java constructor, so any callback during that
                    // constructor finds this peer.
                    JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                    SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

        }

        /// <summary>
        /// 世界時間照会の戻り情報
        /// </summary>
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferMapData']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData", DoNotGenerateAcw=true)]
        public class GVWSTTransferMapData : global::Java.Lang.Object, global::Java.IO.ISerializable {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferMapData']/field[@name='latitude']"
            [Register ("latitude")]
            public double Latitude {
                // Primitive doubles are read by value, so no references need managing. No range
                // check is applied on either side of the call shown here.
                get {
                    const string __id = "latitude.D";
            		var __v = _members.InstanceFields.GetDoubleValue (__id, this);
            		return __v;
                }
                // Stores the value directly into the Java double field. Nothing is converted or
                // validated here.
                set {
                    const string __id = "latitude.D";
            		try {
            			_members.InstanceFields.SetValue (__id, this, value);
            		} finally {
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferMapData']/field[@name='longitude']"
            [Register ("longitude")]
            public double Longitude {
                // Works the same way as Latitude, but on the longitude double field.
                get {
                    const string __id = "longitude.D";
            		var __v = _members.InstanceFields.GetDoubleValue (__id, this);
            		return __v;
                }
                set {
                    const string __id = "longitude.D";
            		try {
            			_members.InstanceFields.SetValue (__id, this, value);
            		} finally {
            		}
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferMapData']/field[@name='timezone']"
            [Register ("timezone")]
            public int Timezone {
                // Reads a Java int field. The unit and range of the value are defined by the Java
                // class, not by this wrapper.
                get {
                    const string __id = "timezone.I";
            		var __v = _members.InstanceFields.GetInt32Value (__id, this);
            		return __v;
                }
                // Writes the int value into the Java field as given.
                set {
                    const string __id = "timezone.I";
            		try {
            			_members.InstanceFields.SetValue (__id, this, value);
            		} finally {
            		}
                }
            }

            /// <summary>
            /// This is the JNI class handle for the map-data Java class, resolved through this
            /// type's own peer-member table.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the map-data table, which is kept separate from the outer view's table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Gives the Java class used as the dispatch reference for this wrapper.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java map-data object, for example one returned by the InfoAfter or
            /// InfoBefore getters.
            /// </summary>
            protected GVWSTTransferMapData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Java binary name of the nested map-data class; it must match exactly for the field
            /// lookups to succeed.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferMapData", typeof (GVWSTTransferMapData));

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferMapData']/constructor[@name='GVWWorldTimeTransferView.GVWSTTransferMapData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe GVWSTTransferMapData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creating a Java object when a peer handle is already attached.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object with its no-argument constructor, in the same start,
                // set-handle, finish order used for GVWSTTransferData.
                try {
                    JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                    SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

        }

        /// <summary>
        ///  GVWWorldTimeTransferView から、呼び出し元へ情報を返却するためのコールバック
        /// </summary>
        [Register ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView/IGVWSTTransferObserverInvoker")]
        public interface IGVWSTTransferObserver : IJavaObject, IDisposable, IJavaPeerable {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferObserver']/method[@name='mapMoveTo' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime.GVWWorldTimeTransferView.GVWSTTransferData']]"
            [Register ("mapMoveTo", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData;)V", "GetMapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView/IGVWSTTransferObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void MapMoveTo (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferData p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferObserver']/method[@name='onCanceled' and count(parameter)=0]"
            [Register ("onCanceled", "()V", "GetOnCanceledHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView/IGVWSTTransferObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnCanceled ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView.GVWSTTransferObserver']/method[@name='onFinished' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("onFinished", "(Z)V", "GetOnFinished_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView/IGVWSTTransferObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnFinished (bool p0);

        }
        /// <summary>
        /// Wraps a Java object that implements the observer interface, so C# can call it as
        /// IGVWSTTransferObserver. It is registered under the interface's Java name.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver", DoNotGenerateAcw=true)]
        internal class IGVWSTTransferObserverInvoker : global::Java.Lang.Object, IGVWSTTransferObserver {

            /// <summary>
            /// Holds a global reference to the wrapped object's concrete Java class. Method ids are
            /// looked up against this class, and the reference is released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the C# wrapper for a Java handle typed as the observer interface; the
            /// transfer argument decides who owns the reference.
            /// </summary>
            public static IGVWSTTransferObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IGVWSTTransferObserver> (handle, transfer);
            }

            /// <summary>
            /// Called inside the base constructor argument, so a handle that is not an instance of
            /// the observer interface throws InvalidCastException before any wrapping happens.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime.GVWWorldTimeTransferView.GVWSTTransferObserver"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference only if one is still held, then zeroes it, so a second
            /// Dispose does not delete the same global reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The global reference is taken after the base constructor has set Handle, because
            /// GetObjectClass needs that handle.
            /// </summary>
            public IGVWSTTransferObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference that is only valid during the current
                // JNI frame. It is promoted to a global reference and the local one is deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// The delegate is kept in a static field so it stays reachable for as long as Java
            /// holds the native function pointer made from it.
            /// </summary>
            static Delegate cb_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute of MapMoveTo. The runtime calls it when it binds the
            /// Java native method, and the delegate is built only on the first request.
            /// </summary>
            static Delegate GetMapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_Handler ()
            {
                if (cb_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_ == null)
                    cb_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_);
                return cb_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_;
            }

            /// <summary>
            /// Entry point from Java into a C# observer. DoNotTransfer is used because both
            /// references belong to the JNI call frame and must not be released here.
            /// </summary>
            static void n_MapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferData> (native_p0, JniHandleOwnership.DoNotTransfer);
                // Dispatches to the C# implementation, passing the data object, which is null if
                // Java passed null.
                __this.MapMoveTo (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// The method id is cached per invoker instance because it is looked up on that
            /// instance's own class_ref.
            /// </summary>
            IntPtr id_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_;
            public unsafe void MapMoveTo (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferData p0)
            {
                // Looks up the method id on the first call only; later calls reuse the cached id.
                if (id_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_ == IntPtr.Zero)
                    id_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_ = JNIEnv.GetMethodID (class_ref, "mapMoveTo", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData;)V");
                // A single stack-allocated argument slot holds the data object's handle for the
                // duration of the call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_mapMoveTo_Lcom_dordario_obvalix2_ext_qxgv1_presentation_view_worldtime_GVWWorldTimeTransferView_GVWSTTransferData_, __args);
            }

            /// <summary>
            /// Cached delegate for the onCanceled native binding, kept static for the same reason
            /// as the MapMoveTo delegate.
            /// </summary>
            static Delegate cb_onCanceled;
#pragma warning disable 0169
            static Delegate GetOnCanceledHandler ()
            {
                if (cb_onCanceled == null)
                    cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
                return cb_onCanceled;
            }

            /// <summary>
            /// Routes a Java onCanceled call to the C# observer. It takes no arguments, so only the
            /// receiver is converted.
            /// </summary>
            static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnCanceled ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Holds the id of the onCanceled method, looked up lazily on this invoker's class.
            /// </summary>
            IntPtr id_onCanceled;
            public void OnCanceled ()
            {
                // The method has no arguments, so the call passes only the receiver and the method
                // id.
                if (id_onCanceled == IntPtr.Zero)
                    id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
                JNIEnv.CallVoidMethod (Handle, id_onCanceled);
            }

            /// <summary>
            /// Cached delegate for the onFinished(boolean) native binding.
            /// </summary>
            static Delegate cb_onFinished_Z;
#pragma warning disable 0169
            static Delegate GetOnFinished_ZHandler ()
            {
                if (cb_onFinished_Z == null)
                    cb_onFinished_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnFinished_Z);
                return cb_onFinished_Z;
            }

            /// <summary>
            /// The Java boolean arrives already marshalled as a C# bool and is passed on unchanged.
            /// </summary>
            static void n_OnFinished_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnFinished (p0);
            }
#pragma warning restore 0169

            IntPtr id_onFinished_Z;
            /// <summary>
            /// Calls the Java observer's onFinished. The bool is packed into one JValue, and the
            /// method id is resolved on the first call.
            /// </summary>
            public unsafe void OnFinished (bool p0)
            {
                if (id_onFinished_Z == IntPtr.Zero)
                    id_onFinished_Z = JNIEnv.GetMethodID (class_ref, "onFinished", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_onFinished_Z, __args);
            }

            /// <summary>
            /// This table serves the invoker type; instance calls on the invoker go through the
            /// cached method ids instead.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver", typeof (IGVWSTTransferObserverInvoker));
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Unlike the other wrappers, this returns the wrapped object's concrete class held in
            /// class_ref, not the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The interface's own Java class handle, which Validate checks incoming handles
            /// against.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
        }

        /// <summary>
        /// JNI class handle of the outer view's Java class.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Every view method below invokes its Java method through this table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Gives the Java class used for dispatch decisions on view calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The C# type that the runtime compares with the instance's runtime type when deciding how
        /// to dispatch calls.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java view, for example one returned from Java code or found in a
        /// layout.
        /// </summary>
        protected GVWWorldTimeTransferView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The registered Java name of the view class. The method ids cached here are keyed by name
        /// and signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView", typeof (GVWWorldTimeTransferView));

        /// <summary>
        /// The Java constructor signature lists Context, GVWSTTransferData and the observer, in
        /// that order, and the argument array below must follow the same order.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver;)V", "")]
        public unsafe GVWWorldTimeTransferView (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.GVWSTTransferData p1, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView.IGVWSTTransferObserver p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As with the data classes, an already attached handle means the Java view exists and
            // must not be created again.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Each argument is passed by its JNI handle. A null argument becomes a zero
                // handle, which Java receives as null, because no null check rejects it here.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                // The Java view is allocated before SetHandle and its constructor runs after it,
                // so the Java constructor can already reach this C# peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferData;Lcom/dordario/obvalix2/ext/qxgv1/presentation/view/worldtime/GVWWorldTimeTransferView$GVWSTTransferObserver;)V", this, __args);
            } finally {
                // Keeps the three argument wrappers reachable until the Java constructor has
                // returned, so their handles stay valid while it runs.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

        /// <summary>
        /// Cached delegate that lets a Java call to checkClose reach a C# subclass override.
        /// </summary>
        static Delegate cb_checkClose;
#pragma warning disable 0169
        static Delegate GetCheckCloseHandler ()
        {
            if (cb_checkClose == null)
                cb_checkClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckClose);
            return cb_checkClose;
        }

        /// <summary>
        /// The Java-to-C# entry for checkClose; it finds the C# peer of the Java view and calls its
        /// CheckClose.
        /// </summary>
        static void n_CheckClose (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CheckClose ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView']/method[@name='checkClose' and count(parameter)=0]"
        [Register ("checkClose", "()V", "GetCheckCloseHandler")]
        public virtual unsafe void CheckClose ()
        {
            // Virtual invocation: when the instance is a C# subclass, the Java implementation is
            // called non-virtually, so a C# override that calls base does not loop back into
            // itself. Any outcome shows only through Java-side effects.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("checkClose.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for onWatchStatusResults, the watch-status listener callback.
        /// </summary>
        static Delegate cb_onWatchStatusResults_Z;
#pragma warning disable 0169
        static Delegate GetOnWatchStatusResults_ZHandler ()
        {
            if (cb_onWatchStatusResults_Z == null)
                cb_onWatchStatusResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWatchStatusResults_Z);
            return cb_onWatchStatusResults_Z;
        }

        /// <summary>
        /// Lets a Java call to onWatchStatusResults, which this view receives as an
        /// IGVWWatchStatusListener, reach a C# override.
        /// </summary>
        static void n_OnWatchStatusResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWatchStatusResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView']/method[@name='onWatchStatusResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onWatchStatusResults", "(Z)V", "GetOnWatchStatusResults_ZHandler")]
        public virtual unsafe void OnWatchStatusResults (bool p0)
        {
            // Packs the bool into one argument slot for the Java method with signature (Z)V.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchStatusResults.(Z)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for the onWorldTimeSettingResults callback.
        /// </summary>
        static Delegate cb_onWorldTimeSettingResults_Z;
#pragma warning disable 0169
        static Delegate GetOnWorldTimeSettingResults_ZHandler ()
        {
            if (cb_onWorldTimeSettingResults_Z == null)
                cb_onWorldTimeSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWorldTimeSettingResults_Z);
            return cb_onWorldTimeSettingResults_Z;
        }

        /// <summary>
        /// Routes a Java onWorldTimeSettingResults call to the C# peer, passing its bool unchanged.
        /// </summary>
        static void n_OnWorldTimeSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWorldTimeSettingResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView']/method[@name='onWorldTimeSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onWorldTimeSettingResults", "(Z)V", "GetOnWorldTimeSettingResults_ZHandler")]
        public virtual unsafe void OnWorldTimeSettingResults (bool p0)
        {
            // The bool result flag is passed to Java as the single argument of the method with
            // signature (Z)V.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeSettingResults.(Z)V", this, __args);
        }

        /// <summary>
        /// Cached delegate through which a Java call to startAnimation reaches a C# override.
        /// </summary>
        static Delegate cb_startAnimation;
#pragma warning disable 0169
        static Delegate GetStartAnimationHandler ()
        {
            if (cb_startAnimation == null)
                cb_startAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartAnimation);
            return cb_startAnimation;
        }

        /// <summary>
        /// The Java-to-C# entry for startAnimation; it resolves the C# peer and calls
        /// StartAnimation.
        /// </summary>
        static void n_StartAnimation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.View.Worldtime.GVWWorldTimeTransferView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartAnimation ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.view.worldtime']/class[@name='GVWWorldTimeTransferView']/method[@name='startAnimation' and count(parameter)=0]"
        [Register ("startAnimation", "()V", "GetStartAnimationHandler")]
        public virtual unsafe void StartAnimation ()
        {
            // Invokes the Java startAnimation with no arguments. The view must already have been
            // constructed with its data and observer, because there is no other way to supply
            // them.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("startAnimation.()V", this, null);
        }

    }
}
