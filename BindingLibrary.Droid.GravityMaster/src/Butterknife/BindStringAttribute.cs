/*
 * Mirrors the Java annotation butterknife.BindString as a C# attribute with a single int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindString")]
	public class BindStringAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
