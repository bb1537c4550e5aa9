/*
 * Builds the WatchModel.QXSQ9 hand-adjustment screen and maps each of its eight hand slots to a
 * label, a HandType and a WatchMode. The base page reads the table through HandTupleAt by index.
 * MakeDefaultView places every element vertically relative to aReferenceY: the watch view, a guide
 * image, a row of four touch buttons above and below, a back/forward strip, two labels and a send
 * button. The back/forward strip, the description label and the send button start hidden.
 */
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;
using static BraroVex.DordarioLabel;
using static ObvaLix.WatchView;
using System.Diagnostics.CodeAnalysis;

namespace ObvaLix
{
    class AdjustHandsetPageQXSQ9 : AdjustHandsetPage
    {
        /// <summary>
        /// Reads the table directly with no bounds check, so any index outside 0 to 7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected override HandTuple HandTupleAt(int aIndex)
        {
            return mHandTable[aIndex];
        }

        /// <summary>
        /// Entry order is the index contract with HandTupleAt. Indices 0, 2 and 4 share one label
        /// and one mode and differ only in HandType. Indices 1 and 3 share a label but use
        /// different modes (Hand2 and Hand4). Indices 5 to 7 share both label and mode.
        /// </summary>
        readonly HandTuple[] mHandTable = new HandTuple[]
        {
            new HandTuple(Resx.AppResources.hands_1_3_5, HandType.DIAL1H2, WatchMode.AdjustHand_Execute_Hand1_3_5),
            new HandTuple(Resx.AppResources.hands_2_4, HandType.DIAL1HOHH, WatchMode.AdjustHand_Execute_Hand2),
            new HandTuple(Resx.AppResources.hands_1_3_5, HandType.DIAL1H1, WatchMode.AdjustHand_Execute_Hand1_3_5),
            new HandTuple(Resx.AppResources.hands_2_4, HandType.DIAL1H4, WatchMode.AdjustHand_Execute_Hand4),
            new HandTuple(Resx.AppResources.hands_1_3_5, HandType.DIAL1H0, WatchMode.AdjustHand_Execute_Hand1_3_5),
            new HandTuple(Resx.AppResources.hands_6_7_8, HandType.DIAL2H2, WatchMode.AdjustHand_Execute_Hand6_7_8),
            new HandTuple(Resx.AppResources.hands_6_7_8, HandType.DIAL2H1, WatchMode.AdjustHand_Execute_Hand6_7_8),
            new HandTuple(Resx.AppResources.hands_6_7_8, HandType.DIAL2H3, WatchMode.AdjustHand_Execute_Hand6_7_8),
        };

        public AdjustHandsetPageQXSQ9() : base() { }

        protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
        {
            // Width
            double contentsWidth = App.Model.Navigation.ContentsArea.Width - 15 - 15;

            // The theme supplies the label text colors and the send button colors below.
            DordarioTheme theme = App.Model.AppTheme();

            mWatchView = new WatchViewQXSQ9(WatchMode.AdjustHand);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // With XProportional and an x of 0.5, the view is centered horizontally, and its top
            // is half the body height above aReferenceY, so the body is centered on the reference
            // line.
            double watchViewY = aReferenceY - mWatchView.BODY_HEIGHT / 2;
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            // 270 is also the width of each touch row: 4 buttons × 42 + 3 gaps × 34 = 270.
            mGuideImage = new DordarioImage { WidthRequest = 270, HeightRequest = 260, Source = "qx_sq9_zure_line" };
            AbsoluteLayout.SetLayoutFlags(mGuideImage, AbsoluteLayoutFlags.XProportional);
            // Half of the 260 height, so the guide image is centered on the same reference line as
            // the watch.
            double guideImageY = aReferenceY - 130;
            AbsoluteLayout.SetLayoutBounds(mGuideImage, new Rectangle(0.5, guideImageY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            string imageFileTouch1 = "cmn_zure_btn1";
            string imageFileTouch2 = "cmn_zure_btn2";
            string imageFileTouch3 = "cmn_zure_btn3";
            string imageFileTouch4 = "cmn_zure_btn4";
            string imageFileTouch5 = "cmn_zure_btn5";
            string imageFileTouch6 = "cmn_zure_btn6";
            string imageFileTouch7 = "cmn_zure_btn7";
            string imageFileTouch8 = "cmn_zure_btn8";

            var touch1Icon = new DordarioImageButton { AutomationId = "ATButton_Touch1", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch1 };
            touch1Icon.Clicked += Touch1Icon_Clicked;
            var touch2Icon = new DordarioImageButton { AutomationId = "ATButton_Touch2", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch2 };
            touch2Icon.Clicked += Touch2Icon_Clicked;
            var touch3Icon = new DordarioImageButton { AutomationId = "ATButton_Touch3", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch3 };
            touch3Icon.Clicked += Touch3Icon_Clicked;
            var touch4Icon = new DordarioImageButton { AutomationId = "ATButton_Touch4", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch4 };
            touch4Icon.Clicked += Touch4Icon_Clicked;
            // A spacing of 34 between four 42-wide buttons makes the row exactly as wide as the
            // guide image.
            mTouchUpper = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { touch1Icon, touch2Icon, touch3Icon, touch4Icon }, Spacing = 34 };
            AbsoluteLayout.SetLayoutFlags(mTouchUpper, AbsoluteLayoutFlags.XProportional);
            // Subtracting the 42 button height puts the row's bottom edge 128 above the reference
            // line; a reference of 300 gives a top of 130 and a bottom of 172.
            double touchUpperY = aReferenceY - 128 - 42;
            AbsoluteLayout.SetLayoutBounds(mTouchUpper, new Rectangle(0.5, touchUpperY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var touch5Icon = new DordarioImageButton { AutomationId = "ATButton_Touch5", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch5 };
            touch5Icon.Clicked += Touch5Icon_Clicked;
            var touch6Icon = new DordarioImageButton { AutomationId = "ATButton_Touch6", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch6 };
            touch6Icon.Clicked += Touch6Icon_Clicked;
            var touch7Icon = new DordarioImageButton { AutomationId = "ATButton_Touch7", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch7 };
            touch7Icon.Clicked += Touch7Icon_Clicked;
            var touch8Icon = new DordarioImageButton { AutomationId = "ATButton_Touch8", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, Source = imageFileTouch8 };
            touch8Icon.Clicked += Touch8Icon_Clicked;
            mTouchLower = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { touch5Icon, touch6Icon, touch7Icon, touch8Icon }, Spacing = 34 };
            AbsoluteLayout.SetLayoutFlags(mTouchLower, AbsoluteLayoutFlags.XProportional);
            // Mirrors the upper row: the top edge is 128 below the reference line.
            double touchLowerY = aReferenceY + 128;
            AbsoluteLayout.SetLayoutBounds(mTouchLower, new Rectangle(0.5, touchLowerY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mBackButton = new DordarioImageButton { AutomationId = "ATButton_Back", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, ButtonClickDisablePeriod = 0 };
            // Pressing is routed to a direction-specific handler, while releasing either button
            // goes to the shared BackForeButton_Up.
            mBackButton.Down += BackButton_Down;
            mBackButton.Clicked += BackForeButton_Up;

            mForeButton = new DordarioImageButton { AutomationId = "ATButton_Fore", VerticalOptions = LayoutOptions.Center, WidthRequest = 42, HeightRequest = 42, ButtonClickDisablePeriod = 0 };
            mForeButton.Down += ForeButton_Down;
            mForeButton.Clicked += BackForeButton_Up;

            mBackFore = new RelativeLayout { IsVisible = false };
            // Places the back button's right edge half a gap left of the parent's center; the gap
            // is 190, or 100 when mOblong is true. With a 375-wide parent and mOblong false, x =
            // 187.5 − 95 − 42 = 50.5.
            mBackFore.Children.Add(mBackButton,
                               Constraint.RelativeToParent((parent) => { return ((parent.Width / 2.0) - ((mOblong==false?190:100) / 2.0) - mBackButton.WidthRequest); }),
                               Constraint.Constant(0));
            // The forward button's left edge sits half a gap right of center, for example 187.5 +
            // 95 = 282.5.
            mBackFore.Children.Add(mForeButton,
                               Constraint.RelativeToParent((parent) => { return ((parent.Width / 2.0) + ((mOblong == false ? 190 : 100) / 2.0)); }),
                               Constraint.Constant(0));

            // With x 0.5, y 1 and width 1 as proportions, the strip spans the full width and is
            // anchored to the bottom, while its height stays absolute.
            AbsoluteLayout.SetLayoutFlags(mBackFore, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

            // Gives 65 + 66 + 10 + 42 = 183 when mOblong is false, or 65 + 86 + 20 + 42 = 213 when
            // it is true. The buttons sit at y 0 inside the strip, so they appear that far above
            // the bottom.
            double backForeHeight = 65 + (mOblong==false?66:86) + (mOblong == false ? 10 : 20) + 42;
            AbsoluteLayout.SetLayoutBounds(mBackFore, new Rectangle(0.5, 1, 1, backForeHeight));

            mMessageLabel = new DordarioLabel { AutomationId = "ATLabel_Message", FontSize = 12, LineSpacingExtra = 3, TextColor = theme.GetTextColor(ThemeKey), Text = Resx.AppResources.tap_the_illustration };
            AbsoluteLayout.SetLayoutFlags(mMessageLabel, AbsoluteLayoutFlags.None);
            // No proportional flags are set, so these are plain units; the label starts 20 units
            // lower when mOblong is true.
            AbsoluteLayout.SetLayoutBounds(mMessageLabel, new Rectangle(15, mOblong == false ? 25 : 45, contentsWidth, AbsoluteLayout.AutoSize));
            mDescriptionLabel = new DordarioLabel { AutomationId = "ATLabel_Description", FontSize = 12, LineSpacingExtra = 3, TextColor = theme.GetTextColor(ThemeKey), Text = Resx.AppResources.after_using_the_button, IsVisible = false };
            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
            // Only Y is proportional, so a y of 1 anchors the label to the bottom with a fixed
            // height of 131 or 151.
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(15, 1, contentsWidth, mOblong == false ? 131 : 151));
            mSendButton = new DordarioButton { AutomationId = "ATButton_Send", Style = SettingsStyle.SettingButtonStyle(), Spacing = 15, BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH), FontSize = 14, TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH), Source = GarrezoAppPage.ImageOfSendWatch(theme, WatchModel.QXSQ9), Text = Resx.AppResources.send_setting_to_watch, IsVisible = false };
            AbsoluteLayout.SetLayoutFlags(mSendButton, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
            // The button spans the full width along the bottom edge, with its height sized by its
            // content.
            AbsoluteLayout.SetLayoutBounds(mSendButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            mSendButton.Clicked += SendButton_Clicked;
            // Later children are drawn over earlier ones, so the send button and labels overlay
            // the watch and the touch rows.
            return new AbsoluteLayout
            {
                Children = { mWatchView, mGuideImage, mTouchUpper, mTouchLower, mBackFore, mMessageLabel, mDescriptionLabel, mSendButton }
            };
        }

    }
}
