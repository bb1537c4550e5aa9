/*
 * Mirrors the Java annotation butterknife.BindView as a C# attribute with a single int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindView")]
	public class BindViewAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
