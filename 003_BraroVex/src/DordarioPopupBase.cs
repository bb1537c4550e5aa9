using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Popup shown as an overlay of DordarioNavigationPage. ExecOk and ExecCancel raise their event
    /// and then erase the popup; ExecErased erases it and raises OnErased.
    /// </summary>
    public class DordarioPopupBase : AbsoluteLayout, IDordarioOverlay
    {
        public event EventHandler OnOK;
        public event EventHandler OnCancel;
        public event EventHandler OnErased;

        private DordarioNavigationPage mNavigation;

        public DordarioPopupBase()
        {
            SetLayoutFlags(this, AbsoluteLayoutFlags.SizeProportional);
            SetLayoutBounds(this, new Rectangle(0, 0, 1, 1));
        }

        protected virtual void ExecOk()
        {
            OnOK?.Invoke(this, EventArgs.Empty);
            Erase();
        }

        protected virtual void ExecCancel()
        {
            OnCancel?.Invoke(this, EventArgs.Empty);
            Erase();
        }

        protected virtual void ExecErased()
        {
            Erase();
            OnErased?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes the popup from the navigation that shows it; nothing happens if it is not shown.
        /// </summary>
        private void Erase()
        {
            var navigation = mNavigation;
            mNavigation = null;
            navigation?.HideOverlay(this);
        }

        /// <summary>
        /// By default the back button cancels the popup.
        /// </summary>
        public virtual bool SendBackButtonPressed()
        {
            ExecCancel();
            return false;
        }

        public virtual bool IsCancelAtPop()
        {
            return true;
        }

        void IDordarioOverlay.OnCancel()
        {
            mNavigation = null;
        }

        void IDordarioOverlay.Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent)
        {
            mNavigation = aNavigation;
            aParent.Children.Add(this);
        }
    }
}
