/*
 * Builds the hand-adjustment screen for one watch model as a single AbsoluteLayout. A watch view
 * and a guide image are centered on a reference height, with three tap icons above and below them.
 * A back/fore button strip, a message label, a description label and a send button are laid out
 * around them, and the strip, description and send button start hidden. The hand table maps each
 * index to a label, hand type and watch mode for the base page. Event handlers wired here are
 * inherited, and the created views are stored in inherited fields.
 */
namespace ObvaLix
{
    using DORDARIO_Lib;
    using BraroVex;
    using Xamarin.Forms;

    class AdjustHandsetPageQXTF7 : AdjustHandsetPage
    {
        #region -Implements

        /// <summary>
        /// Indexes straight into the three-entry table, so only 0 to 2 are valid; any other index
        /// throws IndexOutOfRangeException.
        /// </summary>
        protected override HandTuple HandTupleAt(int aIndex) {
            return mHandTable[aIndex];
        }

        /// <summary>
        /// Index 0 is the second hand with an empty label. Indexes 1 and 2, minute and hour, share
        /// one label and one watch mode.
        /// </summary>
        readonly HandTuple[] mHandTable = {
            new HandTuple("", HandType.SECOND, WatchView.WatchMode.AdjustHand_Execute_Hand1),
            new HandTuple(Resx.AppResources.hands_2_3, HandType.MINUTE, WatchView.WatchMode.AdjustHand_Execute_Hand2_3),
            new HandTuple(Resx.AppResources.hands_2_3, HandType.HOUR, WatchView.WatchMode.AdjustHand_Execute_Hand2_3),
        };

        #endregion
        #region -Methods

