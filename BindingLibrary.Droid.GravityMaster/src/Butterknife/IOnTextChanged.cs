/*
 * Exposes butterknife/OnTextChanged to .NET with an int array Value and a Callback element whose
 * Java type, the nested OnTextChanged$Callback, surfaces here as OnTextChangedCallback.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnTextChanged", "", "Butterknife.IOnTextChangedInvoker")]
public interface IOnTextChanged : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("callback", "()Lbutterknife/OnTextChanged$Callback;", "GetCallbackHandler:Butterknife.IOnTextChangedInvoker, BindingLibrary.Droid.GravityMaster")]
	OnTextChangedCallback Callback ();

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnTextChangedInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
