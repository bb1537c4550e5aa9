// Stands in for Java.Interop: the peer members through which generated bindings reach Java.
// There is no JVM behind it: a call into Java returns null, 0 or false; a class's getInstance()
// gives its one instance, whose calls answer the same. The instance methods and fields, which reach
// the extension modules' stand-in and keep the values of data objects, are in ExtensionModules.cs.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		/// <summary>
		/// The reference type is dropped, and this stub's struct has no Type member. The
		/// Java.Interop struct keeps the type and exposes it.
		/// </summary>
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid { get { return Handle != IntPtr.Zero; } }
	}

	public enum JniObjectReferenceType
	{
		Invalid,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniArgumentValue
	{
		readonly long mValue;

		public JniArgumentValue (bool value) { mValue = value ? 1 : 0; }
		public JniArgumentValue (sbyte value) { mValue = value; }
		public JniArgumentValue (char value) { mValue = value; }
		public JniArgumentValue (short value) { mValue = value; }
		public JniArgumentValue (int value) { mValue = value; }
		public JniArgumentValue (long value) { mValue = value; }
		public JniArgumentValue (float value) { mValue = BitConverter.SingleToInt32Bits (value); }
		public JniArgumentValue (double value) { mValue = BitConverter.DoubleToInt64Bits (value); }
		public JniArgumentValue (IntPtr value) { mValue = (long) value; }
		public JniArgumentValue (JniObjectReference value) { mValue = (long) value.Handle; }
		public JniArgumentValue (IJavaPeerable value) { mValue = value is Android.Runtime.IJavaObject o ? (long) o.Handle : 0; }

		internal long Value { get { return mValue; } }
	}

	/// <summary>
	/// A Java class: its reference names the peer members of the class's binding.
	/// </summary>
	public class JniType
	{
		static readonly Dictionary<IntPtr, JniPeerMembers> mClasses = new Dictionary<IntPtr, JniPeerMembers> ();
		readonly IntPtr mHandle;

		public JniType (string name) { Name = name; }

		internal JniType (string name, JniPeerMembers members) : this (name)
		{
			mHandle = Java.Lang.Object.NewPeerHandle ();
			lock (mClasses)
				mClasses [mHandle] = members;
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get { return new JniObjectReference (mHandle); } }

		internal static JniPeerMembers MembersOf (IntPtr handle)
		{
			lock (mClasses)
				return mClasses.TryGetValue (handle, out var members) ? members : null;
		}
	}

	public partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType) : this (jniPeerTypeName, managedPeerType, false)
		{
		}

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName, this);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields ();
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static readonly Dictionary<Type, Java.Lang.Object> mSingletons = new Dictionary<Type, Java.Lang.Object> ();

		/// <summary>
		/// The class's one instance, as its getInstance() gives it; its methods answer nothing.
		/// </summary>
		internal IntPtr GetInstance ()
		{
			lock (mSingletons) {
				if (!mSingletons.TryGetValue (ManagedPeerType, out var instance)) {
					var ctor = ManagedPeerType.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
					instance = (Java.Lang.Object) ctor.Invoke (new object [] { Java.Lang.Object.NewPeerHandle (), JniHandleOwnership.DoNotTransfer });
					mSingletons [ManagedPeerType] = instance;
				}
				return instance.Handle;
			}
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers mMembers;

			internal JniStaticMethods (JniPeerMembers members)
			{
				mMembers = members;
			}

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }

			/// <summary>
			/// A class's getInstance() gives its one instance; any other call answers null.
			/// </summary>
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				if (encodedMember != "getInstance.()L" + mMembers.JniPeerTypeName + ";")
					return new JniObjectReference ();
				return new JniObjectReference (mMembers.GetInstance ());
			}

			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { return false; }
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { return 0; }
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { return 0; }
			public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) { return 0; }
			public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) { return 0; }
		}

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue (string encodedMember) { return new JniObjectReference (); }
			public bool GetBooleanValue (string encodedMember) { return false; }
			public int GetInt32Value (string encodedMember) { return 0; }
			public long GetInt64Value (string encodedMember) { return 0; }
			public void SetValue (string encodedMember, JniObjectReference value) { }
			public void SetValue (string encodedMember, bool value) { }
			public void SetValue (string encodedMember, int value) { }
			public void SetValue (string encodedMember, long value) { }
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default (TInterface));
				impl.Dispose ();
				implementor = null;
			}
		}
	}
}
