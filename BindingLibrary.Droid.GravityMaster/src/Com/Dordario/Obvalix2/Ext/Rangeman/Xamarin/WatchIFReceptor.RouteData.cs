/*
 * Exposes two Java fields of `WatchIFReceptor$RouteData` as managed properties that read and write
 * the Java object over JNI on each access. `CourseData` converts between a Java `String[]` and
 * `IList<string>`, and `CourseName` converts a Java `String`. Both getters give the returned local
 * reference to the conversion, which releases it. Both setters build a temporary local reference
 * and delete it in `finally`.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RouteData", DoNotGenerateAcw = true)]
        public partial class RouteData : Java.Lang.Object
        {
            [Register("courseData")]
            public IList<string> CourseData
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("courseData.[Ljava/lang/String;", this);
                    // `TransferLocalRef` lets the conversion release the local reference returned
                    // by the field read.
                    return JavaArray<string>.FromJniHandle(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // Converts the managed list into a new Java string array held by a local
                    // reference, which is freed after the field is set.
                    IntPtr nativeValue = JavaArray<string>.ToLocalJniHandle(value);
                    try
                    {
                        _members.InstanceFields.SetValue("courseData.[Ljava/lang/String;", this, new JniObjectReference(nativeValue));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                }
            }

            [Register("courseName")]
            public string CourseName
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("courseName.Ljava/lang/String;", this);
                    // Converts the Java string to a managed string and releases the local
                    // reference.
                    return JNIEnv.GetString(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // `NewString` creates a local Java string that the `finally` block deletes
                    // once the field has been written.
                    IntPtr nativeValue = JNIEnv.NewString(value);
                    try
                    {
                        _members.InstanceFields.SetValue("courseName.Ljava/lang/String;", this, new JniObjectReference(nativeValue));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                }
            }
        }
    }
}
