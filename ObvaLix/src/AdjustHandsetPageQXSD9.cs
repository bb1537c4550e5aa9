/*
 * Builds the hand-adjustment screen for the QXSD9 watch around a vertical reference point. A
 * three-entry table maps each hand index to a label, a hand shape and the watch-view mode used
 * while adjusting it. MakeDefaultView centers the watch drawing, guide image and tap rows on
 * aReferenceY, places the message label at the top, and anchors the back/fore row, description
 * label and send button to the bottom. Those three bottom elements start hidden. The click
 * handlers and the fields it assigns are inherited from AdjustHandsetPage, so this class only
 * creates the views and wires them.
 */
using BraroVex;

using Xamarin.Forms;
using Xamarin.Essentials;

using DORDARIO_Lib;

using ObvaLix.Resx;

namespace ObvaLix
{
    class AdjustHandsetPageQXSD9 : AdjustHandsetPage
    {
        // 針の情報
        private readonly HandTuple[] mHandTable = new HandTuple[3]{
            new HandTuple(AppResources.hands_1_2, HandType.Triangle, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
            new HandTuple(AppResources.hands_1_2, HandType.Rectangle, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
            new HandTuple("", HandType.Unknown, WatchView.WatchMode.AdjustHand_Execute_Hand3)
        };
        /// <summary>
        /// Indexes 0 and 1 share the same label and the Hand1_2 mode and differ only in shape
        /// (Triangle vs Rectangle). Index 2 has an empty label and Unknown shape, and any index
        /// outside 0–2 throws IndexOutOfRangeException.
        /// </summary>
        protected override HandTuple HandTupleAt(int aIndex)
        {
            return mHandTable[aIndex];
        }

        protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
        {
            // Both labels use this width: the content area minus HORIZONTAL_MARGIN on each side.
            double labelW = App.Model.Navigation.ContentsArea.Width - HORIZONTAL_MARGIN * 2.0;

            DordarioTheme theme = App.Model.AppTheme();

            // The top is set to aReferenceY minus half BODY_HEIGHT, so the body is vertically
            // centered on the reference point.
            mWatchView = new WatchViewQXSD9(WatchView.WatchMode.AdjustHand);
            AbsoluteLayout.SetLayoutFlags(mWatchView, WatchView.DefaultLayoutFlags);
            AbsoluteLayout.SetLayoutBounds(mWatchView,
                new Rectangle(0.5, aReferenceY - mWatchView.BODY_HEIGHT / 2.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mGuideImage = new DordarioImage()
            {
                WidthRequest = 120,
                HeightRequest = 260,
                Source = "qx_sd9_zure_line",
            };

            AbsoluteLayout.SetLayoutFlags(mGuideImage, WatchView.DefaultLayoutFlags);
            // The guide image is 260 high and its top is offset by 130, so it is centered on
            // aReferenceY like the watch body.
            AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, aReferenceY - 130, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            DordarioImageButton button_1 = new DordarioImageButton()
            {
                AutomationId = "ATButton_Touch1",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = BACKFORE_BUTTON_HEIGHT,
                HeightRequest = BACKFORE_BUTTON_HEIGHT,
                Source = "cmn_zure_btn1",
            };
            button_1.Clicked += Touch1Icon_Clicked;

            DordarioImageButton button_2 = new DordarioImageButton()
            {
                AutomationId = "ATButton_Touch2",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = BACKFORE_BUTTON_HEIGHT,
                HeightRequest = BACKFORE_BUTTON_HEIGHT,
                Source = "cmn_zure_btn2",
            };
            button_2.Clicked += Touch2Icon_Clicked;

            mTouchUpper = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 72.0,
                Children = { button_1, button_2 },
            };
            AbsoluteLayout.SetLayoutFlags(mTouchUpper, WatchView.DefaultLayoutFlags);
            // The top is 128 plus one button height above aReferenceY, so the row's bottom edge
            // lands 128 above the reference.
            AbsoluteLayout.SetLayoutBounds(mTouchUpper,
                new Rectangle(0.5, aReferenceY - 128.0 - BACKFORE_BUTTON_HEIGHT, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            DordarioImageButton button_3 = new DordarioImageButton()
            {
                AutomationId = "ATButton_Touch3",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = BACKFORE_BUTTON_HEIGHT,
                HeightRequest = BACKFORE_BUTTON_HEIGHT,
                Source = "cmn_zure_btn3",
            };
            button_3.Clicked += Touch3Icon_Clicked;

            mTouchLower = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 72.0,
                Children = { button_3 },
            };
            AbsoluteLayout.SetLayoutFlags(mTouchLower, WatchView.DefaultLayoutFlags);
            // The lower row starts 128 below aReferenceY, mirroring the upper row's gap so the tap
            // buttons sit symmetrically around the watch.
            AbsoluteLayout.SetLayoutBounds(mTouchLower,
                new Rectangle(0.5, aReferenceY + 128.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // With a disable period of 0, repeated presses are not blocked between clicks. Press
            // goes to a direction-specific Down handler, while release on both buttons goes to the
            // shared BackForeButton_Up.
            mBackButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Back",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = BACKFORE_BUTTON_HEIGHT,
                HeightRequest = BACKFORE_BUTTON_HEIGHT,

                ButtonClickDisablePeriod = 0,
            };
            mBackButton.Down += BackButton_Down;
            mBackButton.Clicked += BackForeButton_Up;
            mForeButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Fore",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = BACKFORE_BUTTON_HEIGHT,
                HeightRequest = BACKFORE_BUTTON_HEIGHT,

                ButtonClickDisablePeriod = 0,
            };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;

            mBackFore = new RelativeLayout()
            {
                IsVisible = false,
            };
            // This is the horizontal gap between the back and fore buttons, narrower on oblong
            // screens.
            double hSpacing = mOblong ? 100.0 : 190.0;
            // The back button's right edge sits half the gap left of the parent's center. For
            // example, with parent width 360 and gap 190, x = 180 − 95 − button width, while the
            // fore button starts at 180 + 95 = 275.
            mBackFore.Children.Add(mBackButton,
                Constraint.RelativeToParent((parent) => { return parent.Width / 2.0 - hSpacing / 2.0 - mBackButton.WidthRequest; }),
                Constraint.Constant(0.0),
                null, null
            );
            mBackFore.Children.Add(mForeButton,
                Constraint.RelativeToParent((parent) => { return parent.Width / 2.0 + hSpacing / 2.0; }),
                Constraint.Constant(0.0),
                null, null
            );
            AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
            // The height is 65 + 86 + 20 + button height on oblong screens, or 65 + 66 + 10 +
            // button height otherwise. HeightProportional is not set, so this is an absolute
            // height.
            double layoutBoundM_BackFore_H = 65.0 + (mOblong ? 86.0 : 66.0) + (mOblong ? 20.0 : 10.0) + BACKFORE_BUTTON_HEIGHT;
            // Y = 1.0 with YProportional bottom-aligns the row, and width 1.0 with
            // WidthProportional spans the full parent width.
            AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1.0, 1.0, layoutBoundM_BackFore_H));

            mMessageLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Message",
                FontSize = 12.0,
                LineSpacingExtra = 3.0,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.tap_the_illustration,
            };
            AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            // Flags None makes every value absolute, so the message label sits at a fixed top
            // offset of 45 or 25.
            AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(HORIZONTAL_MARGIN, (mOblong ? 45.0 : 25.0), labelW, AbsoluteLayout.AutoSize));

            mDescriptionLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                FontSize = 12.0,
                LineSpacingExtra = 3.0,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.after_using_the_button,

                IsVisible = false,
            };
            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            // Only Y is proportional, so the label hugs the bottom with an absolute height of 151
            // or 131. Its x and width match the message label.
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(HORIZONTAL_MARGIN, 1.0, labelW, (mOblong ? 151.0 : 131.0)));


            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),

                Spacing = 15.0,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14.0,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = GarrezoAppPage.ImageOfSendWatch(theme, WatchConstants.WatchModel.QXSD9),
                Text = AppResources.send_setting_to_watch,

                IsVisible = false,
            };
            mSendButton.Clicked += SendButton_Clicked;
            AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
            // The send button is full width and bottom-aligned, with its height taken from its
            // content.
            AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0.0, 1.0, 1.0, AbsoluteLayout.AutoSize));

            // In Xamarin.Forms, later children draw above earlier ones, so the guide image and tap
            // rows overlay the watch view and the send button is topmost.
            AbsoluteLayout answer = new AbsoluteLayout();
            answer.Children.Add(mWatchView);
            answer.Children.Add(mGuideImage);
            answer.Children.Add(mTouchUpper);
            answer.Children.Add(mTouchLower);
            answer.Children.Add(mBackFore);
            answer.Children.Add(mMessageLabel);
            answer.Children.Add(mDescriptionLabel);
            answer.Children.Add(mSendButton);
            return answer;
        }
    }
}
