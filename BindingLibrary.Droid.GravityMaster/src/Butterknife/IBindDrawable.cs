/*
 * Exposes the Java annotation butterknife/BindDrawable to .NET with two int elements, Tint and
 * Value, each read through IBindDrawableInvoker under the JNI signature ()I.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/BindDrawable", "", "Butterknife.IBindDrawableInvoker")]
public interface IBindDrawable : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("tint", "()I", "GetTintHandler:Butterknife.IBindDrawableInvoker, BindingLibrary.Droid.GravityMaster")]
	int Tint ();

	[global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindDrawableInvoker, BindingLibrary.Droid.GravityMaster")]
	int Value ();
}
