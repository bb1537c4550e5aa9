/*
 * Exposes the Java annotation butterknife/BindInt to .NET; Value returns its single int element,
 * read through IBindIntInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindInt", "", "Butterknife.IBindIntInvoker")]
public interface IBindInt : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindIntInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
