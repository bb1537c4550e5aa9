/*
 * Mirrors the Java annotation butterknife.BindDrawable as a C# attribute whose int members map to
 * its tint and value.
 */
using System;

using Android.Runtime;

namespace Butterknife
{
	[global::Android.Runtime.Annotation ("butterknife.BindDrawable")]
	public class BindDrawableAttribute : Attribute
	{
		[Register ("tint")]
		public int Tint { get; set; }

		[Register ("value")]
		public int Value { get; set; }
	}
}
