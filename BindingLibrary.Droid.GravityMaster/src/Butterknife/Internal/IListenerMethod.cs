using Android.Runtime;

namespace Butterknife.Internal;

[global::Android.Runtime.Register ("butterknife/internal/ListenerMethod", "", "Butterknife.Internal.IListenerMethodInvoker")]
public interface IListenerMethod : global::Java.Lang.Annotation.IAnnotation {

	[global::Android.Runtime.Register ("defaultReturn", "()Ljava/lang/String;", "GetDefaultReturnHandler:Butterknife.Internal.IListenerMethodInvoker, BindingLibrary.Droid.GravityMaster")]
	string DefaultReturn ();



	[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler:Butterknife.Internal.IListenerMethodInvoker, BindingLibrary.Droid.GravityMaster")]
	string Name ();



	/// <summary>
	/// Parameters is the only member here returning an array, of Java strings per
	/// ([Ljava/lang/String;), while the other three return one string each.
	/// </summary>
	[global::Android.Runtime.Register ("parameters", "()[Ljava/lang/String;", "GetParametersHandler:Butterknife.Internal.IListenerMethodInvoker, BindingLibrary.Droid.GravityMaster")]
	string[] Parameters ();



	[global::Android.Runtime.Register ("returnType", "()Ljava/lang/String;", "GetReturnTypeHandler:Butterknife.Internal.IListenerMethodInvoker, BindingLibrary.Droid.GravityMaster")]
	string ReturnType ();
}
