/*
 * Exposes butterknife/OnFocusChange to .NET; Value returns an int array, per JNI signature ()[I,
 * read through IOnFocusChangeInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnFocusChange", "", "Butterknife.IOnFocusChangeInvoker")]
public interface IOnFocusChange : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnFocusChangeInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
