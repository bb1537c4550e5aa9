// Stands in for the Butterknife Java library: the nested callback enums that the BindingLibrary.Droid.GravityMaster bindings name.
using System;
using Android.Runtime;

namespace Butterknife
{
	/// <summary>
	/// Declares no constants, unlike Butterknife's Java enum, which has ITEM_SELECTED and
	/// NOTHING_SELECTED; only a peer constructor.
	/// </summary>
	[Register ("butterknife/OnItemSelected$Callback", DoNotGenerateAcw = true)]
	public sealed class OnItemSelectedCallback : Java.Lang.Enum
	{
		public OnItemSelectedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("butterknife/OnPageChange$Callback", DoNotGenerateAcw = true)]
	public sealed class OnPageChangeCallback : Java.Lang.Enum
	{
		public OnPageChangeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("butterknife/OnTextChanged$Callback", DoNotGenerateAcw = true)]
	public sealed class OnTextChangedCallback : Java.Lang.Enum
	{
		public OnTextChangedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
