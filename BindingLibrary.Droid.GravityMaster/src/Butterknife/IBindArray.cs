/*
 * Exposes the Java annotation butterknife/BindArray to .NET; Value returns its single int element,
 * read through IBindArrayInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindArray", "", "Butterknife.IBindArrayInvoker")]
public interface IBindArray : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindArrayInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
