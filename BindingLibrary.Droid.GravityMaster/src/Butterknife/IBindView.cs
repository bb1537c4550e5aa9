/*
 * Exposes the Java annotation butterknife/BindView to .NET; Value returns its single int element,
 * read through IBindViewInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindView", "", "Butterknife.IBindViewInvoker")]
public interface IBindView : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindViewInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
