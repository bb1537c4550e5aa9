/*
 * Mirrors the Java annotation butterknife.BindDimen as a C# attribute with a single int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindDimen")]
	public class BindDimenAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
