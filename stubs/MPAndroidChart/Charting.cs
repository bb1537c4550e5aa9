// Stands in for the MPAndroidChart Java library: the classes that the BindingLibrary.Droid.GravityMaster bindings name, as peers only.
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Components
{
	[Register ("com/github/mikephil/charting/components/AxisBase", DoNotGenerateAcw = true)]
	public abstract class AxisBase : Java.Lang.Object
	{
		protected AxisBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Github.Mikephil.Charting.Highlight
{
	/// <summary>
	/// Only a peer constructor: none of the Java Highlight's getters, such as getX and getY, exist
	/// here.
	/// </summary>
	[Register ("com/github/mikephil/charting/highlight/Highlight", DoNotGenerateAcw = true)]
	public class Highlight : Java.Lang.Object
	{
		public Highlight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Github.Mikephil.Charting.Renderer
{
	[Register ("com/github/mikephil/charting/renderer/LineChartRenderer", DoNotGenerateAcw = true)]
	public class LineChartRenderer : Java.Lang.Object
	{
		protected LineChartRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
