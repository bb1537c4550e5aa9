/*
 * Builds the detail view of a guide sub-page for the QXSL9 watch: a background image, a watch
 * view, and a top-to-bottom stack of two balloons and two small images, plus one label placed from
 * the watch top. InitializeView must run before SetLabels, which creates the five views, adds them
 * to the Detail layout and records them in mDetailLabels. LayoutLabels then positions them from
 * that dictionary and discards it. Vertical positions are measured from a fixed reference Y of
 * 187.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class GuideTimeReceptionPageQXSL9 : GuideSubPage
    {
        /// <summary>
        /// Keys for the views created in SetLabels, so LayoutLabels can look each one up and cast
        /// it back to its concrete type.
        /// </summary>
        private enum LabelId
        {
            BlnShortPress,
            ImgSetOK,
            BlnHold15,
            ImgConnect,
            LblDisconnect,
        }
        private static readonly List<GuideCategoryPage.CateId> mCategories
            = new List<GuideCategoryPage.CateId>(){
                GuideCategoryPage.CateId.Detail,
             };

        /// <summary>
        /// Holds the views only between SetLabels and LayoutLabels: it is created empty in
        /// InitializeView and set to null at the end of LayoutLabels, so the two methods must run
        /// once each, in that order.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics => AppResources.guide_time_adjustment;

        /// <summary>
        /// Returns the top edge of an item of the given height centred on aCenterY. A height of 0
        /// gives aCenterY itself, which is how the reference Y of 187 is used; the watch height of
        /// 504 gives 187 - 252 = -65.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
            => aCenterY - aHeight / 2;

        public GuideTimeReceptionPageQXSL9() : base() { }

        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            // Evaluates to 187 + 148 + 122 = 457; the first two terms equal the top of the
            // short-press balloon in LayoutLabels.
            return CalcWatchTopYpos(187, 0)
                + 148
                + 122
                ;
        }

        /// <summary>
        /// The content image is centred horizontally through the X-proportional flag (X 0.5), with
        /// its top at 187 - 166 = 21 and a size of 290x356.
        /// </summary>
        protected override void InitializeView()
        {
            Title = AppResources.guide_time_adjustment;

            // Page contents.
            mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>()
            {
                { GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent(){
                    CategoryName = "",
                    ImageSourceName = "qx_sl9_guide_connect",
                    ImagePosX = 0.5,
                    ImagePosY = CalcWatchTopYpos(187, 0) - 166,
                    ImageWidth = 290,
                    ImageHeight = 356,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional,
                } }
            };

            // Watch 
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSL9, WatchView.WatchMode.GuideDetail_TimeRecept);
            // The watch view is centred on the reference Y, so its top lands at -65; its X of 0.5
            // is proportional, while the width of 290 stays absolute.
            double watchHeight = 504;
            double watchTopPos = CalcWatchTopYpos(187, watchHeight);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(
                mWatchView, new Rectangle(0.5, watchTopPos, 290, watchHeight));

            // Labels.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Creates the views in their on-screen order and adds each to the Detail layout before
        /// recording it; mDetailLabels must already exist.
        /// </summary>
        protected override void SetLabels()
        {
            // MessageBalloon.
            var blnShortPress = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                Detail = AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_DetailView1Detail",
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnShortPress);

            // SET -> OK.
            var imgSetOK = new DordarioImage() { Source = "qx_sl9_guide_connect_setok" };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgSetOK);

            // MessageBalloon.
            var blnHold15 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1_5s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                Detail = AppResources.guide_connection,
                DetailAutomationId = "ATLabel_DetailView2Detail",
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnHold15);

            // Connect.
            var imgConnect = new DordarioImage() { Source = "qx_sl9_guide_connect_connect" };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgConnect);

            // Label
            var lblDisconnect = new DordarioLabel()
            {
                Text = AppResources.guide_disconnect,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblDisconnect);

            mDetailLabels.Add(LabelId.BlnShortPress, blnShortPress);
            mDetailLabels.Add(LabelId.ImgSetOK, imgSetOK);
            mDetailLabels.Add(LabelId.BlnHold15, blnHold15);
            mDetailLabels.Add(LabelId.ImgConnect, imgConnect);
            mDetailLabels.Add(LabelId.LblDisconnect, lblDisconnect);
        }

        /// <summary>
        /// Each stacked item starts below the previous one's measured height, with the running
        /// value pY carrying the bottom of the stack forward.
        /// </summary>
        protected override void LayoutLabels()
        {
            var d = DependencyService.Get<IDependencyUtils>();

            double watchTopY = CalcWatchTopYpos(187, 0);
            Rectangle client = App.Model.Navigation.ContentsArea;
            Log.Debug("", "GuideTimeReceptionPageQXSL9.LayoutLabels(): Client.Width={0}, Client.Height={1}", client.Width, client.Height);

            // blnShortPress.
            double pX = client.Width / 2 - 145
                ;
            // pX is the left edge of a 290-wide column centred in the content area and shared by
            // all four stacked items; a width of 390 gives 195 - 145 = 50.
            double pY = watchTopY;
            var blnShortPress = (GuideBalloonView)(mDetailLabels.GetValueOrDefault(LabelId.BlnShortPress));
            var blnShortPressHeight = blnShortPress.GetHeight()
                ;
            // The balloon's height is read before it is placed, because the next image starts at
            // the balloon's bottom plus 10. Here the balloon's top is 187 + 148 = 335.
            pY = pY + 148;
            AbsoluteLayout.SetLayoutFlags(blnShortPress, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnShortPress,
                new Rectangle(pX, pY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // (imgSetOK).
            var imgSetOK = (DordarioImage)(mDetailLabels.GetValueOrDefault(LabelId.ImgSetOK));
            // Example: a balloon 60 high puts the 82x18 image at 335 + 60 + 10 = 405.
            pY = pY + blnShortPressHeight + 10;
            double ashird_width = 82,
                   ashird_height = 18;
            AbsoluteLayout.SetLayoutFlags(imgSetOK, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgSetOK,
                new Rectangle(pX, pY, ashird_width, ashird_height));

            // blnHold15.
            var blnHold15 = (GuideBalloonView)(mDetailLabels.GetValueOrDefault(LabelId.BlnHold15));
            // The width of blnHold15 does`T auto resize.
            var w = (App.Model.Navigation.ContentsArea.Width) - (15 * 2);
            // The width must be set before GetHeight is read, so the measured height fits that
            // width; a 390-wide area gives 360.
            blnHold15.SetWidth(w);
            var blnHold15Height = blnHold15.GetHeight();
            // Continuing the example: 405 + 18 + 18 = 441, which is the image height plus an 18
            // gap.
            pY = pY + ashird_height + 18;
            AbsoluteLayout.SetLayoutFlags(blnHold15, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnHold15,
                new Rectangle(pX, pY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // (imgConnect).
            var imgConnect = (DordarioImage)(mDetailLabels.GetValueOrDefault(LabelId.ImgConnect));
            pY = pY + blnHold15Height + 10;
            double Connect_width = 80,
                   Connect_height = 18;
            AbsoluteLayout.SetLayoutFlags(imgConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgConnect,
                new Rectangle(pX, pY, Connect_width, Connect_height));


            // lblDisconnect.
            var lblDisconnect = (DordarioLabel)(mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect));
            // The label's height is measured at the width it will have, and both values go to
            // ToScreenPositonTopRight along with the watch top.
            double labelWidth = GuideCategoryPage.GetWidth(lblDisconnect);
            double labelHeight = d.GetHeight2(lblDisconnect, labelWidth);
            var pos = GuideCategoryPage.ToScreenPositonTopRight(watchTopY, 139, 140, labelWidth, labelHeight);
            AbsoluteLayout.SetLayoutFlags(lblDisconnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDisconnect,
                new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Clear temporary objects.
            mDetailLabels = null;
        }
    }
}
