/*
 * Exposes butterknife/OnLongClick to .NET; Value returns an int array, per JNI signature ()[I,
 * read through IOnLongClickInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnLongClick", "", "Butterknife.IOnLongClickInvoker")]
public interface IOnLongClick : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnLongClickInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
