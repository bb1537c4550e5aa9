/*
 * Carries the boolean from one OnWatchStatusResults callback to event handlers, read-only as P0.
 */
using System;
namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Util
{
    public class GVWWatchStatusEventArgs : EventArgs
    {
        bool p0;

        public GVWWatchStatusEventArgs(bool p0)
        {
            this.p0 = p0;

        }

        public bool P0 { get { return this.p0; } }
    }
}
