/*
 * Exposes the Java annotation butterknife/BindColor to .NET; Value returns its single int element,
 * read through IBindColorInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindColor", "", "Butterknife.IBindColorInvoker")]
public interface IBindColor : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindColorInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
