/*
 * Exposes butterknife/OnClick to .NET; Value returns an int array, per JNI signature ()[I, read
 * through IOnClickInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnClick", "", "Butterknife.IOnClickInvoker")]
public interface IOnClick : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnClickInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
