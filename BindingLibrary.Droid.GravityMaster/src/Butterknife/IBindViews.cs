/*
 * Exposes butterknife/BindViews to .NET; unlike the single-value bindings, Value returns an int
 * array, matching the JNI signature ()[I.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindViews", "", "Butterknife.IBindViewsInvoker")]
public interface IBindViews : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IBindViewsInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
