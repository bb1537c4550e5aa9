/*
 * Builds the QX-ST8 time-adjustment guide detail page: one Detail category holding a guide image,
 * a watch view, a "short press" balloon with a tap area over it, a description and two numbered
 * step labels. InitializeView sets the title, the content and the watch view, and creates the
 * empty mDetailLabels map. SetLabels adds each view to the Detail layout and records it in that
 * map. LayoutLabels reads the map back to place each view and then drops it, so the three must run
 * in that order.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Essentials;
using ObvaLix.Resx;

namespace ObvaLix
{
    /**
     * 時刻修正ガイドページQXST8用クラス(QX-ST8専用の時刻修正ガイド)
     */
    class GuideTimeReceptionPageQXST8 : GuideSubPage
    {
        /// <summary>
        /// Only the Detail category exists, so every DetailLayouts() lookup here uses that key; the
        /// static list is shared by all instances.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
        {
            GuideCategoryPage.CateId.Detail
        };

        /// <summary>
        /// Keys for mDetailLabels that tie each view created in SetLabels to its placement step in
        /// LayoutLabels.
        /// </summary>
        private enum LabelId
        {
            BlnDisconnect = 0,
            LblDescription,
            LblPrepareConnecting,
            LblCompleteConnecting,
            BlnDisconnectTapArea,
        }

        /// <summary>
        /// Holds the views from SetLabels until LayoutLabels places them; Dictionary.Add throws on
        /// a duplicate key, so each key can be added only once per map.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels = null;

        protected override string ScreenNameForAnalytics
        {
            get { return string.Empty; }
        }

        // Initializes a new instance of the <see cref="GuideTimeReceptionPageQXST8"/> class.
        public GuideTimeReceptionPageQXST8() : base()
        {
        }

        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// Fixed detail area height: 437 + 91 = 528.
        /// </summary>
        protected override double DetailViewHeight()
        {
            double height = 437 + 91;
            return height;
        }

        protected override void InitializeView()
        {
            Title = AppResources.guide_time_adjustment;

            // 「時刻修正」ガイドページ
            {
                // The image is centered horizontally (X 0.5 with XProportional), and its top is
                // chosen so that its middle sits on the same 316 reference line as the watch view.
                var guideContents = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
                {
                    {
                        GuideCategoryPage.CateId.Detail,
                        new GuideCategoryPage.GuideContent
                        {
                            ImageSourceName = "qx_st8_guide_line_detail_jushin",
                            ImagePosX = 0.5,
                            ImagePosY = new WatchTopYpos(316, 420).y,
                            ImageWidth = 290,
                            ImageHeight = 420,
                            LayoutFlags = AbsoluteLayoutFlags.XProportional
                        }
                    }
                };
                SetGuideContent(guideContents);
                // 電波受信設定
                var watchView = WatchView.Create(WatchConstants.WatchModel.QXST8, WatchView.WatchMode.GuideDetail_TimeRecept);
                // WatchTopYpos(316, 480) gives a top of 316 − 240 = 76, less the navigation bar
                // height and 20 more on iOS, so the 292×480 watch view is centered on the same
                // line as the guide image.
                AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle(0.5, new WatchTopYpos(316, 480).y, 292, 480));
                AbsoluteLayout.SetLayoutFlags(watchView, AbsoluteLayoutFlags.XProportional);
                SetWatchView(watchView);
            }
            // Created here so that SetLabels has a map to fill.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Turns a wanted vertical center into a top Y for a view of the given height, moved up by
        /// the navigation bar and, on iOS only, by 20 more; Device.OnPlatform takes the iOS,
        /// Android and Windows Phone values in that order.
        /// </summary>
        private class WatchTopYpos
        {
            private double mAbsoluteY;
            public double y
            {
                get { return mAbsoluteY; }
            }

            /**
             * 表示位置に対するWatchViewの絶対位置を補正する
             */
            public WatchTopYpos(double y, double height)
            {
                // E.g. y 316 and height 420 give 316 − 210 = 106, then minus the bar height and
                // the iOS 20.
                mAbsoluteY = y - height / 2 -
                    DordarioViewConstants.NAVIGATION_BAR_HEIGHT -
                    Device.OnPlatform(20, 0, 0);
            }
        }

        protected override void SetLabels()
        {
            // 「短押し」
            {
                // Balloon with a title and a detail line; its position is set later in
                // LayoutLabels from its measured size.
                var label = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
                {
                    Title = AppResources.guide_short_press,
                    TitleAutomationId = "ATLabel_DetailView1Title",
                    TitleHorizontalOptions = LayoutOptions.Start,
                    Detail = AppResources.guide_disconnect,
                    DetailAutomationId = "ATLabel_DetailView1Detail",
                    DetailHorizontalOptions = LayoutOptions.Start
                };
                DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(label);
                // Separate control that LayoutLabels lays over the balloon with the same bounds,
                // so a tap on the balloon raises Clicked.
                var tapArea = new DordarioCompoundControl()
                {
                    AutomationId = "ATControl_Detail1"
                };
                tapArea.Clicked += (sender, e) =>
                {
                    // Forwards the tap to OnTapAction with the control as the source and null as
                    // the second argument.
                    OnTapAction((DordarioCompoundControl)sender, null);
                };
                DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(tapArea);
                // 時刻はスマートフォンから取得しています。厳密な自動時刻合わせ...
                var lbl = new DordarioLabel()
                {
                    Text = AppResources.guide_time_is_obtained_from_the_smartphone,
                    AutomationId = "ATLabel_DetailLabel1",
                    Style = GuideStyle.GuideDescriptionStyle()
                };
                DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl);
                // ① スマートフォンとの接続を行う。
                var lbl1 = new DordarioLabel()
                {
                    Text = AppResources.guide_1_connecting,
                    AutomationId = "ATLabel_DetailLabel2",
                    Style = GuideStyle.GuideLabelStyle(),
                    HorizontalTextAlignment = TextAlignment.Start
                };
                DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl1);
                // ② 取得した時刻で、時刻修正が出来ます。
                var lbl2 = new DordarioLabel()
                {
                    Text = AppResources.guide_2_time_obtained,
                    AutomationId = "ATLabel_DetailLabel3",
                    Style = GuideStyle.GuideLabelStyle(),
                    HorizontalTextAlignment = TextAlignment.Start
                };
                DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl2);

                // All five views are keyed here for LayoutLabels; a second SetLabels call on the
                // same map would throw on the first duplicate key.
                mDetailLabels.Add(LabelId.BlnDisconnect, label);
                mDetailLabels.Add(LabelId.BlnDisconnectTapArea, tapArea);
                mDetailLabels.Add(LabelId.LblDescription, lbl);
                mDetailLabels.Add(LabelId.LblPrepareConnecting, lbl1);
                mDetailLabels.Add(LabelId.LblCompleteConnecting, lbl2);
            }
        }

        protected override void LayoutLabels()
        {
            // Platform service used to measure the step labels' text width and wrapped height.
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();
            // Same reference line as the watch view's center in InitializeView, so the offsets
            // below place views relative to the watch.
            double yPos = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT -
                    Device.OnPlatform(20, 0, 0);

            // 「短押し」
            {
                // 下辺基準で左上座標と幅を調整する
                var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnect);
                // Measured balloon size, reused for the tap area so both cover one rectangle.
                double width = label.GetWidth();
                double height = label.GetHeight();

                // The returned point is used as the top-left corner of both the balloon and its
                // tap area.
                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft(yPos, 140, 190, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label,
                    new Rectangle(pos.X, pos.Y,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var tapArea = (View)mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnectTapArea);
                AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
                // The balloon sizes itself (AutoSize), but the tap area is given the balloon's
                // measured width and height so that it covers exactly the balloon.
                AbsoluteLayout.SetLayoutBounds(tapArea,
                    new Rectangle(pos.X, pos.Y,
                    width, height));
            }

            // 時刻はスマートフォンから取得しています。厳密な自動時刻合わせ...
            {
                var label = (View)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.WidthProportional);
                // WidthProportional with width 1 stretches the description across the full layout
                // width, 45 from the top, with its height taken from its content.
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));
            }

            // ① スマートフォンとの接続を行う。
            {
                var label = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblPrepareConnecting);
                // 多言語対応のストレッチ幅
                double width = dependencyUtils.GetMeasureText(label) + 2;
                // Height is measured at that width, so a longer translation that wraps gets a
                // taller box before it is positioned.
                double height = dependencyUtils.GetHeight2(label, width);

                // Offsets −21 and 146 from the reference line; the second step uses 10 and 190, so
                // the two labels sit at different points around the watch.
                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft(yPos, -21, 146, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label,
                    new Rectangle(pos.X, pos.Y,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            // ② 取得した時刻で、時刻修正が出来ます。
            {
                var label = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblCompleteConnecting);
                // 多言語対応のストレッチ幅
                double width = dependencyUtils.GetMeasureText(label) + 2;
                double height = dependencyUtils.GetHeight2(label, width);

                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft(yPos, 10, 190, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label,
                    new Rectangle(pos.X, pos.Y,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            // Dropped once laid out; the views stay alive through the Detail layout's Children,
            // and from here on neither SetLabels nor LayoutLabels can use this map.
            mDetailLabels = null;
        }
    }
}
