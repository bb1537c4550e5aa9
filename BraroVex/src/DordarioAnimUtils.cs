using System;
using Xamarin.Forms;

namespace BraroVex
{
    public static class DordarioAnimUtils
    {
        /// <summary>
        /// Adds a child animation that runs from aOffset for aAnimTime milliseconds of a parent
        /// animation aTotalTime long; the times become fractions of the parent's 0..1 timeline.
        /// </summary>
        public static void AddAnimation(Animation aAnimation, Action<double> aAnimCallback, double aTotalTime, double aOffset, double aAnimTime, double aStartVal, double aEndVal, Easing aEasing)
        {
            var start = Math.Min(aOffset / aTotalTime, 1);
            var end = Math.Min(start + aAnimTime / aTotalTime, 1);
            aAnimation.Add(start, end, new Animation(aAnimCallback, aStartVal, aEndVal, aEasing));
        }
    }
}
