/*
 * Exposes the Java annotation butterknife/internal/ListenerClass to .NET; each of its six members
 * reads one annotation element through IListenerClassInvoker.
 */
using Android.Runtime;

namespace Butterknife.Internal;

[global::Android.Runtime.Register ("butterknife/internal/ListenerClass", "", "Butterknife.Internal.IListenerClassInvoker")]
public interface IListenerClass : global::Java.Lang.Annotation.IAnnotation {

	/// <summary>
	/// Callbacks is the only nullable member here because its JNI return is a java.lang.Class
	/// reference rather than a string or array.
	/// </summary>
	[global::Android.Runtime.Register ("callbacks", "()Ljava/lang/Class;", "GetCallbacksHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	global::Java.Lang.Class? Callbacks ();



	/// <summary>
	/// Method returns an array of IListenerMethod, the companion annotation in this namespace, per
	/// the JNI signature ()[Lbutterknife/internal/ListenerMethod;.
	/// </summary>
	[global::Android.Runtime.Register ("method", "()[Lbutterknife/internal/ListenerMethod;", "GetMethodHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	global::Butterknife.Internal.IListenerMethod[] Method ();



	[global::Android.Runtime.Register ("remover", "()Ljava/lang/String;", "GetRemoverHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	string Remover ();



	[global::Android.Runtime.Register ("setter", "()Ljava/lang/String;", "GetSetterHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	string Setter ();



	[global::Android.Runtime.Register ("targetType", "()Ljava/lang/String;", "GetTargetTypeHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	string TargetType ();



	[global::Android.Runtime.Register ("type", "()Ljava/lang/String;", "GetTypeHandler:Butterknife.Internal.IListenerClassInvoker, BindingLibrary.Droid.GravityMaster")]
	string Type ();
}
