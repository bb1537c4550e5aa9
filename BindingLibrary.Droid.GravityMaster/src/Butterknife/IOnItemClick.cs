/*
 * Exposes butterknife/OnItemClick to .NET; Value returns an int array, per JNI signature ()[I,
 * read through IOnItemClickInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnItemClick", "", "Butterknife.IOnItemClickInvoker")]
public interface IOnItemClick : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemClickInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
