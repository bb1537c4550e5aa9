/*
 * Exposes butterknife/OnItemSelected to .NET with an int array Value and a Callback element whose
 * Java type, the nested OnItemSelected$Callback, surfaces here as OnItemSelectedCallback.
 */
using Android.Runtime;

namespace Butterknife;

[global::Android.Runtime.Register ("butterknife/OnItemSelected", "", "Butterknife.IOnItemSelectedInvoker")]
public interface IOnItemSelected : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("callback", "()Lbutterknife/OnItemSelected$Callback;", "GetCallbackHandler:Butterknife.IOnItemSelectedInvoker, BindingLibrary.Droid.GravityMaster")]
	OnItemSelectedCallback Callback ();

	[global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemSelectedInvoker, BindingLibrary.Droid.GravityMaster")]
	int[] Value ();
}
