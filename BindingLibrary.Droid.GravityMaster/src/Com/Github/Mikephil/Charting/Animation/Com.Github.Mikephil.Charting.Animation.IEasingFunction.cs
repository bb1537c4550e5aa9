/*
 * Binds a Java easing interface that extends the platform time interpolator, so an implementation
 * can serve as either.
 */
using Android.Animation;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Mikephil.Charting.Animation
{
    [Register("com/github/mikephil/charting/animation/EasingFunction", "", "Com.Github.Mikephil.Charting.Animation.IEasingFunctionInvoker")]
    public interface IEasingFunction : ITimeInterpolator
    {

		/// <summary>
		/// The signature (F)F maps one float to one float.
		/// </summary>
		[Register("getInterpolation", "(F)F", "GetGetInterpolation_FHandler:Com.Github.Mikephil.Charting.Animation.IEasingFunctionInvoker, BindingLibrary.Droid.GravityMaster")]
		float GetInterpolation (float p0);

	}
}
