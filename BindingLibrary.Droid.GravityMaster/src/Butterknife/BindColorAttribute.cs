/*
 * Mirrors the Java annotation butterknife.BindColor as a C# attribute with a single int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindColor")]
	public class BindColorAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
