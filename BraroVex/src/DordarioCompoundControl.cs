using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Layout that acts as one button: a press calls OnDown, a release inside calls OnClicked and a
    /// release outside calls OnCancel. A click within ButtonClickDisablePeriod of the previous one
    /// is ignored, so a double tap does not run an action twice.
    /// </summary>
    public class DordarioCompoundControl : AbsoluteLayout
    {
        public event EventHandler Clicked;
        public event EventHandler Down;
        public event EventHandler Cancel;

        /// <summary>
        /// Milliseconds after a click during which further clicks are ignored; 0 lets every click
        /// through.
        /// </summary>
        public int ButtonClickDisablePeriod { get; set; } = 500;

        private DateTime mLastClickedTime = DateTime.MinValue;

        public DordarioCompoundControl()
        {
            // Without a platform renderer a tap stands for a press and a release inside.
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => {
                OnDown();
                OnClicked();
            };
            GestureRecognizers.Add(tap);
        }

        public virtual void OnDown()
        {
            Down?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnCancel()
        {
            Cancel?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnClicked()
        {
            if (!IsEnabled) {
                return;
            }
            var now = DateTime.Now;
            if ((now - mLastClickedTime).TotalMilliseconds < ButtonClickDisablePeriod) {
                return;
            }
            mLastClickedTime = now;
            Clicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tints every image inside aLayout, nested layouts included.
        /// </summary>
        public static void SetColorFilterChildren(Layout<View> aLayout, Color aColor)
        {
            foreach (var child in aLayout.Children) {
                if (child is DordarioImage) {
                    (child as DordarioImage).ColorFilter = aColor;
                } else if (child is Layout<View>) {
                    SetColorFilterChildren(child as Layout<View>, aColor);
                }
            }
        }

        /// <summary>
        /// Sets the opacity of every view inside aLayout, nested layouts included.
        /// </summary>
        public static void SetOpacityChildren(Layout<View> aLayout, double aOpacity)
        {
            foreach (var child in aLayout.Children) {
                if (child is Layout<View> && !(child is DordarioCompoundControl)) {
                    SetOpacityChildren(child as Layout<View>, aOpacity);
                } else {
                    child.Opacity = aOpacity;
                }
            }
        }
    }
}
