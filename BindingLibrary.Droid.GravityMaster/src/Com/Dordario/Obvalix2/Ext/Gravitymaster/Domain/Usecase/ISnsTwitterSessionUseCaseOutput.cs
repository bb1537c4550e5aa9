/*
 * Declares the managed side of a Java callback interface that receives a Twitter session result as
 * a boxed Java Boolean. The Register attributes tie it to its Java name and method signature.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase {
    [Register("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutputInvoker")]
    public interface ISnsTwitterSessionUseCaseOutput : IJavaObject, IDisposable {
        /// <summary>
        /// The (Ljava/lang/Boolean;)V signature passes an object reference, so p0 can be null,
        /// unlike the primitive (Z)V form.
        /// </summary>
        [Register("isTwitterSession", "(Ljava/lang/Boolean;)V", "GetIsTwitterSession_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
        void IsTwitterSession(Java.Lang.Boolean p0);
    }
}
