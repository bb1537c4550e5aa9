// Stands in for the Retrofit Java library: the classes that the BindingLibrary.Droid.GravityMaster bindings name, as peers only.
using System;
using Android.Runtime;

namespace Retrofit2
{
	[Register ("retrofit2/Response", DoNotGenerateAcw = true)]
	public sealed class Response : Java.Lang.Object
	{
		public Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
