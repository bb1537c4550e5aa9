/*
 * Shows the QXSQ9 guide detail page about the watch's button presses for time adjustment and
 * connection. InitializeView sets up the single Detail category with a watch image, places the
 * watch view and creates the label dictionary. SetLabels then adds four balloon views and a
 * "disconnect" label to the Detail layout and records each one under a LabelId. LayoutLabels reads
 * them back and stacks the balloons below the watch, with each top taken from the heights measured
 * above it. It then places the disconnect label next to the watch and clears the dictionary, so
 * the three methods must run in that order.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using System.Collections.Generic;

namespace ObvaLix
{
    class GuideTimeReceptionPageQXSQ9 : GuideSubPage
    {
        /// <summary>
        /// Keys that SetLabels uses to store each created view, so LayoutLabels can fetch and cast
        /// it back to its concrete type.
        /// </summary>
        private enum LabelId
        {
            BlnShortPress,
            BlnHold05,
            BlnHold25,
            BlnHold5,
            LblDisconnect
        }

        /// <summary>
        /// Static and shared by all instances: the page has only the Detail category, and
        /// Categories returns this same list object.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>() {
            GuideCategoryPage.CateId.Detail,
        };

        /// <summary>
        /// Created empty in InitializeView, filled in SetLabels, read in LayoutLabels and then set
        /// to null.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics
        {
            get
            {
                return AppResources.guide_time_adjustment;
            }
        }

        /// <summary>
        /// Converts a vertical centre and a height into a top edge, e.g. (146, 390) gives 146 - 195
        /// = -49. Passing a height of 0 returns the centre itself, 146, which the other methods use
        /// as a reference line.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY - (aHeight / 2.0);
        }
        
        public GuideTimeReceptionPageQXSQ9()
            : base()
        {
        }

        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// 146 + 148 + 230 = 524. The 148 matches the offset LayoutLabels adds before the first
        /// balloon.
        /// </summary>
        protected override double DetailViewHeight()
        {
            double watchTopYpos = CalcWatchTopYpos(146, 0);
            return watchTopYpos + 148 + 230;
        }

        protected override void InitializeView()
        {
            Title = AppResources.guide_time_adjustment;
            
            // With XProportional, ImagePosX 0.5 centres the 290-wide image horizontally, while Y
            // stays absolute at -49, so the 390-high image is centred on y = 146.
            mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>() {
                { GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent() {
                    CategoryName    = "", 
                    ImageSourceName = "qx_sq9_guide_connect.png",
                    ImagePosX       = 0.5,
                    ImagePosY       = CalcWatchTopYpos(146, 390),
                    ImageWidth      = 290,
                    ImageHeight     = 390,
                    LayoutFlags     = AbsoluteLayoutFlags.XProportional,
                    }
                }
            };

            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSQ9, WatchView.WatchMode.GuideDetail_TimeRecept);

            // 146 - 450 / 2 = -79, so the 270x450 watch view shares the image's vertical centre at
            // 146 and is centred horizontally by the proportional X of 0.5.
            double watchTop = CalcWatchTopYpos(146, 450);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchTop, 270, 450));

            // Must exist before SetLabels runs, because that method only adds to it.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Each view goes into the Detail layout and into mDetailLabels under a distinct key.
        /// Dictionary.Add throws on a duplicate key, so this relies on a fresh dictionary from
        /// InitializeView.
        /// </summary>
        protected override void SetLabels()
        {
            var lblShortPress = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                Detail = AppResources.guide_the_most_recently_time_adjust_result_2,
                DetailAutomationId = "ATLabel_DetailView1Detail",
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblShortPress);

            var lblHold05 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_0_5s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                Detail = GarrezoAppPage.ReplaceLineCode(
                    AppResources.guide_time_adjustment_smaetphone
                    + '\n' + AppResources.guide_point_memory_position_c
                    + '\n' + AppResources.guide_when_not_paired_time_adjustment_position_rc),
                DetailAutomationId = "ATLabel_DetailView2Detail"
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblHold05);

            var lblHold25 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2_5s_a,
                TitleAutomationId = "ATLabel_DetailView3Title",
                Detail = AppResources.guide_connection,
                DetailAutomationId = "ATLabel_DetailView3Detail"
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblHold25);

            var lblHold5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_5s_a,
                TitleAutomationId = "ATLabel_DetailView4Title",
                Detail = AppResources.guide_phone_finder,
                DetailAutomationId = "ATLabel_DetailView4Detail"
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblHold5);
            
            // ラベル：切断
            var lblDisconnect = new DordarioLabel()
            {
                Text = AppResources.guide_disconnect,
                AutomationId="ATLabel_DetailLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblDisconnect);

            mDetailLabels.Add(LabelId.BlnShortPress, lblShortPress);
            mDetailLabels.Add(LabelId.BlnHold05, lblHold05);
            mDetailLabels.Add(LabelId.BlnHold25, lblHold25);
            mDetailLabels.Add(LabelId.BlnHold5, lblHold5);
            mDetailLabels.Add(LabelId.LblDisconnect, lblDisconnect);
        }

        protected override void LayoutLabels()
        {
            // Dependency service used further down to measure the disconnect label's height for a
            // given width.
            var colour = DependencyService.Get<IDependencyUtils>();

            // A height of 0 returns the centre line, 146.
            double watchTopYpos = CalcWatchTopYpos(146, 0);

            Rectangle screenFrame = App.Model.Navigation.ContentsArea;
            Log.Debug("", "GuideTimeReceptionPageQXSQ9.LayoutLabels(): Client.Width={0}, Client.Height={1}", screenFrame.Width, screenFrame.Height);

            // DetailLayout スペースあり
            {
                double left2Right = 15;
                double top2Bottom = watchTopYpos;
                GuideBalloonView detailView1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnShortPress);
                // Each balloon's height is read before top2Bottom moves on, and it is used only to
                // place the next balloon, 20 units lower.
                double view1Height = detailView1.GetHeight();
                // First balloon top: 146 + 148 = 294.
                top2Bottom += 148;
                AbsoluteLayout.SetLayoutFlags(detailView1, AbsoluteLayoutFlags.None);   // ラベル高さ自動計算
                AbsoluteLayout.SetLayoutBounds(detailView1, new Rectangle(left2Right, top2Bottom,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                double leftMergin = 15;
                GuideBalloonView detailView2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold05);
                // The second balloon gets an explicit width of the content area minus 15 on each
                // side, e.g. 375 - 30 = 345. SetWidth is called before GetHeight so that the
                // measured height reflects text wrapped to that width.
                double maxWidth2 = App.Model.Navigation.ContentsArea.Width - leftMergin * 2;
                detailView2.SetWidth(maxWidth2);
                double view2Height = detailView2.GetHeight();
                // E.g. if the first balloon is 60 high, the second starts at 294 + 60 + 20 = 374.
                top2Bottom += view1Height + 20;
                AbsoluteLayout.SetLayoutFlags(detailView2, AbsoluteLayoutFlags.None);   // ラベル高さ自動計算
                AbsoluteLayout.SetLayoutBounds(detailView2, new Rectangle(left2Right, top2Bottom,
                    maxWidth2, AbsoluteLayout.AutoSize));

                Log.Debug("", "GuideTimeReceptionPageQXSQ9.LayoutLabels(): vView2.Width={0}, vView2.Height={1}", detailView2.GetWidth(), view2Height);

                GuideBalloonView detailView3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold25);
                double view3Height = detailView3.GetHeight();
                // The second balloon's height was measured after its width was fixed, so this
                // spacing follows its wrapped text.
                top2Bottom += view2Height + 20;
                AbsoluteLayout.SetLayoutFlags(detailView3, AbsoluteLayoutFlags.None);   // ラベル高さ自動計算
                AbsoluteLayout.SetLayoutBounds(detailView3, new Rectangle(left2Right, top2Bottom,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                GuideBalloonView detailView4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold5);
                double view4Height = detailView4.GetHeight();
                // The last balloon's height is not needed, because nothing is stacked below it.
                top2Bottom += view3Height + 20;
                AbsoluteLayout.SetLayoutFlags(detailView4, AbsoluteLayoutFlags.None);   // ラベル高さ自動計算
                AbsoluteLayout.SetLayoutBounds(detailView4, new Rectangle(left2Right, top2Bottom,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            // 「切断」ラベル
            {
                DordarioLabel dLblDisconnect = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect);
                // The label's width is measured first, and its height is then computed for that
                // width, so the top-right conversion gets the real size.
                double cLblDisconnectWidth = GuideCategoryPage.GetWidth(dLblDisconnect);
                double cLblDisconnectHeight = colour.GetHeight2(dLblDisconnect, cLblDisconnectWidth);
                // Places the label's top-right corner using the watch centre line and the fixed
                // offsets 140 and 130, then converts that corner into a top-left point for the
                // layout bounds.
                Point labelRightTopPos = GuideCategoryPage.ToScreenPositonTopRight(watchTopYpos, 140, 130, cLblDisconnectWidth, cLblDisconnectHeight);
                AbsoluteLayout.SetLayoutFlags(dLblDisconnect, AbsoluteLayoutFlags.None);    // ラベル高さ自動計算
                AbsoluteLayout.SetLayoutBounds(dLblDisconnect, new Rectangle(labelRightTopPos.X, labelRightTopPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            // After this, the views remain reachable only through the Detail layout, so
            // LayoutLabels depends on SetLabels having filled the dictionary just before.
            mDetailLabels = null;
        }
    }
}
