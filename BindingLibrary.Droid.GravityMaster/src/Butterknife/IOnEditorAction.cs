/*
 * Exposes butterknife/OnEditorAction to .NET; Value returns an int array, per JNI signature ()[I,
 * read through IOnEditorActionInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnEditorAction", "", "Butterknife.IOnEditorActionInvoker")]
public interface IOnEditorAction : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnEditorActionInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
