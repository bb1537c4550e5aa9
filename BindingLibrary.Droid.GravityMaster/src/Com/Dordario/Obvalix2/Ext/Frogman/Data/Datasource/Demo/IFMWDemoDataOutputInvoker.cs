/*
 * Wraps any Java object that implements the FMWDemoDataOutput interface so .NET code can read it
 * through `IFMWDemoDataOutput`. Each getter follows the same steps: it looks up its JNI method ID
 * once per instance against `class_ref`, calls the Java method on `Handle`, and converts the
 * returned local reference into a .NET string or array. `TransferLocalRef` hands that reference to
 * the conversion so it gets released. The constructor checks that the handle implements the
 * interface and keeps the object's runtime class as a global reference, which `Dispose` deletes.
 * For the opposite direction, each getter also has a static `n_` callback and a cached-delegate
 * getter, which copy a managed implementation's result into a new Java string or array.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo
{
    [Register("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoDataOutput", DoNotGenerateAcw = true)]
    internal class IFMWDemoDataOutputInvoker : Java.Lang.Object, IFMWDemoDataOutput
    {
        /// <summary>
        /// Resolves the interface type; `java_class_ref` reads its handle for `Validate`.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoDataOutput", typeof(IFMWDemoDataOutputInvoker));
        /// <summary>
        /// Global reference to the wrapped object's runtime class, set in the constructor and
        /// deleted in `Dispose`; every method ID lookup depends on it.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed wrapper registered for the handle, honoring the given ownership
        /// transfer.
        /// </summary>
        public static new IFMWDemoDataOutput? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IFMWDemoDataOutput>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, before any wrapping happens, so a handle whose
        /// object does not implement the interface throws `InvalidCastException` with both class
        /// names.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.dordario.obvalix2.ext.frogman.data.datasource.demo.FMWDemoDataOutput"}'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete makes a repeated `Dispose` skip the delete; the base class
            // then releases `Handle`.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IFMWDemoDataOutputInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // The class reference from `GetObjectClass` is local and only valid in the current JNI
            // frame, so it is kept as a global reference and the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Static delegate cache for the Java-to-managed getGroupTitle callback; the field keeps
        /// the delegate alive once it is built.
        /// </summary>
        static Delegate? cb_getGroupTitle;
#pragma warning disable 0169
        static Delegate GetGetGroupTitleHandler()
        {
            if (cb_getGroupTitle == null)
                cb_getGroupTitle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGroupTitle);
            return cb_getGroupTitle;
        }

        /// <summary>
        /// Called from Java: `native__this` is mapped to its managed implementation without taking
        /// ownership, and the returned .NET string is copied into a new Java string handed back to
        /// Java.
        /// </summary>
        static IntPtr n_GetGroupTitle(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GroupTitle);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID, zero until the first read of `GroupTitle`.
        /// </summary>
        IntPtr id_getGroupTitle;
        public string GroupTitle
        {
            get
            {
                // The signature `()Ljava/lang/String;` means no arguments and a `String` return.
                if (id_getGroupTitle == IntPtr.Zero)
                    id_getGroupTitle = JNIEnv.GetMethodID(class_ref, "getGroupTitle", "()Ljava/lang/String;");
                // `GetString` copies the Java string into .NET and, with `TransferLocalRef`, takes
                // over the returned local reference.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGroupTitle), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate? cb_getAlt;
#pragma warning disable 0169
        static Delegate GetGetAltHandler()
        {
            if (cb_getAlt == null)
                cb_getAlt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAlt);
            return cb_getAlt;
        }

        static IntPtr n_GetAlt(IntPtr jnienv, IntPtr native__this)
        {
            // `NewArray` copies the managed `double[]` into a new Java array for the caller.
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetAlt());
        }
#pragma warning restore 0169

        IntPtr id_getAlt;
        public double[] GetAlt()
        {
            // `()[D` means no arguments and a Java `double[]` return.
            if (id_getAlt == IntPtr.Zero)
                id_getAlt = JNIEnv.GetMethodID(class_ref, "getAlt", "()[D");
            // `typeof(double)` tells `GetArray` which element type to copy, giving a `double[]`;
            // the same steps serve `GetLat`, `GetLon`, `GetPAlt`, `GetPLat` and `GetPLon`.
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getAlt), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getLat;
#pragma warning disable 0169
        static Delegate GetGetLatHandler()
        {
            if (cb_getLat == null)
                cb_getLat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLat);
            return cb_getLat;
        }

        static IntPtr n_GetLat(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetLat());
        }
#pragma warning restore 0169

        IntPtr id_getLat;
        public double[] GetLat()
        {
            if (id_getLat == IntPtr.Zero)
                id_getLat = JNIEnv.GetMethodID(class_ref, "getLat", "()[D");
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getLat), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getLon;
#pragma warning disable 0169
        static Delegate GetGetLonHandler()
        {
            if (cb_getLon == null)
                cb_getLon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLon);
            return cb_getLon;
        }

        static IntPtr n_GetLon(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetLon());
        }
#pragma warning restore 0169

        IntPtr id_getLon;
        public double[] GetLon()
        {
            if (id_getLon == IntPtr.Zero)
                id_getLon = JNIEnv.GetMethodID(class_ref, "getLon", "()[D");
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getLon), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getMemos;
#pragma warning disable 0169
        static Delegate GetGetMemosHandler()
        {
            if (cb_getMemos == null)
                cb_getMemos = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMemos);
            return cb_getMemos;
        }

        static IntPtr n_GetMemos(IntPtr jnienv, IntPtr native__this)
        {
            // Each managed string is copied into a new Java `String[]` element.
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetMemos());
        }
#pragma warning restore 0169

        IntPtr id_getMemos;
        public string[] GetMemos()
        {
            // `()[Ljava/lang/String;` means no arguments and a Java `String[]` return.
            if (id_getMemos == IntPtr.Zero)
                id_getMemos = JNIEnv.GetMethodID(class_ref, "getMemos", "()[Ljava/lang/String;");
            // Passing `typeof(string)` makes `GetArray` convert each element into a .NET string.
            return (string[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getMemos), JniHandleOwnership.TransferLocalRef, typeof(string))!;
        }

        static Delegate? cb_getPAlt;
#pragma warning disable 0169
        static Delegate GetGetPAltHandler()
        {
            if (cb_getPAlt == null)
                cb_getPAlt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPAlt);
            return cb_getPAlt;
        }

        static IntPtr n_GetPAlt(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPAlt());
        }
#pragma warning restore 0169

        IntPtr id_getPAlt;
        public double[] GetPAlt()
        {
            if (id_getPAlt == IntPtr.Zero)
                id_getPAlt = JNIEnv.GetMethodID(class_ref, "getPAlt", "()[D");
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPAlt), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getPIcon;
#pragma warning disable 0169
        static Delegate GetGetPIconHandler()
        {
            if (cb_getPIcon == null)
                cb_getPIcon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPIcon);
            return cb_getPIcon;
        }

        static IntPtr n_GetPIcon(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPIcon());
        }
#pragma warning restore 0169

        IntPtr id_getPIcon;
        public int[] GetPIcon()
        {
            // `()[I` is a Java `int[]` return, copied into a .NET `int[]` below.
            if (id_getPIcon == IntPtr.Zero)
                id_getPIcon = JNIEnv.GetMethodID(class_ref, "getPIcon", "()[I");
            return (int[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPIcon), JniHandleOwnership.TransferLocalRef, typeof(int))!;
        }

        static Delegate? cb_getPLat;
#pragma warning disable 0169
        static Delegate GetGetPLatHandler()
        {
            if (cb_getPLat == null)
                cb_getPLat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPLat);
            return cb_getPLat;
        }

        static IntPtr n_GetPLat(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPLat());
        }
#pragma warning restore 0169

        IntPtr id_getPLat;
        public double[] GetPLat()
        {
            if (id_getPLat == IntPtr.Zero)
                id_getPLat = JNIEnv.GetMethodID(class_ref, "getPLat", "()[D");
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPLat), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getPLon;
#pragma warning disable 0169
        static Delegate GetGetPLonHandler()
        {
            if (cb_getPLon == null)
                cb_getPLon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPLon);
            return cb_getPLon;
        }

        static IntPtr n_GetPLon(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPLon());
        }
#pragma warning restore 0169

        IntPtr id_getPLon;
        public double[] GetPLon()
        {
            if (id_getPLon == IntPtr.Zero)
                id_getPLon = JNIEnv.GetMethodID(class_ref, "getPLon", "()[D");
            return (double[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPLon), JniHandleOwnership.TransferLocalRef, typeof(double))!;
        }

        static Delegate? cb_getPTime;
#pragma warning disable 0169
        static Delegate GetGetPTimeHandler()
        {
            if (cb_getPTime == null)
                cb_getPTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPTime);
            return cb_getPTime;
        }

        static IntPtr n_GetPTime(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPTime());
        }
#pragma warning restore 0169

        IntPtr id_getPTime;
        public long[] GetPTime()
        {
            // `()[J` is a Java `long[]` return; `J` is the JNI code for long.
            if (id_getPTime == IntPtr.Zero)
                id_getPTime = JNIEnv.GetMethodID(class_ref, "getPTime", "()[J");
            // Passing `typeof(long)` makes `GetArray` copy the 64-bit elements into a .NET
            // `long[]`.
            return (long[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPTime), JniHandleOwnership.TransferLocalRef, typeof(long))!;
        }

        static Delegate? cb_getPhotoPaths;
#pragma warning disable 0169
        static Delegate GetGetPhotoPathsHandler()
        {
            if (cb_getPhotoPaths == null)
                cb_getPhotoPaths = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPhotoPaths);
            return cb_getPhotoPaths;
        }

        static IntPtr n_GetPhotoPaths(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPhotoPaths());
        }
#pragma warning restore 0169

        IntPtr id_getPhotoPaths;
        public string[] GetPhotoPaths()
        {
            // Uses the same `String[]` signature and conversion as `GetMemos`.
            if (id_getPhotoPaths == IntPtr.Zero)
                id_getPhotoPaths = JNIEnv.GetMethodID(class_ref, "getPhotoPaths", "()[Ljava/lang/String;");
            return (string[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getPhotoPaths), JniHandleOwnership.TransferLocalRef, typeof(string))!;
        }

        static Delegate? cb_getTime;
#pragma warning disable 0169
        static Delegate GetGetTimeHandler()
        {
            if (cb_getTime == null)
                cb_getTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTime);
            return cb_getTime;
        }

        static IntPtr n_GetTime(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetTime());
        }
#pragma warning restore 0169

        IntPtr id_getTime;
        public long[] GetTime()
        {
            // Uses the same `()[J` signature and `long[]` conversion as `GetPTime`.
            if (id_getTime == IntPtr.Zero)
                id_getTime = JNIEnv.GetMethodID(class_ref, "getTime", "()[J");
            return (long[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getTime), JniHandleOwnership.TransferLocalRef, typeof(long))!;
        }

        static Delegate? cb_getTitles;
#pragma warning disable 0169
        static Delegate GetGetTitlesHandler()
        {
            if (cb_getTitles == null)
                cb_getTitles = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTitles);
            return cb_getTitles;
        }

        static IntPtr n_GetTitles(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(Java.Lang.Object.GetObject<IFMWDemoDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetTitles());
        }
#pragma warning restore 0169

        IntPtr id_getTitles;
        public string[] GetTitles()
        {
            // The last getter, with the same `String[]` signature and conversion as `GetMemos`.
            if (id_getTitles == IntPtr.Zero)
                id_getTitles = JNIEnv.GetMethodID(class_ref, "getTitles", "()[Ljava/lang/String;");
            return (string[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getTitles), JniHandleOwnership.TransferLocalRef, typeof(string))!;
        }
    }
}
