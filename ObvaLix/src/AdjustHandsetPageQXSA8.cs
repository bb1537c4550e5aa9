/*
 * Supplies the QXSA8 variant of the hand-adjust page: a fixed two-entry hand table that the base
 * page reads through HandTupleAt, and the default screen built by MakeDefaultView. The screen is
 * one AbsoluteLayout. The watch image, guide image and touch-button rows are stacked around the
 * vertical reference passed in, while the back/forward pair, description text and send button are
 * anchored to the bottom. The click and press handlers wired here, and the fields that hold the
 * built controls, are inherited, so each control is kept in a field as well as returned inside the
 * layout.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Essentials;

namespace ObvaLix
{
    class AdjustHandsetPageQXSA8 : AdjustHandsetPage
    {
        /// <summary>
        /// Returns the table entry directly, so only indices 0 and 1 are valid; any other index
        /// throws IndexOutOfRangeException.
        /// </summary>
        protected override AdjustHandsetPage.HandTuple HandTupleAt(int aIndex)
        {
            return mHandTable[aIndex];
        }

        /// <summary>
        /// Both entries share the same label text and watch mode and differ only in hand type:
        /// index 0 pairs them with HOUR and index 1 with MINUTE.
        /// </summary>
        readonly AdjustHandsetPage.HandTuple[] mHandTable =
        {
            new AdjustHandsetPage.HandTuple(AppResources.hands_1_2, HandType.HOUR, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
            new AdjustHandsetPage.HandTuple(AppResources.hands_1_2, HandType.MINUTE, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
        };

        public AdjustHandsetPageQXSA8()
        {

        }

        protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
        {
            // Width available to the text labels is the content width less a 15-point margin on
            // each side, which matches the x of 15 they are placed at.
            double bodyWidth = App.Model.Navigation.ContentsArea.Width - 15 - 15;

            var aTheme = App.Model.AppTheme();



            /*
             * 時計画像
             */
            mWatchView = new WatchViewQXSA8(WatchView.WatchMode.AdjustHand);
            // With only X proportional, X 0.5 centres the view horizontally while Y stays an
            // absolute offset; the guide image and both touch rows use the same pattern.
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // Despite its name, x1 is a Y value. Subtracting half the body height centres the
            // watch body on aReferenceY, e.g. a reference of 300 and a body height of 200 give a
            // top of 200.
            double x1 = (aReferenceY - mWatchView.BODY_HEIGHT / 2);
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, x1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            mGuideImage = new DordarioImage()
            {
                WidthRequest = 128,
                HeightRequest = 260,
                Source = "qx_sa8_zure_line",
            };
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mGuideImage, AbsoluteLayoutFlags.XProportional);
            // This is half of the 260 height request, so the guide image is also centred on
            // aReferenceY.
            double x2 = aReferenceY - 130;
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, x2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            /*
             * タッチボタン
             */
            var aTouchUpperButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Touch1",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_st_zure_btn1",
            };
            aTouchUpperButton.Clicked += Touch1Icon_Clicked;

            var aTouchMiddleButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Touch2",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_st_zure_btn2",
            };
            aTouchMiddleButton.Clicked += Touch2Icon_Clicked;

            mTouchUpper = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 80,
                Children = { aTouchUpperButton, aTouchMiddleButton }
            };

            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mTouchUpper, AbsoluteLayoutFlags.XProportional);
            // Places the 42-high button row so its bottom edge sits 128 above the reference, e.g.
            // a reference of 300 gives y 130 and a bottom of 172.
            double x3 = aReferenceY - 128 - 42;
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mTouchUpper, new Rectangle(0.5, x3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            // Gets no children here; it is only positioned, 128 below the reference, mirroring the
            // upper row.
            mTouchLower = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
            };
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mTouchLower, AbsoluteLayoutFlags.XProportional);
            double x4 = aReferenceY + 128;
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mTouchLower, new Rectangle(0.5, x4, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            /*
             * 前進ボタン,後退ボタン
             */
            mBackButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Back",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                ButtonClickDisablePeriod = 0,
            };
            // Pressing each button fires its own Down handler, while Clicked on either one goes to
            // the shared BackForeButton_Up handler.
            mBackButton.Down += BackButton_Down;
            mBackButton.Clicked += BackForeButton_Up;

            mForeButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Fore",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                ButtonClickDisablePeriod = 0,
            };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;

            // Starts hidden, like the description label and send button created below.
            mBackFore = new RelativeLayout
            {
                IsVisible = false,
            };
            var aBackFore = mBackFore.Children;
            Constraint aReferenceX = Constraint.Constant(0.0);
            // Gap between the two buttons, which is narrower when mOblong is set.
            var aSpacing = (mOblong) ? 100.0 : 190.0;
            // The back button's right edge lands spacing/2 left of the centre; e.g. a parent width
            // of 375 and spacing of 190 give x 187.5 − 95 − 42 = 50.5.
            aBackFore.Add(mBackButton,
                Constraint.RelativeToParent(parent => parent.Width / 2.0 - aSpacing / 2.0 - mBackButton.WidthRequest),
                aReferenceX);
            // The fore button's left edge lands spacing/2 right of the centre, 282.5 in the same
            // example, which leaves exactly aSpacing between the two buttons.
            aBackFore.Add(mForeButton,
                Constraint.RelativeToParent(parent => parent.Width / 2.0 + aSpacing / 2.0),
                aReferenceX);
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Fixed height in points: 183 normally (65+66+10+42) and 213 when mOblong is set
            // (65+86+20+42).
            var aBackForeHeight = 65.0 + (mOblong ? 86.0 : 66.0) + (mOblong ? 20.0 : 10.0) + 42.0;
            // Proportional X 0.5, Y 1 and width 1 make the strip full width and pinned to the
            // bottom; only its height is absolute.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1, 1, aBackForeHeight));
            /*
             * お知らせ文言 (Message)
             */
            mMessageLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Message",
                Text = AppResources.tap_the_illustration,
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = aTheme.GetTextColor(DordarioLabel.ThemeKey),
            };
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            // Absolute placement at the left margin, 45 down when mOblong is set and 25 otherwise,
            // wrapping within bodyWidth.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(15, (mOblong) ? 45 : 25, bodyWidth, AbsoluteLayout.AutoSize));
            /*
             * お知らせ文言 (Explan)
             */
            mDescriptionLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = AppResources.after_using_the_button,
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = aTheme.GetTextColor(DordarioLabel.ThemeKey),
                IsVisible = false,
            };
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            // Y 1 with YProportional pins the label's bottom to the layout's bottom, and its
            // height is fixed at 151 or 131.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(15, 1, bodyWidth, (mOblong) ? 151 : 131));
            /*
             * 送信
             */
            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Spacing = 15,
                BackgroundColor = aTheme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = GarrezoAppPage.ImageOfSendWatch(aTheme, WatchConstants.WatchModel.QXSA8),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false,
            };
            mSendButton.Clicked += SendButton_Clicked;
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Full width and bottom-anchored like the back/fore strip, but sized to its content.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0.0, 1, 1, AbsoluteLayout.AutoSize));

            /*
             * レイアウト
             */
            var aAbsoluteLayout = new AbsoluteLayout
            {
                Children = {
                    mWatchView,
                    mGuideImage,
                    mTouchUpper,
                    mTouchLower,
                    mBackFore,
                    mMessageLabel,
                    mDescriptionLabel,
                    mSendButton,
                }
            };

            return aAbsoluteLayout;
        }
    }
}
