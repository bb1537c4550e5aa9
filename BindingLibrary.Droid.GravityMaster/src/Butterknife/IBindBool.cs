/*
 * Exposes the Java annotation butterknife/BindBool to .NET; Value returns its single int element,
 * read through IBindBoolInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindBool", "", "Butterknife.IBindBoolInvoker")]
public interface IBindBool : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindBoolInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
