/*
 * Exposes butterknife/OnItemLongClick to .NET; Value returns an int array, per JNI signature ()[I,
 * read through IOnItemLongClickInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnItemLongClick", "", "Butterknife.IOnItemLongClickInvoker")]
public interface IOnItemLongClick : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemLongClickInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
