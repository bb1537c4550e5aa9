/*
 * Fills the panel that the base overlay supplies with the QXUS9 Bluetooth-on guidance popup. It
 * contains a centred watch image, a wrapped white description at the top left, and a titled
 * balloon near the bottom. Children are added in that order, so the description and the balloon
 * are drawn above the image.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    public class BtOnGuidanceOverlayQXUS9 : BtOnGuidanceOverlay
    {
        /// <summary>
        /// Fixed sizes for the watch image and the balloon. BALLOON_HEIGHT also sets how far the
        /// balloon's top sits from the popup bottom.
        /// </summary>
        string IMAGE_SOURCE = "qx_us9_dialogimage";

        double IMAGE_WIDTH = 230;
        double IMAGE_HEIGHT = 297;
        double BALLOON_WIDTH = 248;

        double BALLOON_HEIGHT = 78;

        public BtOnGuidanceOverlayQXUS9() : base() { }

        public override void PopupLayout(AbsoluteLayout aPanel)
        {
            IDordarioTheme theme = App.Model.AppTheme();

            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

            // The description leaves 25 units on each side. With a 300-wide popup it is 250 wide,
            // and the watch image's left edge is at (300 − 230)/2 = 35.
            double LABEL_WIDTH = PopupWidth - 25 - 25;
            double imageX = 0, imageY = 0;

            // 時計画像を表示
            imageX = (PopupWidth - IMAGE_WIDTH) / 2;
            imageY = (PopupHeight - IMAGE_HEIGHT) / 2;
            ImageWatch = new DordarioImage()
            {
                Source = IMAGE_SOURCE
            };
            aPanel.Children.Add(ImageWatch);
            AbsoluteLayout.SetLayoutFlags(ImageWatch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(ImageWatch, new Rectangle(imageX, imageY, IMAGE_WIDTH, IMAGE_HEIGHT));

            // Description を表示
            LabelDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 12,
                TextColor = Color.FromHex("#ffffff"),
                LineSpacingExtra = 3,
            };
            aPanel.Children.Add(LabelDescription);
            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(25, 25, LABEL_WIDTH, AbsoluteLayout.AutoSize));

            // バルーン表示位置を指定
            imageY = PopupHeight - 8 - BALLOON_HEIGHT;

            DordarioBalloonView v = new DordarioBalloonView()
            {
                Title = AppResources.hold_25_s,
                Message = AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c,
            };

            // With XProportional, the x of 0.5 centres the balloon horizontally while its y stays
            // absolute.
            AbsoluteLayout.SetLayoutFlags(v, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(v, new Rectangle(0.5, imageY, BALLOON_WIDTH, BALLOON_HEIGHT));
            v.UpdateLayout();

            aPanel.Children.Add(v);
        }
    }

}
