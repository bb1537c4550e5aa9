/*
 * Converts millisecond timings into the 0-to-1 start and end fractions that Xamarin.Forms child
 * animations use, and adds those children to a parent Animation. Callers pass the same total time
 * that they later commit the parent with, so that the fractions map back to real milliseconds.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace ObvaLix
{
    public class AnimUtils
    {
        public static void AddAnimation(Animation aAnimation, Action<double> aAnimCallback, double aTotalTime, double aOffset, double aAnimTime, double aStartVal, double aEndVal, Easing aEasing = null)
        {
            // For example, a total of 1500, an offset of 300 and a time of 700 give start 0.2 and
            // end about 0.667. Both values are clamped to 1, so timing past the total is squeezed
            // into the last instant.
            var duration = aAnimTime / aTotalTime;
            var offset = aOffset / aTotalTime;
            var start = Math.Min(offset, 1);
            var end = Math.Min(start + duration, 1);
            var animation = new Animation(aAnimCallback, aStartVal, aEndVal, aEasing);
            aAnimation.Add(start, end, animation);
        }

        public static void AddLoopAnimation(Animation aAnimation, Action<double> aAnimCallback, double aTotalTime, double aAnimTime, double aStartVal, double aEndVal, Easing aEasing = null)
        {
            // Uses back-to-back repeats that start at time 0: each run lasts aAnimTime and the
            // next begins right after it.
            AddLoopAnimation(aAnimation, aAnimCallback, aTotalTime, 0, aAnimTime, aAnimTime, aStartVal, aEndVal, aEasing);
        }

        public static void AddLoopAnimation(Animation aAnimation, Action<double> aAnimCallback, double aTotalTime, double aOffset, double aDuration, double aAnimTime, double aStartVal, double aEndVal, Easing aEasing)
        {
            var duration = aAnimTime / aTotalTime;
            var offset = aOffset / aTotalTime;
            var step = aDuration / aTotalTime;
            // Rounded up, so a partial final repeat is still added; for example, 600,000 / 600
            // gives 1000 repeats. A zero aDuration would make this count unbounded.
            var count = (int)Math.Ceiling((aTotalTime - aOffset) / aDuration);
            for (var i = 0; i < count; i++) {
                var start = Math.Min(step * i + offset, 1);
                // Its end is clamped to 1, so when aAnimTime is longer than aDuration, the last
                // repeat is cut short at the end of the timeline.
                var end = Math.Min(start + duration, 1);
                var animation = new Animation(aAnimCallback, aStartVal, aEndVal, aEasing);
                aAnimation.Add(start, end, animation);
            }
        }
    }
}
