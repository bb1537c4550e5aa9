/*
 * A one-category guide page that shows a QXGV3 watch with a balloon explaining how to disconnect
 * Bluetooth. InitializeView sets the guide image and watch view, and creates mDetailLabels.
 * SetLabels then builds the balloon, a tap area and a description label, adds them to the Detail
 * layout and records them in mDetailLabels by LabelId. LayoutLabels reads them back to position
 * them and then drops the dictionary, so the three overrides must run in that order.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal class GuideBLEConnectionPageQXGV3 : GuideSubPage
    {
        /// <summary>
        /// Filled only by SetLabels and read only by LayoutLabels, which sets it to null when it is
        /// done.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;
        protected override string ScreenNameForAnalytics => string.Empty;

        public GuideBLEConnectionPageQXGV3() : base()
        {
        }

        /// <summary>
        /// Static, so every instance returns the same list with its single Detail category.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>() { CateId.Detail };
        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            return 466.4;
        }
        private class WatchTopYpos
        {
            private double mAbsoluteY;
            public double TopY => mAbsoluteY;
            public WatchTopYpos(double y, double height)
            {
                // Turns a centre y given in full-screen coordinates into a top y below the
                // navigation and status bars. For example, (316, 350) gives 316 - 175 = 141, minus
                // both bar heights.
                mAbsoluteY = y - height / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;
            }
        }
        protected override void InitializeView()
        {
            this.Title = AppResources.guide_connection;

            var contents = new Dictionary<CateId, GuideContent>()
            {
                {CateId.Detail, new GuideContent()
                    {
                        ImageSourceName = "qx_gv1_guide_line_detail_connect",
                        ImagePosX = 0.5,
                        ImagePosY = new WatchTopYpos(316, 350).TopY,
                        ImageWidth = 290,
                        ImageHeight = 350,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional,
                    }
                }
            };
            SetGuideContent(contents);

            var watchView = WatchView.Create(WatchConstants.WatchModel.QXGV3, WatchView.WatchMode.GuideDetail_Connect);
            // The watch is 424 tall and also centred at y 316, so it shares its centre with the
            // guide image: the top is 316 - 212 = 104, minus the bars. XProportional with x 0.5
            // centres it horizontally, while its width of 224 stays absolute.
            AbsoluteLayout.SetLayoutBounds(watchView,
                new Rectangle(0.5, new WatchTopYpos(316, 424).TopY,
                        224, 424));
            AbsoluteLayout.SetLayoutFlags(watchView, AbsoluteLayoutFlags.XProportional);
            SetWatchView(watchView);
            // Created here, so SetLabels fails unless InitializeView has run first.
            mDetailLabels = new Dictionary<LabelId, View>();
        }
        public enum LabelId
        {
            BlnDisconnect,
            LblDescription,
            BlnDisconnectTapArea
        }

        protected override void SetLabels()
        {
            var blnDisconnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_disconnect,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
                NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoMedium,
                NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoMedium
            };
            DetailLayouts()[CateId.Detail].Children.Add(blnDisconnect);

            var tapArea = new DordarioCompoundControl { AutomationId = "ATControl_Detail1" };
            // The tap area forwards its clicks to OnTapAction with a null second argument.
            tapArea.Clicked += (sender, e) => OnTapAction((DordarioCompoundControl)sender, null);
            // Added after the balloon, so it sits above it in the layout's child order.
            DetailLayouts()[CateId.Detail].Children.Add(tapArea);

            var lblDescription = new DordarioLabel
            {
                Text = AppResources.when_the_bluetooth_mark_is_displayed,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideDescriptionStyle(),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoMedium,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            // Dictionary.Add throws on a duplicate key, so SetLabels can fill this dictionary only
            // once.
            mDetailLabels.Add(LabelId.BlnDisconnect, blnDisconnect);
            mDetailLabels.Add(LabelId.BlnDisconnectTapArea, tapArea);
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
        }

        protected override void LayoutLabels()
        {
            var platform = DependencyService.Get<IDependencyUtils>();

            // The window anchor, given with the balloon's measured size to
            // ToScreenPositonBottomLeft. The resulting p1 positions both the balloon and its tap
            // area.
            const double windowPosX = 140, windowPosY = 171;
            // This uses the same offset as WatchTopYpos with zero height. It gives the watch's
            // centre y of 316 in content coordinates.
            double detailAreaHeight = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;

            var BlnDisconnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnDisconnect);
            var blnDisconnectWidth = BlnDisconnect.GetWidth();
            var blnDisconnectHeight = BlnDisconnect.GetHeight();
            var p1 = ToScreenPositonBottomLeft(detailAreaHeight, windowPosX, windowPosY, blnDisconnectWidth, blnDisconnectHeight);

            AbsoluteLayout.SetLayoutFlags(BlnDisconnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(BlnDisconnect, new Rectangle(p1.X, p1.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var blnDisconnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnDisconnectTapArea);

            AbsoluteLayout.SetLayoutFlags(blnDisconnectTapArea, AbsoluteLayoutFlags.None);
            // Same origin as the balloon and its measured size, so the tap area covers the balloon
            // exactly.
            AbsoluteLayout.SetLayoutBounds(blnDisconnectTapArea, new Rectangle(p1.X, p1.Y, blnDisconnectWidth, blnDisconnectHeight));

            var lblDescription = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);
            // Spans the full width (proportional width 1) at x 0 and an absolute y of 45, and
            // grows to fit its text height.
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));

            // After this, the labels can be reached only through DetailLayouts. Running
            // LayoutLabels again would pass null to GetValueOrDefault.
            mDetailLabels = null;
        }
    }
}
