/*
 * Event payload with a single displayed flag, false when unset.
 */
using System;

namespace SyvoVik.Rangeman.Native
{
    public class OnIsDisplayedResultEventArgs : System.EventArgs
    {
        public bool IsDisplayed;
    }
}
