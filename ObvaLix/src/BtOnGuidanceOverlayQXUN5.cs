/*
 * Lays out the QXUN5 Bluetooth-connection guide popup inside a panel supplied by the caller. The
 * popup holds a watch image centred in it, the description text near the top, and a translucent
 * balloon at the bottom holding a title and a message. The two balloon labels are measured through
 * the IDependencyUtils service so they can be spaced evenly inside the balloon's fixed 76-unit
 * height. PopupWidth, PopupHeight, mDescriptionText, ImageWatch and LabelDescription are not
 * declared here.
 */
using DORDARIO_Lib;
using DordarioEventLogger;
using BraroVex;
using SyvoVik;
using ObvaLix.Resx;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;
using static BraroVex.DordarioLabel;
using static ObvaLix.GarrezoAppPage;

namespace ObvaLix
{
    /// <summary>
    /// 時計の Bluetooth 接続中の説明
    /// </summary>
    public class BtOnGuidanceOverlayQXUN5 : BtOnGuidanceOverlay
    {
        // 画像リソース用定数
        private string IMAGE_SOURCE = "qx_un5_dialogimage";
        // 画像の幅
        private double IMAGE_WIDTH   = 230;
        // 画像の高さ
        private double IMAGE_HEIGHT  = 297;
        // 吹き出しの横幅
        private double BALLOON_WIDTH = 248;
        // 吹き出しの高さ
        private double BALLOON_HEIGHT = 76;

        public BtOnGuidanceOverlayQXUN5() : base() { }

        public override void PopupLayout(AbsoluteLayout aPanel)
        {
            var theme = App.Model.AppTheme();
            var dep = DependencyService.Get<IDependencyUtils>();
            // 説明文
            double width = (PopupWidth - 25 - 25) , x = 0, y = 0;
            // The image is centred in absolute units. For example, a popup 300 wide puts the
            // 230-wide image at x = 35.
            x = (PopupWidth - IMAGE_WIDTH) / 2;
            y = (PopupHeight - IMAGE_HEIGHT) / 2;

            ImageWatch = new DordarioImage { Source = IMAGE_SOURCE };
            aPanel.Children.Add(ImageWatch);
            AbsoluteLayout.SetLayoutFlags(ImageWatch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(ImageWatch, new Rectangle(x, y, IMAGE_WIDTH,  IMAGE_HEIGHT));

            LabelDescription = new DordarioLabel {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 12,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                LineSpacingExtra = 3
            };
            aPanel.Children.Add(LabelDescription);
            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(25, 25, width, AbsoluteLayout.AutoSize));

            y = PopupHeight - 11 - BALLOON_HEIGHT;
            // An alpha of 127 out of 255 gives a roughly half-transparent black fill. The balloon
            // sits 11 from the left, and its bottom is 11 above the popup's bottom.
            var balloon = new DordarioShapeView { BackgroundColor = Color.FromRgba(0,0,0,127), Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT), BorderWidth = 1, BorderRadius = 0 };
            aPanel.Children.Add(balloon);
            AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(11, y, BALLOON_WIDTH, BALLOON_HEIGHT));

            var title = new DordarioLabel {
                AutomationId = "ATLabel_BalloonTitle",
                DesignFont = IsJapanese() ? HIRA_KAKU_PRO_N_W6 : ROBOTO_BOLD,
                Text = AppResources.hold_2_s,
                FontSize = 13,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            aPanel.Children.Add(title);
            var message = new DordarioLabel {
                AutomationId = "ATLabel_BalloonDescription",
                Text = AppResources.to_connect_the_watch_press_and_hold_ready,
                FontSize = 11,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                LineSpacingExtra = 3
            };
            // The font sizes are reduced before the heights below are measured, so the
            // measurements match the smaller text.
            if (IsRussian()) {message.FontSize = 9;}
            if (IsItaliano()) {message.FontSize = 10;}


            width = PopupWidth - 25 - 25;
            var h_message = dep.GetHeight2(title, width);
            var h_description = dep.GetHeight2(message, width);
            // Splits the balloon's leftover height into three equal gaps: above the title, between
            // the labels, and below the message. Heights of 17 and 30 give (76 - 47) / 3 ≈ 9.7.
            // The value goes negative when the two heights together exceed 76.
            var space_y = (BALLOON_HEIGHT - (h_message+h_description))/3;

            AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(title, new Rectangle(25, y + space_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // The message's bottom lands at PopupHeight - space_y - 10. That leaves a gap of
            // space_y minus 1 above the balloon's bottom edge at PopupHeight - 11.
            y = PopupHeight - space_y - h_description - 10;
            aPanel.Children.Add(message);
            AbsoluteLayout.SetLayoutFlags(message, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(message, new Rectangle(25, y, width, AbsoluteLayout.AutoSize));
        }
    }
}