        protected override AbsoluteLayout MakeDefaultView(double aReferenceY) {
            // Labels span the contents width minus a 15-point margin on each side, matching their
            // x of 15; for example, a width of 375 gives 345.
            double labelWidth = App.Model.Navigation.ContentsArea.Width - 15.0 - 15.0;
            var theme = App.Model.AppTheme();

            // Watch.
            mWatchView = new WatchViewQXTF7(WatchView.WatchMode.AdjustHand);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // Subtracting half the body height centers the watch vertically on aReferenceY, while
            // the X-proportional 0.5 centers it horizontally.
            double watchTop = aReferenceY - (mWatchView.BODY_HEIGHT / 2.0);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Guide.
            mGuideImage = new DordarioImage() {
                WidthRequest = 270.0,
                HeightRequest = 260.0,
                Source = "qx_tf7_zure_line"
            };
            AbsoluteLayout.SetLayoutFlags(mGuideImage, AbsoluteLayoutFlags.XProportional);
            // 130 is half of the 260 image height, so the guide is centered on the same reference
            // line as the watch.
            double guideY = aReferenceY - 130.0;
            AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, guideY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Touch icons.
            var touchIcon1 = new DordarioImageButton() {
                AutomationId = "ATButton_Touch1",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42, HeightRequest = 42,
                Source = "cmn_zure_btn1"
            };
            touchIcon1.Clicked += Touch1Icon_Clicked;

            var touchIcon2 = new DordarioImageButton() {
                AutomationId = "ATButton_Touch2",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_zure_btn2"
            };
            touchIcon2.Clicked += Touch2Icon_Clicked;

            mTouchUpper = new StackLayout() {
                Orientation = StackOrientation.Horizontal,
                Spacing = 72,
                Children = {
                    touchIcon1, touchIcon2,
                }
            };
            AbsoluteLayout.SetLayoutFlags(mTouchUpper, AbsoluteLayoutFlags.XProportional);
            // The row's top is 128 + 42 above the reference, so the bottom of the 42-high icons
            // sits 128 above it; for example, a reference of 300 gives a top of 130.
            double upperY = aReferenceY - 128.0 - 42.0;
            AbsoluteLayout.SetLayoutBounds(mTouchUpper, new Rectangle(0.5, upperY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var touchIcon3 = new DordarioImageButton() {
                AutomationId = "ATButton_Touch3",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42, HeightRequest = 42,
                Source = "cmn_zure_btn3",
            };
            touchIcon3.Clicked += Touch3Icon_Clicked;

            mTouchLower = new StackLayout() {
                Orientation = StackOrientation.Horizontal,
                Children = {
                    touchIcon3,
                }
            };
            AbsoluteLayout.SetLayoutFlags(mTouchLower, AbsoluteLayoutFlags.XProportional);
            // Mirrors the upper row: the lower icon's top edge sits 128 below the reference line.
            double lowerY = aReferenceY + 128.0;
            AbsoluteLayout.SetLayoutBounds(mTouchLower, new Rectangle(0.5, lowerY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Back and Fore buttons.
            mBackButton = new DordarioImageButton() {
                AutomationId = "ATButton_Back",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42, HeightRequest = 42,
                ButtonClickDisablePeriod = 0,
            };
            // Press and release are split: each button has its own Down handler, and both Clicked
            // events go to one shared release handler.
            mBackButton.Down += BackButton_Down;
            mBackButton.Clicked += BackForeButton_Up;
            mForeButton = new DordarioImageButton() {
                AutomationId = "ATButton_Fore",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42, HeightRequest = 42,
                ButtonClickDisablePeriod = 0,
            };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;
            mBackFore = new RelativeLayout() {
                IsVisible = false
            };
            // The gap between the two buttons depends on mOblong: 100 when true, 190 otherwise.
            double backForeSpacing = mOblong ? 100.0 : 190.0;
            mBackFore.Children.Add(mBackButton,
                xConstraint:
                    Constraint.RelativeToParent((parent) => {
                        // Places the back button so its right edge is half the gap left of center;
                        // with a width of 375 and a gap of 190, x = 187.5 - 95 - 42 = 50.5. The
                        // lambda is evaluated again when the parent's width changes.
                        return parent.Width / 2.0 - backForeSpacing / 2.0 - mBackButton.WidthRequest;
                    }),
                yConstraint:
                    Constraint.Constant(0.0));
            mBackFore.Children.Add(mForeButton,
                xConstraint:
                    Constraint.RelativeToParent((parent) => {
                        // The fore button's left edge is half the gap right of center, for example
                        // 187.5 + 95 = 282.5.
                        return parent.Width / 2.0 + backForeSpacing / 2.0;
                    }),
                yConstraint:
                    Constraint.Constant(0.0));

            AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Height is 65 + 86 + 20 + 42 = 213 when mOblong is set, else 65 + 66 + 10 + 42 = 183.
            // With y 1.0 and proportional width 1.0, the strip is anchored to the bottom and spans
            // the full width.
            double backForeH = 65.0 + (mOblong ? 86.0 : 66.0) + (mOblong ? 20.0 : 10.0) + 42.0;
            AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1.0, 1.0, backForeH));

            // Message.
            mMessageLabel = new DordarioLabel() {
                AutomationId = "ATLabel_Message",
                LineSpacingExtra = 3.0,
                FontSize = 12.0,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = Resx.AppResources.tap_the_illustration,
            };
            AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            // Absolute placement: a fixed x of 15, and a y of 45 or 25 depending on mOblong.
            AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(15, mOblong ? 45.0 : 25.0, labelWidth, AbsoluteLayout.AutoSize));

            // Description.
            mDescriptionLabel = new DordarioLabel() {
                AutomationId = "ATLabel_Description",
                LineSpacingExtra = 3.0,
                FontSize = 12.0,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = Resx.AppResources.after_using_the_button,
                IsVisible = false
            };
            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            // Y-proportional 1 anchors the label to the bottom. Its height is 151 or 131 depending
            // on mOblong, 20 more in the oblong case, as with the back/fore strip.
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(15, 1, labelWidth, mOblong ? 151.0 : 131.0));

            // Send watch button.
            mSendButton = new DordarioButton() {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Spacing = 15.0,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14.0,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = GarrezoAppPage.ImageOfSendWatch(theme, WatchConstants.WatchModel.QXTF7),
                Text = Resx.AppResources.send_setting_to_watch,
                IsVisible = false,
            };
            mSendButton.Clicked += SendButton_Clicked;
            AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Anchored to the bottom at full width, the send button shares the bottom area with
            // the back/fore strip and the description.
            AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0.0, 1.0, 1.0, AbsoluteLayout.AutoSize));

            // Returns.
            var layout = new AbsoluteLayout();
            // Children are added in drawing order, so later ones, such as the guide image and
            // touch icons, draw over the watch view.
            layout.Children.Add(mWatchView);
            layout.Children.Add(mGuideImage);
            layout.Children.Add(mTouchUpper);
            layout.Children.Add(mTouchLower);
            layout.Children.Add(mBackFore);
            layout.Children.Add(mMessageLabel);
            layout.Children.Add(mDescriptionLabel);
            layout.Children.Add(mSendButton);
            return layout;
        }

        #endregion
    }
}
