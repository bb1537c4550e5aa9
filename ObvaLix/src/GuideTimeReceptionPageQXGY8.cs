/*
 * Builds a guide screen for the QXGY8 watch's time-reception feature. It has one Detail category
 * holding a 300×330 illustration, a watch view, a disconnect label, and three balloons that each
 * pair a button-press duration with its result. The overrides depend on each other in order.
 * InitializeView creates the content and an empty label map. SetLabels then creates the four
 * views, adds them to the Detail layout and records them in the map. LayoutLabels reads them back
 * to place them and then drops the map. All vertical positions come from CalcWatchTopPos with a
 * center of 170, so they move together with the status and navigation bar heights.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    class GuideTimeReceptionPageQXGY8 : GuideSubPage
    {
        /// <summary>
        /// Shared by every instance and returned as-is by Categories, so the page shows exactly one
        /// category, Detail.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>
            {
                CateId.Detail,
            };
        /// <summary>
        /// Keys for mDetailLabels, one per view created in SetLabels.
        /// </summary>
        private enum LabelId
        {
            LblDisconnect = 0,
            BlnTimeAdjustment = 1,
            BlnCompleteConnecting = 2,
            BlnFindCellphone = 3,
        }
        /// <summary>
        /// Filled in SetLabels and read in LayoutLabels, which then sets it to null; calling
        /// LayoutLabels again without a fresh InitializeView and SetLabels would find no map.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;
        protected override string ScreenNameForAnalytics { get => Resx.AppResources.guide_time_adjustment; }
        /// <summary>
        /// Turns a vertical center into a top edge and subtracts the status and navigation bar
        /// heights. Example: center 170 and height 460 give 170 − 230 − bars = −60 − bars. With
        /// height 0 the result is just 170 − bars, which this page uses as its reference line.
        /// </summary>
        private static double CalcWatchTopPos(double aCenterY, double aHeight)
        {
            return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
        }
        public GuideTimeReceptionPageQXGY8() : base()
        {
        }
        protected override List<CateId> Categories() { return mCategories; }
        /// <summary>
        /// Matches CATEGORY_IMAGE_HEIGHT in InitializeView.
        /// </summary>
        protected override double DetailViewHeight() { return 330.0; }
        protected override void InitializeView()
        {
            Title = Resx.AppResources.guide_time_adjustment;

            const double CATEGORY_IMAGE_WIDTH = 300.0;
            const double CATEGORY_IMAGE_HEIGHT = 330.0;
            mGuideContent = new Dictionary<CateId, GuideContent>
            {
                { CateId.Detail, new GuideContent
                    {
                        CategoryName = "",
                        ImageSourceName = "qx_gy8_guide_adjust",
                        ImagePosX = 0.0,
                        ImagePosY = CalcWatchTopPos(170, 0) + (CATEGORY_IMAGE_HEIGHT - CATEGORY_IMAGE_HEIGHT),
                        ImageWidth = CATEGORY_IMAGE_WIDTH,
                        ImageHeight = CATEGORY_IMAGE_HEIGHT,
                        LayoutFlags = AbsoluteLayoutFlags.None }
                }
            };

            const double DETAIL_VIEW_HEIGHT = 460.0;
            const double WATCH_VIEW_WIDTH = 244.0;
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXGY8, WatchView.WatchMode.GuideDetail_TimeRecept);
            // The watch is 244 wide starting at x = −72, so its right edge is at 172 and its left
            // part runs past the left edge.
            double lWatchLeft = -72.0;
            // With height 460 the top is −60 − bars, so the watch's vertical center (top + 230)
            // falls on the reference line.
            double lWatchTop = CalcWatchTopPos(170, DETAIL_VIEW_HEIGHT);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(lWatchLeft, lWatchTop, WATCH_VIEW_WIDTH, DETAIL_VIEW_HEIGHT));

            // Created empty here because SetLabels adds to it; SetLabels must run after this and
            // only once, since Dictionary.Add throws on a duplicate key.
            mDetailLabels = new Dictionary<LabelId, View>();
        }
        protected override void SetLabels()
        {
            // Each view is added to the Detail layout, which displays it, and is also recorded in
            // mDetailLabels so LayoutLabels can position it.
            var lblDisconnect = new DordarioLabel
            {
                Text = Resx.AppResources.guide_disconnect,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideLabelStyle(),
            };
            mDetailLayouts[CateId.Detail].Children.Add(lblDisconnect);
            // The three balloons share one style and differ only in title (press duration) and
            // detail text. Their AutomationIds number them 1 to 3, matching the top-to-bottom
            // order in which LayoutLabels stacks them.
            var balloonTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Detail].Children.Add(balloonTimeAdjustment);
            var balloonCompleteConnecting = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_connection,
                DetailAutomationId = "ATLabel_DetailView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Detail].Children.Add(balloonCompleteConnecting);
            var balloonFindCellphone = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_5s,
                TitleAutomationId = "ATLabel_DetailView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_phone_finder,
                DetailAutomationId = "ATLabel_DetailView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Detail].Children.Add(balloonFindCellphone);

            mDetailLabels.Add(LabelId.LblDisconnect, lblDisconnect);
            mDetailLabels.Add(LabelId.BlnTimeAdjustment, balloonTimeAdjustment);
            mDetailLabels.Add(LabelId.BlnCompleteConnecting, balloonCompleteConnecting);
            mDetailLabels.Add(LabelId.BlnFindCellphone, balloonFindCellphone);
        }
        protected override void LayoutLabels()
        {
            IDependencyUtils lDepUtils = DependencyService.Get<IDependencyUtils>();

            double DETAIL_CENTER_X = 50.0;
            double DETAIL_CENTER_Y = CalcWatchTopPos(170, 0);

            // The casts assume SetLabels stored exactly these types under these keys.
            var lblDisconnect = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect);
            const double LBL_DISCONNECT_Y = 185.0;
            // The measured width centers the label on x = 50.
            double disconnectLabelW = lDepUtils.GetMeasureText(lblDisconnect);
            double disconnectLabelH = lDepUtils.GetHeight2(lblDisconnect, disconnectLabelW);
            double lblDiconnectLeft = DETAIL_CENTER_X - disconnectLabelW / 2;
            // The top is 185 below the reference line; AutoSize lets the label take its own size.
            double lblDiconnectTop = DETAIL_CENTER_Y + 0 + (LBL_DISCONNECT_Y);
            AbsoluteLayout.SetLayoutFlags(lblDisconnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDisconnect, new Rectangle(lblDiconnectLeft, lblDiconnectTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // All balloons share this left edge, which places them right of the watch's right edge
            // at 172.
            const double BALLOON_LEFT = 190.0;

            var balloonTimeAdjustment = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnTimeAdjustment);
            // Offsets of 21, 117 and 214 below the reference line stack the three balloons about
            // 96 apart.
            const double BALLON_TIME_ADJUST_Y = 21.0;
            double balloonTimeAdjustLeft = BALLOON_LEFT;
            double balloonTimeAdjustTop = DETAIL_CENTER_Y + 0 + (BALLON_TIME_ADJUST_Y);
            AbsoluteLayout.SetLayoutFlags(balloonTimeAdjustment, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloonTimeAdjustment, new Rectangle(balloonTimeAdjustLeft, balloonTimeAdjustTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var balloonCompleteConnecting = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnCompleteConnecting);
            const double BALLON_COMPLETE_Y = 117.0;
            double balloonCompleteLeft = BALLOON_LEFT;
            double balloonCompleteTop = DETAIL_CENTER_Y + 0 + (BALLON_COMPLETE_Y);
            AbsoluteLayout.SetLayoutFlags(balloonCompleteConnecting, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloonCompleteConnecting, new Rectangle(balloonCompleteLeft, balloonCompleteTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var balloonFindCellphone = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnFindCellphone);
            const double BALLON_FIND_CELLPHONE_Y = 214.0;
            double balloonFindCellphoneLeft = BALLOON_LEFT;
            double balloonFindCellphoneTop = DETAIL_CENTER_Y + 0 + (BALLON_FIND_CELLPHONE_Y);
            AbsoluteLayout.SetLayoutFlags(balloonFindCellphone, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloonFindCellphone, new Rectangle(balloonFindCellphoneLeft, balloonFindCellphoneTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Releases the map; the views stay referenced by the Detail layout.
            mDetailLabels = null;
        }
    }
}
