using System;

namespace BraroVex
{
    /// <summary>
    /// A watch view that shows home time and world time.
    /// </summary>
    public interface IDordarioWorldtimeWatchView
    {
        void Update(DateTime hometime, DateTime worldtime);
    }
}
