/*
 * Mirrors the Java annotation butterknife.BindBool as a C# attribute with a single int value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindBool")]
	public class BindBoolAttribute : Attribute
	{
		[Register ("value")]
		public int Value { get; set; }
	}
}
