// Stands in for the OkHttp Java library: the classes that the BindingLibrary.Droid.GravityMaster bindings name, as peers only.
using System;
using Android.Runtime;

namespace Okhttp3
{
	/// <summary>
	/// Only a peer constructor; none of OkHttp's Request methods, such as url() and method(), exist
	/// here.
	/// </summary>
	[Register ("okhttp3/Request", DoNotGenerateAcw = true)]
	public sealed class Request : Java.Lang.Object
	{
		public Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("okhttp3/Response", DoNotGenerateAcw = true)]
	public sealed class Response : Java.Lang.Object
	{
		public Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("okhttp3/Route", DoNotGenerateAcw = true)]
	public sealed class Route : Java.Lang.Object
	{
		public Route (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("okhttp3/Cookie", DoNotGenerateAcw = true)]
	public sealed class Cookie : Java.Lang.Object
	{
		public Cookie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("okhttp3/HttpUrl", DoNotGenerateAcw = true)]
	public sealed class HttpUrl : Java.Lang.Object
	{
		public HttpUrl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("okhttp3/Handshake", DoNotGenerateAcw = true)]
	public sealed class Handshake : Java.Lang.Object
	{
		public Handshake (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// No constants, unlike OkHttp's Protocol enum, which has HTTP_1_1 and HTTP_2 among others.
	/// </summary>
	[Register ("okhttp3/Protocol", DoNotGenerateAcw = true)]
	public sealed class Protocol : Java.Lang.Enum
	{
		public Protocol (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
