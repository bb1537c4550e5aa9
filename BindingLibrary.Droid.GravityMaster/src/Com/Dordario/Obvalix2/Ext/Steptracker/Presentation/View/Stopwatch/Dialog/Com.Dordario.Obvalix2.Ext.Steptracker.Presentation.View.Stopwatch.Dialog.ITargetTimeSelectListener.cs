/*
 * Exposes a Java listener interface to .NET. Each Register attribute pairs a C# member with its
 * Java name and JNI signature, and names the invoker type that wraps Java-side implementations.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Dialog
{
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/dialog/TargetTimeSelectListener", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Dialog.ITargetTimeSelectListenerInvoker")]
    public interface ITargetTimeSelectListener : IJavaObject
    {

        /// <summary>
        /// The JNI signature (ILjava/lang/String;)V means the method takes an int and a Java String
        /// and returns nothing.
        /// </summary>
        [Register("onChanged", "(ILjava/lang/String;)V", "GetOnChanged_ILjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Dialog.ITargetTimeSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void OnChanged(int p0, string p1);

        [Register("onPageChanged", "(I)V", "GetOnPageChanged_IHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Dialog.ITargetTimeSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void OnPageChanged(int p0);

    }
}
