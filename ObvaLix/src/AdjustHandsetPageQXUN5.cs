/*
 * Builds the QXUN5 hand-adjust screen. A fixed table maps each hand index to a label, a hand type
 * and a watch mode, and HandTupleAt returns those entries to the base page. MakeDefaultView builds
 * one AbsoluteLayout holding the watch image, a guide image, three touch buttons, a hidden
 * back/forward strip, two labels and a hidden send button. Everything is positioned from the watch
 * image's reference Y. The handlers it wires and the m-prefixed fields it fills are not declared
 * in this class.
 */
using DORDARIO_Lib;
using BraroVex;
using static ObvaLix.WatchView;
using Xamarin.Forms;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{    // HANDSET 調整画面
    internal class AdjustHandsetPageQXUN5 : AdjustHandsetPage
    {
        // start the definition related to the button operation on the watch screen
        private readonly HandTuple[] mHandTable
            = new HandTuple[] {
                    new HandTuple(AppResources.hands_1_2, HandType.TimeCentralSecond, WatchMode.AdjustHand_Execute_Hand1_2),
                    new HandTuple(AppResources.hands_1_2, HandType.TimeCentralHour,   WatchMode.AdjustHand_Execute_Hand1_2),
                    new HandTuple("", HandType.AlarmHour,                             WatchMode.AdjustHand_Execute_Hand3),

            };
        // 引数 aIndex に対応する針の定義を返す

        protected override HandTuple HandTupleAt(int aIndex)
            {
                // There is no range check, so an index outside 0 to 2 throws
                // IndexOutOfRangeException.
                return mHandTable[aIndex];
            }
        // end the definition related to the button operation on the watch screen

        public AdjustHandsetPageQXUN5() : base()
        {
        }

        // 既定のビューを作成
        // 引数 aReferenceY 時計画像の基準 Y 座標
        protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
        {
            // Leaves a 15-unit margin on each side. A content width of 375 gives 345, the width of
            // both labels placed at x = 15.
            var WIDTH_LIMIT = App.Model.Navigation.ContentsArea.Width - 15 - 15;
            var theme   = App.Model.AppTheme();

            // 画像
            double base_y, y;
            mWatchView  = new WatchViewQXUN5(WatchMode.AdjustHand);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // The top edge is the reference Y minus half the body height, so the body is centred
            // vertically on aReferenceY. An x of 0.5 with XProportional centres it horizontally.
            base_y = aReferenceY - mWatchView.BODY_HEIGHT / 2;
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, base_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            mGuideImage = new DordarioImage{WidthRequest = 120, HeightRequest = 260, Source = "qx_un5_zure_line"};
            AbsoluteLayout.SetLayoutFlags(mGuideImage, AbsoluteLayoutFlags.XProportional);
            // The guide image is 260 high, so subtracting 130 centres it on the same reference Y
            // as the watch body.
            y = aReferenceY - 130;
            AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // アップボタン
            var downTouch1 = new DordarioImageButton { AutomationId = "ATButton_Touch1", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source= "cmn_zure_btn1" };
            downTouch1.Clicked += Touch1Icon_Clicked;
            var downTouch2 = new DordarioImageButton { AutomationId = "ATButton_Touch2", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source= "cmn_zure_btn2" };
            downTouch2.Clicked += Touch2Icon_Clicked;
            mTouchUpper = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { downTouch1, downTouch2 }, Spacing = 72 };
            AbsoluteLayout.SetLayoutFlags(mTouchUpper, AbsoluteLayoutFlags.XProportional);
            // The row's top is 128 + 42 above the reference Y, so its 42-high buttons end 128
            // above it. That is 2 units below the guide image's top edge at reference Y minus 130.
            AbsoluteLayout.SetLayoutBounds(mTouchUpper, new Rectangle(0.5, aReferenceY-128-42, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // ダウンボタン
            var touch = new DordarioImageButton { AutomationId = "ATButton_Touch3", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source= "cmn_zure_btn3" };
            touch.Clicked += Touch3Icon_Clicked;
            mTouchLower = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { touch }, Spacing = 72 };
            AbsoluteLayout.SetLayoutFlags(mTouchLower, AbsoluteLayoutFlags.XProportional);
            // The lower row starts 128 below the reference Y, 2 units above the guide image's
            // bottom edge, mirroring the upper row.
            AbsoluteLayout.SetLayoutBounds(mTouchLower, new Rectangle(0.5, aReferenceY+128, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // バック/フォワード
            mBackButton = new DordarioImageButton { AutomationId = "ATButton_Back", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, ButtonClickDisablePeriod = 0 };
            mBackButton.Down += BackButton_Down;
            // Each button has its own Down handler, but releasing either one runs the same
            // BackForeButton_Up.
            mBackButton.Clicked += BackForeButton_Up;
            mForeButton = new DordarioImageButton { AutomationId = "ATButton_Fore", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, ButtonClickDisablePeriod = 0 };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;
            mBackFore = new RelativeLayout { IsVisible = false };
            double hSpacing = mOblong ? 100 : 190;
            // Back's right edge sits hSpacing/2 left of the parent's centre and Fore's left edge
            // sits hSpacing/2 right of it, leaving a centred gap of hSpacing. With a width of 375
            // and hSpacing 190, Back is at x 50.5 and Fore at 282.5.
            mBackFore.Children.Add(mBackButton, Constraint.RelativeToParent((RelativeLayout parent) => { return parent.Width / 2 - hSpacing / 2 - mBackButton.WidthRequest; }), Constraint.Constant(0));
            mBackFore.Children.Add(mForeButton, Constraint.RelativeToParent((RelativeLayout parent) => { return parent.Width / 2 + hSpacing / 2; }), Constraint.Constant(0));
            AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // context_y is 171 when mOblong is set and 141 otherwise, so margin becomes 213 or
            // 183.
            var context_y = 65 + (mOblong ? 86 : 66) + (mOblong ? 20 : 10);
            var margin = context_y + 42;
            // Proportional position (0.5, 1) with proportional width 1 makes the strip full-width
            // and anchors it to the bottom. Both buttons sit at its top edge, margin units above
            // the bottom.
            AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1, 1, margin));

            mMessageLabel = new DordarioLabel {
                AutomationId = "ATLabel_Message",
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.tap_the_illustration
            };
            AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(15, mOblong ? 45 : 25, WIDTH_LIMIT, AbsoluteLayout.AutoSize));
            mDescriptionLabel = new DordarioLabel {
                AutomationId = "ATLabel_Description",
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.after_using_the_button,
                IsVisible = false
            };
            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            // Only Y is proportional, so y = 1 anchors the description's bottom to the layout's
            // bottom. Its height is fixed at 151 or 131.
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(15, 1, WIDTH_LIMIT, mOblong ? 151 : 131));

            mSendButton = new DordarioButton {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Spacing = 15,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = GarrezoAppPage.ImageOfSendWatch(theme, WatchModel.QXUN5),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false
            };
            mSendButton.Clicked += SendButton_Clicked;
            AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Proportional (0, 1) with width 1 puts the send button full-width along the bottom.
            AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));

            // レイアウト
            var result = new AbsoluteLayout();
            // Children added later are drawn above earlier ones, so the guide image and buttons
            // overlay the watch view.
            result.Children.Add(mWatchView);
            result.Children.Add(mGuideImage);
            result.Children.Add(mTouchUpper);
            result.Children.Add(mTouchLower);
            result.Children.Add(mBackFore);
            result.Children.Add(mMessageLabel);
            result.Children.Add(mDescriptionLabel);
            result.Children.Add(mSendButton);
            return result;
         }
    }
}
