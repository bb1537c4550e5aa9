using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Raises Elapsed on the main thread every msec milliseconds between Start and Stop.
    /// </summary>
    public class AnimationTimer
    {
        public event EventHandler Elapsed;

        readonly TimeSpan mInterval;
        bool mIsRunning;
        int mGeneration;

        public AnimationTimer(int msec)
        {
            mInterval = TimeSpan.FromMilliseconds(msec);
        }

        public void Start()
        {
            if (mIsRunning)
            {
                return;
            }
            mIsRunning = true;
            // A Stop and Start in between leaves the old tick loop with a stale generation, so it
            // ends at its next tick.
            int generation = ++mGeneration;
            Device.StartTimer(mInterval, () =>
            {
                if (!mIsRunning || generation != mGeneration)
                {
                    return false;
                }
                Elapsed?.Invoke(this, EventArgs.Empty);
                return mIsRunning && generation == mGeneration;
            });
        }

        public void Stop()
        {
            mIsRunning = false;
        }
    }
}
