/*
 * Exposes butterknife/OnTouch to .NET; Value returns an int array, per JNI signature ()[I, read
 * through IOnTouchInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnTouch", "", "Butterknife.IOnTouchInvoker")]
public interface IOnTouch : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnTouchInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
