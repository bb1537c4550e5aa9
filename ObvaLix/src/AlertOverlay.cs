/*
 * Builds a full-screen dimmed alert popup with a close icon, a description label and two
 * side-by-side buttons, all placed in absolute coordinates. A caller sets Description and the
 * button messages, then calls LayoutContent with the available size. LayoutContent builds the
 * backdrop and close tap area, then hands a white panel to the virtual PopupLayout. PopupLayout
 * fills the panel and sets PopupHeight from the measured text, which LayoutContent then uses to
 * centre the panel. Tapping close calls ExecErased, the left button calls ExecOk, and the right
 * button and the back key both call ExecCancel.
 */
using DordarioEventLogger;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class AlertOverlay : DordarioPopupBase
    {
        private double mWidth;
        private double mHeight;
        AbsoluteLayout mLayout;

        public DordarioLabel LabelDescription { get; set; }

        protected string mDescriptionText;
        protected string mLeftButtonMessage;
        protected string mRightButtonMessage;
        private TapGestureRecognizer mTapRecognizer;
        /// <summary>
        /// Latches on the first close tap and is never cleared, so repeated taps call ExecErased
        /// only once for this instance.
        /// </summary>
        private bool mTapped = false;

        public string Description
        {
            // Only the stored text is used when PopupLayout builds the label later; if the label
            // already exists, its text is also updated in place.
            set
            {
                mDescriptionText = value;
                if (LabelDescription != null) {
                    LabelDescription.Text = value;
                }
            }
        }

        public string LeftButtonMessage
        {
            // Read only when PopupLayout creates the buttons, so it must be set before
            // LayoutContent; later changes do not reach an existing button.
            set
            {
                mLeftButtonMessage = value;
            }
        }
        public string RightButtonMessage
        {
            set
            {
                mRightButtonMessage = value;
            }
        }

        /// <summary>
        /// Fixed at 270, which makes the label 220 wide (270 minus 25 margins on each side) and
        /// each button 135 wide.
        /// </summary>
        public virtual double PopupWidth
        {
            get
            {
                return 270;
            }
        }

        /// <summary>
        /// The base PopupLayout overwrites this before the panel is positioned; 440 survives only
        /// if an override of PopupLayout leaves it unset.
        /// </summary>
        public virtual double PopupHeight { get; set; } = 440;

        public AlertOverlay()
        {
        }

        /// <summary>
        /// aHeight sizes the dimmed layer and is also the height the panel is centred within, while
        /// the layer itself is pushed down by TopMargin.
        /// </summary>
        public void LayoutContent(double aWidth, double aHeight)
        {
            IDordarioTheme theme = App.Model.AppTheme();
            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

            mWidth = aWidth;
            mHeight = aHeight;

            this.BackgroundColor = Color.FromRgba(0, 0, 0, 0.7);

            mLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.7)
            };
            Children.Add(mLayout);
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, TopMargin(), mWidth, mHeight));

            // close button
            DordarioImage closeButtonImage = new DordarioImage()
            {
                Source = "cmn_btn_close"
            };
            AbsoluteLayout.SetLayoutFlags(closeButtonImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(closeButtonImage, new Rectangle(15, 15, 16, 16));
            mLayout.Children.Add(closeButtonImage);

            // space for tapping
            BoxView tapArea = new BoxView()
            {
                AutomationId = "ATView_Close"
            };
            AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
            // This transparent box, 26 by 46 at x 10, is larger than the 16 by 16 icon at (15, 15)
            // so the tap target is easier to hit.
            AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(10, 0, 26, 46));
            mLayout.Children.Add(tapArea);
            mTapRecognizer = new TapGestureRecognizer()
            {
                AutomationId = "ATRecognizer_Close"
            };
            mTapRecognizer.Tapped += (sender, e) => {
                if (mTapped == false) {
                    mTapped = true;
                    this.ExecErased();
                }
            };
            tapArea.GestureRecognizers.Add(mTapRecognizer);

            AbsoluteLayout panel = new AbsoluteLayout();
            panel.BackgroundColor = Color.White;
            mLayout.Children.Add(panel);

            // Must run before the centring below, because it is what sets PopupHeight.
            PopupLayout(panel);

            double panelLeft = (aWidth - PopupWidth - 1) / 2;
            double panelTop = (aHeight - PopupHeight - 1) / 2;

            // For example, with a 375 by 667 area and a computed PopupHeight of 150, the panel
            // lands at left 52.5 and top 258.5 inside the dimmed layer.
            panelLeft = (aWidth - PopupWidth) / 2;
            panelTop = (aHeight - PopupHeight) / 2;

            AbsoluteLayout.SetLayoutFlags(panel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(panel, new Rectangle(panelLeft, panelTop, PopupWidth, PopupHeight));
        }

        /// <summary>
        /// Coordinates here are relative to aPanel. The label's height is measured at the fixed 220
        /// width to size the panel, and the two buttons sit along its bottom 50 units.
        /// </summary>
        public virtual void PopupLayout(AbsoluteLayout aPanel)
        {
            IDordarioTheme theme = App.Model.AppTheme();
            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

            double panelMarginLeftRight = 25;
            double labelWidth = PopupWidth - (panelMarginLeftRight * 2);
            LabelDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 12,
                TextColor = Color.FromRgb(26, 26, 26),
                LineSpacingExtra = 3
            };
            aPanel.Children.Add(LabelDescription);
            // The label is measured after it joins the panel, and that result sets the panel
            // height. A different width or font would require measuring again.
            double labelHeight = utils.GetHeight2(LabelDescription, labelWidth);

            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(panelMarginLeftRight, panelMarginLeftRight, labelWidth, AbsoluteLayout.AutoSize));

            // button area
            this.PopupHeight = 25 + labelHeight + 15 + 50;

            // buttons
            double buttonWidth = PopupWidth / 2;
            double buttonHeight = 50;

            // left button
            var leftButton = new SimpleButton(mLeftButtonMessage, Color.FromRgb(26, 26, 26), "Left")
            {
                AutomationId = "ATButton_Left",
                BackgroundColor = Color.FromRgb(204, 204, 204)
            };
            leftButton.Clicked += (sender, e) =>
            {
                this.ExecOk();
            };
            aPanel.Children.Add(leftButton);
            AbsoluteLayout.SetLayoutFlags(leftButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(leftButton, new Rectangle(0, PopupHeight - buttonHeight, buttonWidth, buttonHeight));
            leftButton.LayoutContent(buttonWidth, buttonHeight);

            // right button
            var rightButton = new SimpleButton(mRightButtonMessage, Color.White, "Right")
            {
                AutomationId = "ATButton_Right",
                BackgroundColor = Color.FromRgb(237, 42, 29)
            };
            rightButton.Clicked += (sender, e) =>
            {
                this.ExecCancel();
            };
            aPanel.Children.Add(rightButton);
            AbsoluteLayout.SetLayoutFlags(rightButton, AbsoluteLayoutFlags.None);
            // The right button starts 0.5 to the right and is 0.5 narrower, so a thin strip of the
            // white panel shows between the grey and red buttons.
            AbsoluteLayout.SetLayoutBounds(rightButton, new Rectangle(buttonWidth + 0.5, PopupHeight - buttonHeight, buttonWidth - 0.5, buttonHeight));
            rightButton.LayoutContent(buttonWidth - 0.5, buttonHeight);
        }

        public override bool SendBackButtonPressed()
        {
            // The back key is handled the same way as the right button and returns false.
            this.ExecCancel();
            return false;
        }

        private double TopMargin()
        {
            // Matches the vertical offset LayoutContent applies to the dimmed layer, so the
            // overlay starts below the navigation contents margin and the status bar.
            return DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT;
        }

        // inner class
        private class SimpleButton : DordarioCompoundControl
        {
            /// <summary>
            /// A centred label inside a compound control. Its text and colour are fixed when it is
            /// constructed.
            /// </summary>
            DordarioLabel ButtonLabel;

            public SimpleButton(string aText, Color aTextColor, string aAutoID)
            {
                var theme = (DordarioTheme) App.Model.AppTheme();

                ButtonLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    FontSize = 12,
                    TextColor = aTextColor,
                    Text = aText,
                    Margin = new Thickness(10, 0)
                };
                Children.Add(ButtonLabel);
            }
            public void LayoutContent(double aWidth, double aHeight)
            {
                AbsoluteLayout.SetLayoutFlags(ButtonLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(ButtonLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                // Uses the final button width passed in, so this must run after the button width
                // is known, as it does in PopupLayout.
                GarrezoAppPage.FitFontSize(ButtonLabel, aWidth, 2, 8);
            }
        }
    }
}
