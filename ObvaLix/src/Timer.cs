/*
 * Repeats an action on the main thread through Device.StartTimer until the count runs out, Stop or
 * Dispose is called, or Start is called again. Each Start raises a generation number, so callbacks
 * left from an earlier run end themselves.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Runs an action on the main thread every interval, count times (-1: until Stop or Dispose).
    /// </summary>
    public class Timer : IDisposable
    {
        bool mIsRunning;
        int mGeneration;

        public void Start(TimeSpan interval, Action action, int count = -1)
        {
            Stop();
            mIsRunning = true;
            int generation = ++mGeneration;
            int remaining = count;
            Device.StartTimer(interval, () =>
            {
                if (!mIsRunning || generation != mGeneration)
                {
                    return false;
                }
                // With count 3 the ticks leave 2, 1 and 0 remaining; the last tick still runs the
                // action, then returns false. A count of zero or below never counts down, so the
                // timer runs until stopped.
                if (remaining > 0)
                {
                    remaining--;
                    if (remaining == 0)
                    {
                        mIsRunning = false;
                    }
                }
                action();
                return mIsRunning && generation == mGeneration;
            });
        }

        public void Stop()
        {
            mIsRunning = false;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
