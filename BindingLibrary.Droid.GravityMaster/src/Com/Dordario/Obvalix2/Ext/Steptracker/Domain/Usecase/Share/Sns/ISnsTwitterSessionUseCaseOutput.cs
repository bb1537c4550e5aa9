/*
 * Declares the managed side of the step tracker's use-case output callback, which gets a boxed
 * Java Boolean. SnsTwitterSessionPresenter implements it and forwards the value back to Java.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns {
    [Register("com/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutputInvoker")]
    public interface ISnsTwitterSessionUseCaseOutput : IJavaObject, IDisposable {
        /// <summary>
        /// The argument is a Java object reference, so a null p0 is possible and reaches
        /// implementers unchanged.
        /// </summary>
        [Register("isTwitterSession", "(Ljava/lang/Boolean;)V", "GetIsTwitterSession_Ljava_lang_Boolean_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
        void IsTwitterSession(Java.Lang.Boolean p0);
    }
}
