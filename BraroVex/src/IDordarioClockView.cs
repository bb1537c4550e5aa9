using System;

namespace BraroVex
{
    /// <summary>
    /// A view that shows a time and is updated with the current one.
    /// </summary>
    public interface IDordarioClockView
    {
        void Update(DateTime aDateTime);
    }
}
