/*
 * Exposes the Java annotation butterknife/BindString to .NET; Value returns its single int
 * element, read through IBindStringInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindString", "", "Butterknife.IBindStringInvoker")]
public interface IBindString : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindStringInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
