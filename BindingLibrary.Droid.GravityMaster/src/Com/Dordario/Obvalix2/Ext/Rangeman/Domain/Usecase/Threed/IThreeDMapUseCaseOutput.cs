/*
 * Binds a Java interface whose single method hands a string to its implementer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed {

	[Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/threed/ThreeDMapUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutputInvoker")]
	public partial interface IThreeDMapUseCaseOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (Ljava/lang/String;)V: the Java string is converted to a managed string on the way in.
		/// </summary>
		[Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);
	}
}
