// Stands in for Mono.Android's Android.Runtime: the JNI surface that generated bindings call.
// There is no JVM behind it: a call into Java returns null, 0 or false; a new string keeps its text.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 0x10,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName) { JavaName = javaName; }
		public string JavaName { get; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// Does nothing here. Mono.Android's version has the app's Resource class update its id
		/// values.
		/// </summary>
		public static void UpdateIdValues ()
		{
		}
	}

	public struct JValue
	{
		public static JValue Zero = new JValue (IntPtr.Zero);
		readonly long mValue;

		public JValue (bool value) { mValue = value ? 1 : 0; }
		public JValue (sbyte value) { mValue = value; }
		public JValue (char value) { mValue = value; }
		public JValue (short value) { mValue = value; }
		public JValue (int value) { mValue = value; }
		public JValue (long value) { mValue = value; }
		public JValue (float value) { mValue = BitConverter.SingleToInt32Bits (value); }
		public JValue (double value) { mValue = BitConverter.DoubleToInt64Bits (value); }
		public JValue (IntPtr value) { mValue = (long) value; }
		public JValue (IJavaObject value) { mValue = value == null ? 0 : (long) value.Handle; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate unchanged, without the wrapper Mono.Android adds to pass
			// managed exceptions back to Java.
			return dlg;
		}
	}

	/// <summary>
	/// The JNI calls of the bindings. Handles are the managed peers' own handles; Java answers nothing.
	/// A new string is a peer that keeps its text until its local reference is deleted.
	/// </summary>
	public static class JNIEnv
	{
		public static IntPtr NewString (string text) { return Java.Interop.ExtensionModules.NewString (text); }
		/// <summary>
		/// Reads text only from a Java.Lang.String peer registered under the handle, and otherwise
		/// gives null. The transfer is ignored, so a local reference is not deleted as in
		/// Mono.Android.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) { return (Java.Lang.Object.PeekObject (value) as Java.Lang.String)?.ToString (); }
		public static void DeleteLocalRef (IntPtr jobject) { Java.Interop.ExtensionModules.DeleteLocalRef (jobject); }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		/// <summary>
		/// Returns the same handle, where JNI makes a new reference that must be deleted on its
		/// own.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
		public static IntPtr ToLocalJniHandle (IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }
		public static IntPtr GetObjectClass (IntPtr jobject) { return IntPtr.Zero; }
		public static string GetClassNameFromInstance (IntPtr jobject) { return null; }
		/// <summary>
		/// True for any registered peer, whatever the class, where JNI checks the object against
		/// the class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) { return Java.Lang.Object.PeekObject (jobject) != null; }
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		static readonly IntPtr GetInstanceMethod = Java.Lang.Object.NewPeerHandle ();

		/// <summary>
		/// Only a class's getInstance() has an id: the other static methods answer nothing.
		/// </summary>
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return name == "getInstance" ? GetInstanceMethod : IntPtr.Zero; }
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static string GetJniName (Type type)
		{
			var registers = (RegisterAttribute[]) Attribute.GetCustomAttributes (type, typeof (RegisterAttribute), false);
			return registers.Length > 0 ? registers [0].Name : type.FullName.Replace ('.', '/');
		}

		/// <summary>
		/// Each overload ignores the class and arguments and only hands out a fresh handle number.
		/// No Java object is made.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] args) { return Java.Lang.Object.NewPeerHandle (); }
		public static unsafe IntPtr StartCreateInstance (string jniClassName, string signature, JValue* args) { return Java.Lang.Object.NewPeerHandle (); }
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] args) { return Java.Lang.Object.NewPeerHandle (); }
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string signature, JValue* args) { }

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { return IntPtr.Zero; }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { return false; }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) { return 0; }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod)
		{
			var members = Java.Interop.JniType.MembersOf (jclass);
			return jmethod == GetInstanceMethod && members != null ? members.GetInstance () : IntPtr.Zero;
		}
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) { return false; }
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) { return 0; }
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) { }

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
		public static IntPtr NewArray<T> (T[] array) { return IntPtr.Zero; }
		public static IntPtr NewArray (IJavaObject[] array) { return IntPtr.Zero; }
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}

		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface)
		{
		}
	}

	public class JavaList : Java.Lang.Object, IList
	{
		readonly List<object> mItems = new List<object> ();

		public JavaList ()
		{
		}

		public JavaList (IEnumerable items)
		{
			foreach (var item in items)
				mItems.Add (item);
		}

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns only a list already registered as a peer under the handle, while
			// Mono.Android wraps any Java list handle.
			return PeekObject (handle) as IList;
		}

		public static IntPtr ToLocalJniHandle (IList items)
		{
			return items == null ? IntPtr.Zero : (items as Java.Lang.Object ?? new JavaList (items)).Handle;
		}

		public object this [int index] { get { return mItems [index]; } set { mItems [index] = value; } }
		public bool IsFixedSize { get { return false; } }
		public bool IsReadOnly { get { return false; } }
		public int Count { get { return mItems.Count; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return this; } }
		public int Add (object value) { mItems.Add (value); return mItems.Count - 1; }
		public void Clear () { mItems.Clear (); }
		public bool Contains (object value) { return mItems.Contains (value); }
		public void CopyTo (Array array, int index) { ((ICollection) mItems).CopyTo (array, index); }
		public IEnumerator GetEnumerator () { return mItems.GetEnumerator (); }
		public int IndexOf (object value) { return mItems.IndexOf (value); }
		public void Insert (int index, object value) { mItems.Insert (index, value); }
		public void Remove (object value) { mItems.Remove (value); }
		public void RemoveAt (int index) { mItems.RemoveAt (index); }
	}

	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList ()
		{
		}

		public JavaList (IEnumerable<T> items) : base (items)
		{
		}

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return PeekObject (handle) as IList<T>;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return items == null ? IntPtr.Zero : (items as Java.Lang.Object ?? new JavaList<T> (items)).Handle;
		}

		public new T this [int index] { get { return (T) base [index]; } set { base [index] = value; } }
		public void Add (T item) { base.Add (item); }
		public bool Contains (T item) { return base.Contains (item); }
		public void CopyTo (T[] array, int arrayIndex) { base.CopyTo (array, arrayIndex); }
		public int IndexOf (T item) { return base.IndexOf (item); }
		public void Insert (int index, T item) { base.Insert (index, item); }
		public bool Remove (T item) { bool found = base.Contains (item); base.Remove (item); return found; }
		IEnumerator<T> IEnumerable<T>.GetEnumerator () { foreach (var item in (IEnumerable) this) yield return (T) item; }
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.PeekObject (handle) as IList<T>;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return value == null ? IntPtr.Zero : JavaList<T>.ToLocalJniHandle (value);
		}
	}

	public static class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.PeekObject (handle) as IDictionary<K, V>;
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			// A plain managed cast that gives null when the instance's .NET type doesn't implement
			// TResult. Mono.Android makes a wrapper of that type or throws InvalidCastException.
			return instance as TResult;
		}
	}
}
