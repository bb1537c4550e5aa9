using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Popup shown as an overlay of DordarioNavigationPage; it fades in when shown and out when
    /// erased. ExecOk and ExecCancel raise their event and then erase the popup; ExecErased erases
    /// it and raises OnErased.
    /// </summary>
    public class DordarioPopupBase : AbsoluteLayout, IDordarioOverlay
    {
        public event EventHandler OnOK;
        public event EventHandler OnCancel;
        public event EventHandler OnErased;

        private static readonly uint ANIMATION_LENGTH = 200;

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
            if (navigation != null) {
                HideAnimation();
                navigation.HideOverlay(this);
            }
        }

        protected virtual void ShowAnimation()
        {
            Opacity = 0;
            this.FadeTo(1, ANIMATION_LENGTH);
        }

        protected virtual void HideAnimation()
        {
            this.FadeTo(0, ANIMATION_LENGTH);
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
            ShowAnimation();
        }
    }
}
