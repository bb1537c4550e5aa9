/*
 * Shows a full-screen dark overlay with a close icon at the top left and a description centred
 * vertically, all built by LayoutContent from the given size. Closing comes from a tap on an
 * invisible box over the icon or from the back button. Both paths share one counter, so only the
 * first of them reaches ExecCancel. Description may be set before LayoutContent, when the text is
 * kept until the label exists, or after, when it goes straight to the label.
 */
using System;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using System.Runtime.CompilerServices;
using BraroVex;
using DordarioEventLogger;

namespace ObvaLix
{
    public class TimeStampAlertOverlay : DordarioPopupBase
    {
        /// <summary>
        /// Counts close attempts from both the tap and the back button; it is never reset, so the
        /// overlay can only be cancelled once.
        /// </summary>
        int tapCount = 0;

        double mWidth = 0.0;
        double mHeight = 0.0;

        AbsoluteLayout mLayout = null;
        DordarioLabel mLabelDescription = null;

        string mDescriptionText = null;

        TapGestureRecognizer mTapRecognizer = null;

        public string Description { set { mDescriptionText = value; if (mLabelDescription != null) { mLabelDescription.Text = value; } } }

        public event EventHandler OnBackButtonPressed;

        public TimeStampAlertOverlay() : base()
        {
        }

        public void LayoutContent(double aWidth, double aHeight)
        {
            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

            mWidth = aWidth;
            mHeight = aHeight;

            BackgroundColor = Color.FromRgba(0.0, 0.0, 0.0, 0.8);
            
            mLayout = new AbsoluteLayout();
            Children.Add(mLayout);

            DordarioImage closeImage = new DordarioImage { Source = "cmn_btn_close" };

            AbsoluteLayout.SetLayoutFlags(closeImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(closeImage, new Rectangle(15, TopMargin() + 15, 16, 16));
            mLayout.Children.Add(closeImage);
            
            BoxView dummyBoxView = new BoxView() { AutomationId = "ATView_Close" };

            AbsoluteLayout.SetLayoutFlags(dummyBoxView, AbsoluteLayoutFlags.None);
            // The transparent box spans x 10 to 36 and runs from the top margin to 46 below it, so
            // it encloses the 16 by 16 icon at x 15, y margin plus 15, giving a larger touch
            // target.
            AbsoluteLayout.SetLayoutBounds(dummyBoxView, new Rectangle(10, TopMargin(), 26, 46));
            mLayout.Children.Add(dummyBoxView);
            
            mTapRecognizer = new TapGestureRecognizer() { AutomationId = "ATRecognizer_Close" };
            mTapRecognizer.Tapped += (sender, e) =>
            {
                tapCount++;
                if (tapCount == 1)
                {
                    OnBackButtonPressed -= BackButtonPressed;

                    ExecCancel();
                }
            };
            dummyBoxView.GestureRecognizers.Add(mTapRecognizer);

            double descWidth = aWidth - 30 - 30;
            mLabelDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 13,
                TextColor = Color.White,
                LineSpacingExtra = 9,
                DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6
            };

            double descHeight = utils.GetHeight2(mLabelDescription, descWidth);

            double descMarginLeft = 30;
            // Centres the label vertically: with a height of 600 and a measured text height of
            // 100, the top is 250; the width leaves 30 on each side.
            double descMarginTop = (aHeight - descHeight) / 2;

            mLayout.Children.Add(mLabelDescription);
            AbsoluteLayout.SetLayoutFlags(mLabelDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLabelDescription, new Rectangle(descMarginLeft, descMarginTop, descWidth, AbsoluteLayout.AutoSize));
            
            OnBackButtonPressed -= BackButtonPressed;
        }

        public override bool SendBackButtonPressed()
        {
            tapCount++;
            if (tapCount == 1)
            {
                this.BackButtonPressed(this, new EventArgs());
            }
            
            // Returning true marks the back press as handled so default navigation does not run,
            // even on later presses that do nothing.
            return true;
        }

        void BackButtonPressed(object sender, EventArgs e)
        {
            OnBackButtonPressed -= BackButtonPressed;
            ExecCancel();
        }

        protected override void ShowAnimation()
        {
        }
        protected override void HideAnimation()
        {
        }

        private double TopMargin() { return DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT; }
    }
}
