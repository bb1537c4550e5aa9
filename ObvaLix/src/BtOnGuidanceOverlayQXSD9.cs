/*
 * Lays out the Bluetooth-on guidance popup for QXSD9. It centers a watch image, puts a description
 * at the top-left, and draws a semi-transparent balloon near the bottom-left holding a title and a
 * connect instruction. PopupLayout reads PopupWidth, PopupHeight, POPUP_SIDE_MARGIN and
 * mDescriptionText from the base class. It stores the image and description in the base properties
 * ImageWatch and LabelDescription. The balloon texts are positioned from label heights measured
 * through IDependencyUtils.GetHeight2.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

using BraroVex;

using ObvaLix.Resx;

namespace ObvaLix
{
    public class BtOnGuidanceOverlayQXSD9 : BtOnGuidanceOverlay
    {
        // QXSD9
        private string IMAGE_SOURCE = "qx_sd9_dialogimage";
        /// <summary>
        /// These are absolute sizes in layout units for the watch image and the balloon box used in
        /// PopupLayout.
        /// </summary>
        private double IMAGE_WIDTH = 230;
        private double IMAGE_HEIGHT = 297;
        private double BALLOON_WIDTH = 248;
        private double BALLOON_HEIGHT = 76;

        public BtOnGuidanceOverlayQXSD9()
        {
        }

        public override void PopupLayout(AbsoluteLayout aPanel)
        {
            IDordarioTheme theme = App.Model.AppTheme();
            IDependencyUtils dependency = DependencyService.Get<IDependencyUtils>();

            double labelWidth = PopupWidth - POPUP_SIDE_MARGIN * 2.0;

            // WATCH IMAGE
            double Iw = 0.0;
            double Ih = 0.0;

            // The offsets center the image in the popup. For example, if PopupWidth were 300, Iw =
            // (300 − 230) / 2 = 35.
            Iw = (PopupWidth - IMAGE_WIDTH) / 2.0;
            Ih = (PopupHeight - IMAGE_HEIGHT) / 2.0;

            ImageWatch = new DordarioImage()
            {
                Source = IMAGE_SOURCE,
            };
            aPanel.Children.Add(ImageWatch);
            AbsoluteLayout.SetLayoutFlags(ImageWatch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(ImageWatch, new Rectangle(Iw, Ih, IMAGE_WIDTH, IMAGE_HEIGHT));



            // DESCRIPTION
            DordarioLabel descriptionLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 12.0,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                LineSpacingExtra = 3.0,
            };
            LabelDescription = descriptionLabel;
            aPanel.Children.Add(LabelDescription);
            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(POPUP_SIDE_MARGIN, POPUP_SIDE_MARGIN, labelWidth, AbsoluteLayout.AutoSize));

            // BALLOON BASE
            double Bw = 11.0;
            // The balloon has an 11-unit inset from the left, and its top is chosen so its bottom
            // edge sits 11 above the popup's bottom.
            double Bh = PopupHeight - 11.0 - BALLOON_HEIGHT;
            DordarioShapeView balloonBase = new DordarioShapeView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127), //fill color
                Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT), //border element
                BorderWidth = 1.0,
                BorderRadius = 0,
            };
            aPanel.Children.Add(balloonBase);
            AbsoluteLayout.SetLayoutFlags(balloonBase, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloonBase, new Rectangle(Bw, Bh, BALLOON_WIDTH, BALLOON_HEIGHT));

            // TEXT CONNECT: hold 2s
            double tw = POPUP_SIDE_MARGIN; //25
            DordarioLabel labelTitle = new DordarioLabel()
            {
                AutomationId = "ATLabel_BalloonTitle",
                DesignFont = (GarrezoAppPage.IsJapanese() ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : DordarioLabel.ROBOTO_BOLD),
                Text = AppResources.hold_2_s,
                FontSize = 13.0,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
            };
            aPanel.Children.Add(labelTitle);

            // TEXT CONNECT: IYSPL button
            double tw2 = POPUP_SIDE_MARGIN; //25

            DordarioLabel labelConnect = new DordarioLabel()
            {
                AutomationId = "ATLabel_BalloonDescription",
                Text = AppResources.to_connect_the_watch_press_and_hold_r2,
                FontSize = 11.0,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                LineSpacingExtra = 3.0,
            };
            if(GarrezoAppPage.IsRussian())
            {
                labelConnect.FontSize = 9.0;    // ROBOTO_BOLDの11だと途中で切れてしまう。
            }

            // The two language checks are independent ifs, so if both returned true, the Italian
            // size of 10 would win.
            if (GarrezoAppPage.IsItaliano())
            {
                labelConnect.FontSize = 10.0;    // ROBOTO_BOLDの11だと途中で切れてしまう。
            }

            double tW = PopupWidth - POPUP_SIDE_MARGIN * 2.0; // 25
            // Both labels are measured at the full inner popup width. The title is later laid out
            // with AutoSize, so its actual width may differ from the width used to measure it.
            double tH1 = dependency.GetHeight2(labelTitle, tW);
            double tH2 = dependency.GetHeight2(labelConnect, tW);
            // The leftover balloon height is split into three gaps. For example, with heights 18
            // and 28, (76 − 46) / 3 = 10, so the title starts 10 below the balloon top. If the
            // texts exceed 76, tMargin goes negative and the title starts above the balloon.
            double tMargin = (BALLOON_HEIGHT - (tH1 + tH2)) / 3.0;
            AbsoluteLayout.SetLayoutFlags(labelTitle, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelTitle, new Rectangle(tw, Bh + tMargin, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The label's bottom edge lands at PopupHeight − 10 − tMargin. The balloon's bottom is
            // PopupHeight − 11, so the text ends tMargin − 1 above the balloon's lower border.
            double th2 = PopupHeight - tMargin - tH2 - 10.0;  // タイトルのマージンにそろえたい
            aPanel.Children.Add(labelConnect);
            AbsoluteLayout.SetLayoutFlags(labelConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelConnect, new Rectangle(tw2, th2, tW, AbsoluteLayout.AutoSize));
        }

    }
}
