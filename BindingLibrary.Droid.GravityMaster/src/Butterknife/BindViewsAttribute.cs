/*
 * Mirrors the Java annotation butterknife.BindViews as a C# attribute whose value is an int array.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindViews")]
	public class BindViewsAttribute : Attribute
	{
		[Register ("value")]
		public int[] Value { get; set; }
	}
}
