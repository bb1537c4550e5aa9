/*
 * Binds five Java model classes that extend ActivityDetailItemBaseModel, letting managed code
 * create them and read their getters through JNI. Each class keeps a static peer-member table for
 * its Java class and routes calls through it. Property getters call the Java getter by a
 * "name.signature" key and turn the returned value or reference into a managed string, list, Date
 * or number. The static n_ callbacks run the other way: when a managed subclass overrides a
 * getter, Java calls reach the override through a cached delegate. Each public constructor
 * converts its arguments to JNI values, allocates the Java object, attaches the handle, runs the
 * Java constructor, and then releases any temporary local references.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemIntervalModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemIntervalModel", DoNotGenerateAcw = true)]
    public class ActivityDetailItemIntervalModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel
    {
        /// <summary>
        /// Peer-member table for the Java class named in the Register attribute above. It resolves
        /// that class once and caches the method and constructor IDs looked up by the
        /// "name.signature" keys below. Every getter and constructor in
        /// ActivityDetailItemIntervalModel goes through this single static instance. Its class path
        /// must match the Register string, or the Java class cannot be found.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemIntervalModel", typeof(ActivityDetailItemIntervalModel));

        /// <summary>
        /// JNI handle of the Java class object, for other code in the assembly that needs the raw
        /// class reference. It reads the same cached peer type as ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Replaces the base model's table, so code that asks an instance for its peer members gets
        /// the one for ActivityDetailItemIntervalModel.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        /// <summary>
        /// Java class handle that the base peer machinery treats as this binding's own class. It
        /// comes from _members, so it stays consistent with the Register path.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Managed counterpart of ThresholdClass: the type the table was built for, which is
        /// compared with an instance's real type when deciding how to dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// Wraps a Java object that already exists, for example when GetObject meets an
        /// ActivityDetailItemIntervalModel reference coming from Java. transfer says whether this
        /// wrapper takes over the given reference or leaves it with its owner.
        /// </summary>
        protected ActivityDetailItemIntervalModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Delegate cached after first use. The Register attribute on Name names GetGetNameHandler,
        /// which supplies this delegate when a managed subclass overrides Name and Java's getName
        /// must reach that override.
        /// </summary>
        static Delegate cb_getName;
#pragma warning disable 0169
        static Delegate GetGetNameHandler()
        {
            // Built only on the first request; later requests return the same delegate.
            // JNINativeWrapper wraps n_GetName with the runtime's handling for exceptions thrown
            // during calls that arrive from Java.
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Called from Java when getName runs on an object whose managed type overrides Name.
        /// jnienv is the raw JNI environment and native__this is the receiver.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling Java frame. The wrapper
            // found or created here must not delete it.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemIntervalModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual managed property, so an override's value is used. It is returned
            // as a new local Java string that the JVM takes over.
            return JNIEnv.NewString(__this.Name);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemIntervalModel']/method[@name='getName' and count(parameter)=0]"
        public virtual unsafe string Name
        {
            // Ties this getter to Java's getName with signature ()Ljava/lang/String; (no
            // parameters, returns a String) and names the handler used for overrides.
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                // Key into the method-ID cache of _members: the Java name, a dot, then the JNI
                // signature. It must match the Java method exactly for the lookup to succeed.
                const string __id = "getName.()Ljava/lang/String;";

                try
                {
                    // A virtual call, so a Java subclass's getName is the one that runs. The
                    // result is a local reference that must be released.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets GetString delete the local reference after building
                    // the managed string, so repeated reads do not accumulate local references.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemIntervalModel']/constructor[@name='ActivityDetailItemIntervalModel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe ActivityDetailItemIntervalModel(int p0, string p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java object was created first and this managed peer
            // is being attached to it. Returning here avoids making a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // p1 becomes a Java string local reference before the try block, so the finally can
            // always release it.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(native_p1);
                // Allocates the Java object. Passing this.GetType() lets the runtime use a managed
                // subclass's Java class when this is not exactly ActivityDetailItemIntervalModel.
                var __r = _members.InstanceMethods.StartCreateInstance("(ILjava/lang/String;)V", this.GetType(), __args);
                // The handle is attached before the Java constructor runs, so a virtual callback
                // made during construction already finds this managed peer. TransferLocalRef means
                // the object takes over the reference returned by allocation.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor that matches the same signature on the allocated
                // object, using the same argument block.
                _members.InstanceMethods.FinishCreateInstance("(ILjava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deletes the temporary string reference even when allocation or construction
                // throws.
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

    }
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemMapModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemMapModel", DoNotGenerateAcw = true)]
    public class ActivityDetailItemMapModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel
    {
        /// <summary>
        /// Peer-member table for ActivityDetailItemMapModel, used as in the interval model: one
        /// class lookup, with method IDs cached by "name.signature" keys.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemMapModel", typeof(ActivityDetailItemMapModel));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// The only constructor in this class, so managed code gets instances from Java or from a
        /// subclass rather than building them from values here.
        /// </summary>
        protected ActivityDetailItemMapModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Cached override delegate for getCylinderList. GetGetCylinderListHandler creates it on
        /// first request.
        /// </summary>
        static Delegate cb_getCylinderList;
#pragma warning disable 0169
        static Delegate GetGetCylinderListHandler()
        {
            // Func<IntPtr, IntPtr, IntPtr> matches n_GetCylinderList: environment, receiver, and a
            // reference-typed result.
            if (cb_getCylinderList == null)
                cb_getCylinderList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCylinderList);
            return cb_getCylinderList;
        }

        static IntPtr n_GetCylinderList(IntPtr jnienv, IntPtr native__this)
        {
            // The receiver reference is borrowed from Java, hence DoNotTransfer.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemMapModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed IList of MapCylinderModel into a Java list local reference for
            // the caller. The Java method's declared return type is ArrayList, while the managed
            // side exposes only IList.
            return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle(__this.CylinderList);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemMapModel']/method[@name='getCylinderList' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> CylinderList
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemMapModel']/method[@name='getCylinderList' and count(parameter)=0]"
            [global::Android.Runtime.Register("getCylinderList", "()Ljava/util/ArrayList;", "GetGetCylinderListHandler")]
            get
            {
                // The signature must name java/util/ArrayList, the Java return type, even though
                // the property type is IList; a key built with List would not match.
                const string __id = "getCylinderList.()Ljava/util/ArrayList;";

                try
                {
                    // The returned Java list arrives as a local reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // FromJniHandle presents the Java list as an IList of MapCylinderModel and
                    // takes over the local reference.
                    return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same override route as cb_getCylinderList, for getTitle.
        /// </summary>
        static Delegate cb_getTitle;
#pragma warning disable 0169
        static Delegate GetGetTitleHandler()
        {
            // Created once, then reused for every later request.
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTitle);
            return cb_getTitle;
        }

        static IntPtr n_GetTitle(IntPtr jnienv, IntPtr native__this)
        {
            // Borrowed receiver reference, so the wrapper does not take it over.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemMapModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a new local string built from the possibly overridden managed Title.
            return JNIEnv.NewString(__this.Title);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemMapModel']/method[@name='getTitle' and count(parameter)=0]"
        public virtual unsafe string Title
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemMapModel']/method[@name='getTitle' and count(parameter)=0]"
            [global::Android.Runtime.Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
            get
            {
                // ()Ljava/lang/String;: no parameters, String result.
                const string __id = "getTitle.()Ljava/lang/String;";

                try
                {
                    // A virtual Java call, so a Java subclass's getTitle runs if there is one.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the string and deletes the local reference in the same step.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

    }
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemStepCalorieModel", DoNotGenerateAcw = true)]
    public class ActivityDetailItemStepCalorieModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel
    {
        /// <summary>
        /// Peer table for ActivityDetailItemStepCalorieModel, the class with the most getters here:
        /// two int calorie values, three long step values, three int counts and a day list.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemStepCalorieModel", typeof(ActivityDetailItemStepCalorieModel));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// Wraps an existing Java instance; transfer controls ownership of javaReference.
        /// </summary>
        protected ActivityDetailItemStepCalorieModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Cached delegate for getAverageCalorieConsumed. Its Func&lt;IntPtr, IntPtr, int&gt; shape
        /// matches an int (Java I) result.
        /// </summary>
        static Delegate cb_getAverageCalorieConsumed;
#pragma warning disable 0169
        static Delegate GetGetAverageCalorieConsumedHandler()
        {
            // Lazily created on the first handler request.
            if (cb_getAverageCalorieConsumed == null)
                cb_getAverageCalorieConsumed = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetAverageCalorieConsumed);
            return cb_getAverageCalorieConsumed;
        }

        static int n_GetAverageCalorieConsumed(IntPtr jnienv, IntPtr native__this)
        {
            // Borrowed receiver from Java.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Primitive results go back to Java directly, with no reference to create or free.
            return __this.AverageCalorieConsumed;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getAverageCalorieConsumed' and count(parameter)=0]"
        public virtual unsafe int AverageCalorieConsumed
        {
            [global::Android.Runtime.Register("getAverageCalorieConsumed", "()I", "GetGetAverageCalorieConsumedHandler")]
            get
            {
                const string __id = "getAverageCalorieConsumed.()I";

                try
                {
                    // Calls virtually, so a Java subclass's getter runs.
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for a long getter: Java's J return type maps to long, so the delegate is
        /// Func&lt;IntPtr, IntPtr, long&gt;.
        /// </summary>
        static Delegate cb_getAverageStepCount;
#pragma warning disable 0169
        static Delegate GetGetAverageStepCountHandler()
        {
            // First request builds it; later requests reuse it.
            if (cb_getAverageStepCount == null)
                cb_getAverageStepCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetAverageStepCount);
            return cb_getAverageStepCount;
        }

        static long n_GetAverageStepCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed value as a Java long without conversion.
            return __this.AverageStepCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getAverageStepCount' and count(parameter)=0]"
        public virtual unsafe long AverageStepCount
        {
            [global::Android.Runtime.Register("getAverageStepCount", "()J", "GetGetAverageStepCountHandler")]
            get
            {
                // ()J: no parameters, Java long result.
                const string __id = "getAverageStepCount.()J";

                try
                {
                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getDayList, which returns a reference, hence the IntPtr result
        /// type.
        /// </summary>
        static Delegate cb_getDayList;
#pragma warning disable 0169
        static Delegate GetGetDayListHandler()
        {
            if (cb_getDayList == null)
                cb_getDayList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDayList);
            return cb_getDayList;
        }

        static IntPtr n_GetDayList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed day list into a Java List local reference of ActivityDayModel
            // elements before returning it to Java.
            return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle(__this.DayList);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getDayList' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> DayList
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getDayList' and count(parameter)=0]"
            [global::Android.Runtime.Register("getDayList", "()Ljava/util/List;", "GetGetDayListHandler")]
            get
            {
                // The declared return type here is java.util.List, unlike getCylinderList's
                // ArrayList, so each key must use its own method's exact type.
                const string __id = "getDayList.()Ljava/util/List;";

                try
                {
                    // Virtual call returning a local reference to the Java list.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Presents the Java list as an IList of ActivityDayModel and takes over the
                    // local reference.
                    return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getIntervalCount, an int getter.
        /// </summary>
        static Delegate cb_getIntervalCount;
#pragma warning disable 0169
        static Delegate GetGetIntervalCountHandler()
        {
            if (cb_getIntervalCount == null)
                cb_getIntervalCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetIntervalCount);
            return cb_getIntervalCount;
        }

        static int n_GetIntervalCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Managed override's value is returned to Java as an int.
            return __this.IntervalCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getIntervalCount' and count(parameter)=0]"
        public virtual unsafe int IntervalCount
        {
            [global::Android.Runtime.Register("getIntervalCount", "()I", "GetGetIntervalCountHandler")]
            get
            {
                // ()I, so the 32-bit invoke below matches it.
                const string __id = "getIntervalCount.()I";

                try
                {
                    // Virtual dispatch on the Java side.
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getItemCount, another int getter.
        /// </summary>
        static Delegate cb_getItemCount;
#pragma warning disable 0169
        static Delegate GetGetItemCountHandler()
        {
            if (cb_getItemCount == null)
                cb_getItemCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetItemCount);
            return cb_getItemCount;
        }

        static int n_GetItemCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the possibly overridden managed count.
            return __this.ItemCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getItemCount' and count(parameter)=0]"
        public virtual unsafe int ItemCount
        {
            [global::Android.Runtime.Register("getItemCount", "()I", "GetGetItemCountHandler")]
            get
            {
                // Key for getItemCount with an int result.
                const string __id = "getItemCount.()I";

                try
                {
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getMaxStepCount, which is long like the other step values.
        /// </summary>
        static Delegate cb_getMaxStepCount;
#pragma warning disable 0169
        static Delegate GetGetMaxStepCountHandler()
        {
            if (cb_getMaxStepCount == null)
                cb_getMaxStepCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetMaxStepCount);
            return cb_getMaxStepCount;
        }

        static long n_GetMaxStepCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returned to Java as a long, matching J.
            return __this.MaxStepCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getMaxStepCount' and count(parameter)=0]"
        public virtual unsafe long MaxStepCount
        {
            [global::Android.Runtime.Register("getMaxStepCount", "()J", "GetGetMaxStepCountHandler")]
            get
            {
                // ()J key, read with the 64-bit invoke.
                const string __id = "getMaxStepCount.()J";

                try
                {
                    // InvokeVirtualInt64Method, because the Java method returns long.
                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getStopwatchCount, an int getter.
        /// </summary>
        static Delegate cb_getStopwatchCount;
#pragma warning disable 0169
        static Delegate GetGetStopwatchCountHandler()
        {
            if (cb_getStopwatchCount == null)
                cb_getStopwatchCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetStopwatchCount);
            return cb_getStopwatchCount;
        }

        static int n_GetStopwatchCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the managed int back to Java as is.
            return __this.StopwatchCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getStopwatchCount' and count(parameter)=0]"
        public virtual unsafe int StopwatchCount
        {
            [global::Android.Runtime.Register("getStopwatchCount", "()I", "GetGetStopwatchCountHandler")]
            get
            {
                const string __id = "getStopwatchCount.()I";

                try
                {
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getTotalCalorieConsumed, which is int, unlike the long total step
        /// count.
        /// </summary>
        static Delegate cb_getTotalCalorieConsumed;
#pragma warning disable 0169
        static Delegate GetGetTotalCalorieConsumedHandler()
        {
            if (cb_getTotalCalorieConsumed == null)
                cb_getTotalCalorieConsumed = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTotalCalorieConsumed);
            return cb_getTotalCalorieConsumed;
        }

        static int n_GetTotalCalorieConsumed(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed int directly.
            return __this.TotalCalorieConsumed;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getTotalCalorieConsumed' and count(parameter)=0]"
        public virtual unsafe int TotalCalorieConsumed
        {
            [global::Android.Runtime.Register("getTotalCalorieConsumed", "()I", "GetGetTotalCalorieConsumedHandler")]
            get
            {
                const string __id = "getTotalCalorieConsumed.()I";

                try
                {
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Override delegate for getTotalStepCount, a long getter.
        /// </summary>
        static Delegate cb_getTotalStepCount;
#pragma warning disable 0169
        static Delegate GetGetTotalStepCountHandler()
        {
            if (cb_getTotalStepCount == null)
                cb_getTotalStepCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTotalStepCount);
            return cb_getTotalStepCount;
        }

        static long n_GetTotalStepCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStepCalorieModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed long directly.
            return __this.TotalStepCount;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/method[@name='getTotalStepCount' and count(parameter)=0]"
        public virtual unsafe long TotalStepCount
        {
            [global::Android.Runtime.Register("getTotalStepCount", "()J", "GetGetTotalStepCountHandler")]
            get
            {
                // ()J key for the total step count.
                const string __id = "getTotalStepCount.()J";

                try
                {
                    // 64-bit invoke that matches the long Java result.
                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/constructor[@name='ActivityDetailItemStepCalorieModel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='float']]"
        [global::Android.Runtime.Register(".ctor", "(IJF)V", "")]
        public unsafe ActivityDetailItemStepCalorieModel(int p0, long p1, float p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops if a Java peer already exists, so no second Java object is allocated.
            if (Handle != IntPtr.Zero)
                return;

            // Slots for (IJF)V in order: p0 as int (I), p1 as long (J), p2 as float (F). Each
            // JniArgumentValue keeps its primitive type, so the JVM reads the right width. All
            // three are primitives, so there is nothing to free and no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // Allocation uses the runtime type, so a managed subclass gets its own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance("(IJF)V", this.GetType(), __args);
            // Attach the handle first, so callbacks during the Java constructor find this peer.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs Java's (IJF)V constructor on the allocated object.
            _members.InstanceMethods.FinishCreateInstance("(IJF)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/constructor[@name='ActivityDetailItemStepCalorieModel' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='float'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.util.List&lt;com.dordario.obvalix2.ext.steptracker.domain.model.ActivityDayModel&gt;']]"
        [global::Android.Runtime.Register(".ctor", "(IJJJFIIILjava/util/List;)V", "")]
        public unsafe ActivityDetailItemStepCalorieModel(int p0, long p1, long p2, long p3, float p4, int p5, int p6, int p7, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> p8) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard: an existing handle means the Java object is already there.
            if (Handle != IntPtr.Zero)
                return;

            // The list becomes a Java List local reference before the try block, so finally can
            // always release it.
            IntPtr native_p8 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle(p8);
            try
            {
                // Nine slots for (IJJJFIIILjava/util/List;)V: p0 is I, p1 to p3 are J, p4 is F, p5
                // to p7 are I, and p8 (the list) is the ninth, Ljava/util/List;.
                JniArgumentValue* __args = stackalloc JniArgumentValue[9];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                __args[4] = new JniArgumentValue(p4);
                __args[5] = new JniArgumentValue(p5);
                __args[6] = new JniArgumentValue(p6);
                __args[7] = new JniArgumentValue(p7);
                __args[8] = new JniArgumentValue(native_p8);
                // Allocates the Java object for the runtime type, with the nine-argument
                // signature.
                var __r = _members.InstanceMethods.StartCreateInstance("(IJJJFIIILjava/util/List;)V", this.GetType(), __args);
                // Handle attached before construction so callbacks see this peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Invokes the nine-argument Java constructor with the same block.
                _members.InstanceMethods.FinishCreateInstance("(IJJJFIIILjava/util/List;)V", this, __args);
            }
            finally
            {
                // Releases the temporary list reference whether or not construction succeeded.
                JNIEnv.DeleteLocalRef(native_p8);
                // Keeps p8 reachable until after the Java constructor returns.
                GC.KeepAlive(p8);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStepCalorieModel']/constructor[@name='ActivityDetailItemStepCalorieModel' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='float'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='java.util.List&lt;com.dordario.obvalix2.ext.steptracker.domain.model.ActivityDayModel&gt;']]"
        [global::Android.Runtime.Register(".ctor", "(IJJJFIIIILjava/util/List;)V", "")]
        public unsafe ActivityDetailItemStepCalorieModel(int p0, long p1, long p2, long p3, float p4, int p5, int p6, int p7, int p8, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> p9) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java creation when this peer already has a handle.
            if (Handle != IntPtr.Zero)
                return;

            // Converts p9, the list, into a temporary Java reference that is freed in finally.
            IntPtr native_p9 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel>.ToLocalJniHandle(p9);
            try
            {
                // Ten slots for (IJJJFIIIILjava/util/List;)V. The layout matches the
                // nine-parameter constructor, but with a fourth int, p8, before the list, which
                // moves to p9.
                JniArgumentValue* __args = stackalloc JniArgumentValue[10];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                __args[4] = new JniArgumentValue(p4);
                __args[5] = new JniArgumentValue(p5);
                __args[6] = new JniArgumentValue(p6);
                __args[7] = new JniArgumentValue(p7);
                __args[8] = new JniArgumentValue(p8);
                // p8 is the extra int; the list reference takes the last slot.
                __args[9] = new JniArgumentValue(native_p9);
                var __r = _members.InstanceMethods.StartCreateInstance("(IJJJFIIIILjava/util/List;)V", this.GetType(), __args);
                // Attach before running the Java constructor, as in the other constructors.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the ten-argument Java constructor.
                _members.InstanceMethods.FinishCreateInstance("(IJJJFIIIILjava/util/List;)V", this, __args);
            }
            finally
            {
                // Frees the temporary list reference on every path out of the constructor.
                JNIEnv.DeleteLocalRef(native_p9);
                // Keeps p9 reachable until the Java call is complete.
                GC.KeepAlive(p9);
            }
        }
    }
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStopwatchModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemStopwatchModel", DoNotGenerateAcw = true)]
    public class ActivityDetailItemStopwatchModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel
    {
        /// <summary>
        /// Peer table for ActivityDetailItemStopwatchModel, used by its single getter and its
        /// constructor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemStopwatchModel", typeof(ActivityDetailItemStopwatchModel));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// Wraps an already existing Java stopwatch model object.
        /// </summary>
        protected ActivityDetailItemStopwatchModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Override delegate for getDate, which returns a Java object reference.
        /// </summary>
        static Delegate cb_getDate;
#pragma warning disable 0169
        static Delegate GetGetDateHandler()
        {
            if (cb_getDate == null)
                cb_getDate = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDate);
            return cb_getDate;
        }

        static IntPtr n_GetDate(IntPtr jnienv, IntPtr native__this)
        {
            // Borrowed receiver reference from Java.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemStopwatchModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the Java object behind the managed Date. Date is
            // itself a Java peer, so no value conversion takes place.
            return JNIEnv.ToLocalJniHandle(__this.Date);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStopwatchModel']/method[@name='getDate' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.Date Date
        {
            [global::Android.Runtime.Register("getDate", "()Ljava/util/Date;", "GetGetDateHandler")]
            get
            {
                // ()Ljava/util/Date;: no parameters, Date result.
                const string __id = "getDate.()Ljava/util/Date;";

                try
                {
                    // Virtual Java call that returns a local reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned reference as Java.Util.Date and takes over the local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemStopwatchModel']/constructor[@name='ActivityDetailItemStopwatchModel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.Date']]"
        [global::Android.Runtime.Register(".ctor", "(ILjava/util/Date;)V", "")]
        public unsafe ActivityDetailItemStopwatchModel(int p0, global::Java.Util.Date p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An existing handle means the Java side already exists.
            if (Handle != IntPtr.Zero)
                return;

            // No temporary reference is created here, so the finally only has to keep p1 alive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // A null Date is passed to Java as a null reference. Otherwise the Date's own
                // handle is passed directly, with no new local reference.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Allocation for (ILjava/util/Date;)V: p0 int, then the Date.
                var __r = _members.InstanceMethods.StartCreateInstance("(ILjava/util/Date;)V", this.GetType(), __args);
                // Attach before the Java constructor runs.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the int and the Date.
                _members.InstanceMethods.FinishCreateInstance("(ILjava/util/Date;)V", this, __args);
            }
            finally
            {
                // Keeps p1 reachable until the Java constructor has used its handle, so that
                // handle cannot be released during the call.
                GC.KeepAlive(p1);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemSubTitleModel']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemSubTitleModel", DoNotGenerateAcw = true)]
    public class ActivityDetailItemSubTitleModel : global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel
    {
        /// <summary>
        /// Peer table for ActivityDetailItemSubTitleModel, which has one int getter and one
        /// constructor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemSubTitleModel", typeof(ActivityDetailItemSubTitleModel));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// Wraps an existing Java instance, with ownership set by transfer.
        /// </summary>
        protected ActivityDetailItemSubTitleModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Override delegate for getTitleResId, an int getter.
        /// </summary>
        static Delegate cb_getTitleResId;
#pragma warning disable 0169
        static Delegate GetGetTitleResIdHandler()
        {
            if (cb_getTitleResId == null)
                cb_getTitleResId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTitleResId);
            return cb_getTitleResId;
        }

        static int n_GetTitleResId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemSubTitleModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the possibly overridden managed int straight to Java.
            return __this.TitleResId;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemSubTitleModel']/method[@name='getTitleResId' and count(parameter)=0]"
        public virtual unsafe int TitleResId
        {
            [global::Android.Runtime.Register("getTitleResId", "()I", "GetGetTitleResIdHandler")]
            get
            {
                const string __id = "getTitleResId.()I";

                try
                {
                    // Virtual call, so a Java subclass's getTitleResId runs.
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemSubTitleModel']/constructor[@name='ActivityDetailItemSubTitleModel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register(".ctor", "(II)V", "")]
        public unsafe ActivityDetailItemSubTitleModel(int p0, int p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer already exists.
            if (Handle != IntPtr.Zero)
                return;

            // (II)V: two ints, p0 then p1. Both are primitives, so no references need releasing
            // and there is no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // Allocates for the runtime type, so subclasses get their own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance("(II)V", this.GetType(), __args);
            // Handle attached before the Java constructor runs.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs Java's two-int constructor on the allocated object.
            _members.InstanceMethods.FinishCreateInstance("(II)V", this, __args);
        }
    }
}
