/*
 * Declares the managed side of a Java callback interface that reports whether a Twitter session
 * exists as a primitive boolean. Register maps the type and method to their Java names.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail
{
    [Register("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutputInvoker")]
    public interface ISnsTwitterSessionOutput : IJavaObject, IDisposable
    {
        /// <summary>
        /// The (Z)V signature takes a primitive boolean, so p0 is always true or false and never
        /// null.
        /// </summary>
        [Register("isTwitterSession", "(Z)V", "GetIsTwitterSession_ZHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutputInvoker, BindingLibrary.Droid.GravityMaster")]
        void IsTwitterSession(bool p0);
    }
}
