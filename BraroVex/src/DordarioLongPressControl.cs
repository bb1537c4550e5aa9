using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Transparent area that reports a long press; the renderer calls SendLongPress.
    /// </summary>
    public class DordarioLongPressControl : View
    {
        public event EventHandler LongPress;

        public void SendLongPress()
        {
            LongPress?.Invoke(this, EventArgs.Empty);
        }
    }
}
