/*
 * Pushes the home and world times from two providers to a list of watch views on a repeating
 * one-second timer. Start and Stop only change IsRunning and a generation counter. Each timer
 * callback checks both values and ends itself once they no longer match. Dispose stops the timer
 * and drops every registered watch.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Updates the registered watch views with the home time and world time of its providers,
    /// once a second while it runs.
    /// </summary>
    public class DordarioClockUpdater : IDisposable
    {
        private static readonly TimeSpan INTERVAL = TimeSpan.FromSeconds(1);

        private readonly IDordarioTimeProvider mHomeTimeProvider;
        private readonly IDordarioTimeProvider mWorldTimeProvider;
        private readonly List<IDordarioWorldtimeWatchView> mWatches = new List<IDordarioWorldtimeWatchView>();
        private int mGeneration;

        public bool IsRunning { get; private set; }

        public DordarioClockUpdater(IDordarioTimeProvider aHomeTimeProvider, IDordarioTimeProvider aWorldTimeProvider)
        {
            mHomeTimeProvider = aHomeTimeProvider;
            mWorldTimeProvider = aWorldTimeProvider;
        }

        public void RegisterWatch(IDordarioWorldtimeWatchView aWatch)
        {
            // Duplicates are skipped, so a watch registered twice is still updated once per tick.
            if (!mWatches.Contains(aWatch)) {
                mWatches.Add(aWatch);
            }
        }

        public void UnregisterWatch(IDordarioWorldtimeWatchView aWatch)
        {
            mWatches.Remove(aWatch);
        }

        public void UpdateClocks()
        {
            // Both times are read once per tick, so every watch receives the same pair of values.
            var hometime = mHomeTimeProvider.GetTime();
            var worldtime = mWorldTimeProvider.GetTime();
            // Iterating a copy lets a watch unregister itself or another watch from inside Update
            // without breaking the loop.
            foreach (var watch in mWatches.ToArray()) {
                watch.Update(hometime, worldtime);
            }
        }

        public void Start()
        {
            if (IsRunning) {
                return;
            }
            IsRunning = true;
            // A timer of an earlier run ends by itself when it sees the generation has changed.
            int generation = ++mGeneration;
            Device.StartTimer(INTERVAL, () => {
                // After Stop and then Start, the old timer compares its generation 1 against
                // mGeneration 2 and returns false. Only the newest timer keeps running.
                if (!IsRunning || generation != mGeneration) {
                    return false;
                }
                UpdateClocks();
                return true;
            });
        }

        public void Stop()
        {
            IsRunning = false;
        }

        public void Dispose()
        {
            Stop();
            mWatches.Clear();
        }
    }
}
