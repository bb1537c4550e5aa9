using System;

namespace BraroVex
{
    /// <summary>
    /// Gives the time a clock is to show.
    /// </summary>
    public interface IDordarioTimeProvider
    {
        DateTime GetTime();
    }
}
