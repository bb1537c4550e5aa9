/*
 * Exposes the Java annotation butterknife/BindBitmap to .NET; Value returns its single int
 * element, read through IBindBitmapInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindBitmap", "", "Butterknife.IBindBitmapInvoker")]
public interface IBindBitmap : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindBitmapInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
