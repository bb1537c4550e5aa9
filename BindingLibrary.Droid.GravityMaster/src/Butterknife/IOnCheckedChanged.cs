/*
 * Exposes butterknife/OnCheckedChanged to .NET; Value returns an int array, per JNI signature
 * ()[I, read through IOnCheckedChangedInvoker.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnCheckedChanged", "", "Butterknife.IOnCheckedChangedInvoker")]
public interface IOnCheckedChanged : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnCheckedChangedInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
