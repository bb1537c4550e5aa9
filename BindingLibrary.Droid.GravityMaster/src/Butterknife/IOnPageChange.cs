/*
 * Exposes butterknife/OnPageChange to .NET with an int array Value and a Callback element whose
 * Java type, the nested OnPageChange$Callback, surfaces here as OnPageChangeCallback.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnPageChange", "", "Butterknife.IOnPageChangeInvoker")]
public interface IOnPageChange : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("callback", "()Lbutterknife/OnPageChange$Callback;", "GetCallbackHandler:Butterknife.IOnPageChangeInvoker, BindingLibrary.Droid.GravityMaster")]
	OnPageChangeCallback Callback ();

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnPageChangeInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
