/*
 * Builds the QXSH5 hand-adjustment screen around a caller-supplied reference Y. A fixed four-entry
 * table maps each hand index to a label, a hand type and the watch mode to execute.
 * MakeDefaultView centres the watch view, the guide image and two rows of touch buttons
 * horizontally and places them symmetrically about that reference. The back/forward buttons, the
 * description label and the send button start hidden. Each control it builds is stored in a field,
 * so it stays reachable after the view is returned.
 */
using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using ObvaLix.Resx;
using System.Linq;
using Xamarin.Forms;
using static ObvaLix.WatchView;

namespace ObvaLix
{
    /// <summary>
    /// 指針合わせページクラス（QXSH5）
    /// </summary>
    internal class AdjustHandsetPageQXSH5 : AdjustHandsetPage
    {
        /// <summary>
        /// 制御対象となる針の情報テーブル
        /// </summary>
        private readonly HandTuple[] mHandTable = new HandTuple[] {
            new HandTuple(AppResources.hands_1_2, HandType.Hand1, WatchMode.AdjustHand_Execute_Hand1_2),
            new HandTuple(AppResources.hands_1_2, HandType.Hand2, WatchMode.AdjustHand_Execute_Hand1_2),
            new HandTuple("", HandType.Hand3, WatchMode.AdjustHand_Execute_Hand3),
            new HandTuple("", HandType.Hand4, WatchMode.AdjustHand_Execute_Hand4)
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdjustHandsetPageQXSH5() : base()
        {
        }

        /// <summary>
        /// 制御対象となる針の情報テーブルを返します。
        /// </summary>
        /// <param name="aIndex">針のインデックス</param>
        /// <returns>針情報</returns>
        protected override HandTuple HandTupleAt(int aIndex)
        {
            // Indexes the table directly, so only 0 to 3 are valid and any other index throws
            // IndexOutOfRangeException. Indexes 0 and 1 share one label and the
            // AdjustHand_Execute_Hand1_2 mode, while 2 and 3 carry an empty label.
            return mHandTable[aIndex];
        }

        /// <summary>
        /// デフォルトビューを生成します。
        /// </summary>
        /// <param name="aReferenceY">基準Y座標</param> 
        /// <returns>デフォルトビュー</returns> 
        protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
        {
            // Leaves a 15-unit margin on each side. With a 375-wide contents area this is 345, the
            // wrap width given to both labels, which sit at X 15.
            double wrapWidth = App.Model.Navigation.ContentsArea.Width - 15 - 15;
            DordarioTheme theme = App.Model.AppTheme();

            mWatchView = new WatchViewQXSH5(WatchMode.AdjustHand);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // Subtracting half the body height centres the watch body on aReferenceY, and X 0.5
            // under XProportional centres it horizontally.
            double watchY = aReferenceY - (mWatchView.BODY_HEIGHT / 2);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mGuideImage = new DordarioImage
            {
                WidthRequest = 270,
                HeightRequest = 260,
                Source = "qx_sh5_zure_line",
            };
            AbsoluteLayout.SetLayoutFlags(mGuideImage, AbsoluteLayoutFlags.XProportional);
            // 130 is half the 260 HeightRequest, so the guide image is also centred vertically on
            // aReferenceY.
            double guideY = aReferenceY - 130;
            AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, guideY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            DordarioImageButton touchUpperBtn = new DordarioImageButton
            {
                AutomationId = "ATButton_Touch1",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_zure_btn1"
            };
            touchUpperBtn.Clicked += Touch1Icon_Clicked;
            var touch2Icon = new DordarioImageButton
            {
                AutomationId = "ATButton_Touch2",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_zure_btn2"
            };
            touch2Icon.Clicked += Touch2Icon_Clicked;
            // Two 42-wide buttons with spacing 72 make each row 156 wide, centred horizontally
            // like the watch.
            mTouchUpper = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 72
            };
            mTouchUpper.Children.Add(touchUpperBtn);
            mTouchUpper.Children.Add(touch2Icon);
            AbsoluteLayout.SetLayoutFlags(mTouchUpper, AbsoluteLayoutFlags.XProportional);
            // Putting the top 128 + 42 above the reference leaves the bottom of the 42-high upper
            // row 128 above aReferenceY. This mirrors the lower row, whose top sits 128 below it:
            // with aReferenceY 300 the rows span 130–172 and 428–470.
            double hy = aReferenceY - 128 - 42;
            AbsoluteLayout.SetLayoutBounds(mTouchUpper, new Rectangle(0.5, hy, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            DordarioImageButton touchLowerBtn = new DordarioImageButton
            {
                AutomationId = "ATButton_Touch3",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_zure_btn3"
            };
            touchLowerBtn.Clicked += Touch3Icon_Clicked;
            var touchLowerStartBtn = new DordarioImageButton
            {
                AutomationId = "ATButton_Touch4",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                Source = "cmn_zure_btn4"
            };
            touchLowerStartBtn.Clicked += Touch4Icon_Clicked;
            mTouchLower = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 72
            };
            mTouchLower.Children.Add(touchLowerBtn);
            mTouchLower.Children.Add(touchLowerStartBtn);
            AbsoluteLayout.SetLayoutFlags(mTouchLower, AbsoluteLayoutFlags.XProportional);
            double hy2 = aReferenceY + 128;
            AbsoluteLayout.SetLayoutBounds(mTouchLower, new Rectangle(0.5, hy2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mBackButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Back",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                ButtonClickDisablePeriod = 0
            };
            // Pressing back or forward goes to its own Down handler, while releasing either one
            // goes to the shared BackForeButton_Up.
            mBackButton.Down += BackButton_Down;
            mBackButton.Clicked += BackForeButton_Up;
            mForeButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Fore",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42,
                HeightRequest = 42,
                ButtonClickDisablePeriod = 0
            };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;
            mBackFore = new RelativeLayout()
            {
                IsVisible = false,
            };
            RelativeLayout.IRelativeList<View> children = mBackFore.Children;
            Constraint constraintY = Constraint.Constant(0);
            double hSpacing = mOblong ? 100 : 190;
            // The constraints are evaluated against the parent's current width, so the pair
            // re-centres when that width changes. For a 375-wide parent without mOblong, back sits
            // at 187.5 - 95 - 42 = 50.5 and forward at 282.5, leaving a centred 190 gap (100 when
            // mOblong).
            Constraint constraintBackX = Constraint.RelativeToParent((parent) => { return (parent.Width / 2) - (hSpacing / 2) - mBackButton.WidthRequest; });
            children.Add(mBackButton, constraintBackX, constraintY);
            Constraint constraintForeX = Constraint.RelativeToParent((parent) => { return (parent.Width / 2) + (hSpacing / 2); });
            children.Add(mForeButton, constraintForeX, constraintY);
            AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Gives 65 + 66 + 10 = 141, or 65 + 86 + 20 = 171 when mOblong is set. Adding the 42
            // button height makes the band 183 or 213 tall.
            double backFramTop = 65 + (mOblong ? 86 : 66) + (mOblong ? 20 : 10);
            double backFormHeight = 42;
            double backFormY = backFramTop + backFormHeight;
            // With position and width proportional, X = 0.5 and Y = 1 pin the band to the bottom
            // and width 1 makes it full width, while the height backFormY stays absolute because
            // no height-proportional flag is set.
            AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1, 1, backFormY));
            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Message",
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.tap_the_illustration
            };
            // With no proportional flags, X 15 and Y 25 (45 when mOblong) are absolute offsets
            // from the top left.
            AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(15, mOblong ? 45 : 25, wrapWidth, AbsoluteLayout.AutoSize));

            mDescriptionLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Description",
                FontSize = 12,
                LineSpacingExtra = 3,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                Text = AppResources.after_using_the_button,
                IsVisible = false
            };
            // Y 1 under YProportional bottom-aligns the label, while X, width and its height of
            // 131 (151 when mOblong) stay absolute.
            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(15, 1, wrapWidth, mOblong ? 151 : 131));


            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Spacing = 15,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = GarrezoAppPage.ImageOfSendWatch(theme, WatchConstants.WatchModel.QXSH5),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false
            };
            mSendButton.Clicked += SendButton_Clicked;
            AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.All);
            // With all flags set, X 0 and width 1 span the full width and Y 1 pins the button to
            // the bottom, with its height taken from its own size request.
            AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));

            // Children are drawn in this order, so later entries such as the send button are drawn
            // over earlier ones where they overlap.
            AbsoluteLayout defaultView = new AbsoluteLayout
            {
                Children = { mWatchView, mGuideImage, mTouchUpper, mTouchLower, mBackFore, mMessageLabel, mDescriptionLabel, mSendButton }
            };

            return defaultView;
        }
    }
}
