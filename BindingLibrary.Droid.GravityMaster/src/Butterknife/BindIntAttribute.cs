/*
 * Mirrors the Java annotation butterknife.BindInt as a C# attribute with one int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindInt")]
	public class BindIntAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
