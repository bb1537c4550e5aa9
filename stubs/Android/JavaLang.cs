// Stands in for Mono.Android's Java.Lang: the peer base class and the boxed values the code uses.
// Each peer gets a handle of its own; there is no JVM behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static long mLastHandle;
		static readonly Dictionary<IntPtr, WeakReference> mPeers = new Dictionary<IntPtr, WeakReference> ();
		static int mSweepAt = 1024;
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr mHandle;

		public Object () : this (NewPeerHandle (), JniHandleOwnership.TransferLocalRef)
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get { return mHandle; } }

		/// <summary>
		/// Gives a Class over the managed type, so its Name is the .NET full name such as
		/// "Java.Lang.String". In Mono.Android it is the Java class's own name.
		/// </summary>
		public Class Class { get { return new Class (GetType ()); } }

		public static implicit operator Object (string value) { return value == null ? null : new String (value); }

		public static explicit operator string (Object value) { return value?.ToString (); }

		public virtual JniPeerMembers JniPeerMembers { get { return _members; } }

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }

		protected virtual Type ThresholdType { get { return GetType (); } }

		internal static IntPtr NewPeerHandle ()
		{
			return new IntPtr (Interlocked.Increment (ref mLastHandle));
		}

		internal static object PeekObject (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (mPeers) {
				return mPeers.TryGetValue (handle, out var peer) ? peer.Target : null;
			}
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			mHandle = value;
			if (value == IntPtr.Zero || PeekObject (value) != null)
				return;
			lock (mPeers) {
				// Peers that were collected leave their entries behind; they are swept now and then.
				if (mPeers.Count >= mSweepAt) {
					foreach (var dead in mPeers.Where (p => !p.Value.IsAlive).Select (p => p.Key).ToList ())
						mPeers.Remove (dead);
					mSweepAt = Math.Max (1024, mPeers.Count * 2);
				}
				mPeers [value] = new WeakReference (this);
			}
		}

		/// <summary>
		/// Returns only a peer already registered under the handle, and ignores the transfer.
		/// Mono.Android instead makes a new wrapper for a handle it has not seen.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return PeekObject (handle) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static Object GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<Object> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (mHandle == IntPtr.Zero)
				return;
			lock (mPeers) {
				mPeers.Remove (mHandle);
			}
			mHandle = IntPtr.Zero;
		}
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string mValue;

		public String (string value) { mValue = value; }

		public override string ToString () { return mValue; }
		public IEnumerator<char> GetEnumerator () { return mValue.GetEnumerator (); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return mValue.GetEnumerator (); }
	}

	public abstract class Number : Object
	{
		public abstract double DoubleValue ();
	}

	public sealed class Boolean : Object
	{
		readonly bool mValue;

		public static readonly Boolean True = new Boolean (true);
		public static readonly Boolean False = new Boolean (false);

		public Boolean (bool value) { mValue = value; }

		public bool BooleanValue () { return mValue; }
		public override string ToString () { return mValue ? "true" : "false"; }
		public override bool Equals (object obj) { return obj is Boolean other && other.mValue == mValue; }
		public override int GetHashCode () { return mValue.GetHashCode (); }
		public static explicit operator bool (Boolean value) { return value.mValue; }
	}

	public sealed class Integer : Number
	{
		readonly int mValue;

		public Integer (int value) { mValue = value; }

		public override double DoubleValue () { return mValue; }
		public override string ToString () { return mValue.ToString (); }
		public override bool Equals (object obj) { return obj is Integer other && other.mValue == mValue; }
		public override int GetHashCode () { return mValue; }
		public static explicit operator int (Integer value) { return value.mValue; }
	}

	public sealed class Long : Number
	{
		readonly long mValue;

		public Long (long value) { mValue = value; }

		public override double DoubleValue () { return mValue; }
		public override string ToString () { return mValue.ToString (); }
		public override bool Equals (object obj) { return obj is Long other && other.mValue == mValue; }
		public override int GetHashCode () { return mValue.GetHashCode (); }
		public static explicit operator long (Long value) { return value.mValue; }
	}

	public sealed class Double : Number
	{
		readonly double mValue;

		public Double (double value) { mValue = value; }

		public override double DoubleValue () { return mValue; }
		/// <summary>
		/// Prints 1.0 as "1" and 1e10 as "10000000000". Java's Double.toString gives "1.0" and
		/// "1.0E10".
		/// </summary>
		public override string ToString () { return mValue.ToString (System.Globalization.CultureInfo.InvariantCulture); }
		public override bool Equals (object obj) { return obj is Double other && other.mValue == mValue; }
		public override int GetHashCode () { return mValue.GetHashCode (); }
		public static explicit operator double (Double value) { return value.mValue; }
	}

	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public sealed class Class : Object
	{
		readonly Type mType;

		public Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal Class (Type type)
		{
			mType = type;
		}

		public string Name { get { return mType?.FullName; } }

		internal Type Type { get { return mType; } }
	}

	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		public Throwable ()
		{
		}

		public Throwable (string message) : base (message)
		{
		}

		public Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			Handle = javaReference;
		}

		public IntPtr Handle { get; private set; }

		/// <summary>
		/// Returns null here, while Mono.Android's Throwable has peer members of its own.
		/// </summary>
		public virtual JniPeerMembers JniPeerMembers { get { return null; } }

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }

		protected virtual Type ThresholdType { get { return GetType (); } }

		/// <summary>
		/// Does nothing, so the handle is neither released nor cleared, unlike Mono.Android, which
		/// releases it.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception ()
		{
		}

		public Exception (string message) : base (message)
		{
		}

		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.Lang.Annotation
{
	public interface IAnnotation : IJavaObject
	{
	}
}

namespace Java.Lang.Reflect
{
	public interface IType : IJavaObject
	{
	}
}
