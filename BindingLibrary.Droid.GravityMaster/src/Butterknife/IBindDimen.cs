/*
 * Exposes the Java annotation butterknife/BindDimen to .NET; Value returns its single int element,
 * read through IBindDimenInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindDimen", "", "Butterknife.IBindDimenInvoker")]
public interface IBindDimen : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindDimenInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
