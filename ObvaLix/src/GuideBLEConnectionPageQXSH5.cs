/*
 * Builds the Bluetooth connection guide screen for the QXSH5 watch as a GuideSubPage with a single
 * Detail category. InitializeView sets the title, the guide image and the watch view, and creates
 * the label dictionary. SetLabels then creates a description label, a balloon, a tap control and
 * three labels, adds them to the Detail layout and records each one under a LabelId. LayoutLabels
 * reads them back, positions each one and then clears the dictionary. Because all three share
 * mDetailLabels, they rely on being called in that order.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    internal class GuideBLEConnectionPageQXSH5 : GuideSubPage
    {
        /// <summary>
        /// Keys for mDetailLabels; each one names a view that SetLabels stores and LayoutLabels
        /// reads back and casts.
        /// </summary>
        enum LabelId
        {
            LblDescription,
            BlnDisconnect,
            BlnDisconnectTapArea,
            BlnPreparation,
            BlnCompletion1,
            BlnCompletion2
        }

        /// <summary>
        /// Only the Detail category is listed, and Categories returns this same static instance on
        /// every call.
        /// </summary>
        static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>()
        {
            GuideCategoryPage.CateId.Detail
        };


        /// <summary>
        /// Views created in SetLabels and keyed by LabelId; the dictionary exists from
        /// InitializeView until LayoutLabels sets it to null.
        /// </summary>
        Dictionary<LabelId, View> mDetailLabels;


        protected override string ScreenNameForAnalytics { get { return Resx.AppResources.guide_connection; } }


        /// <summary>
        /// Turns a center Y and a height into a top Y, removing the status bar height, the
        /// navigation bar height and a further 61.5. Callers add the 61.5 back, so for center 316
        /// and height 432 the result is 316 - 216 = 100 minus both bar heights.
        /// </summary>
        static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY - aHeight / 2.0 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
        }


        public GuideBLEConnectionPageQXSH5()
        {
        }


        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }


        protected override double DetailViewHeight()
        {
            return 493.5;
        }


        protected override void InitializeView()
        {
            Title = Resx.AppResources.guide_connection;

            // Only the Detail category gets content; its image top is CalcWatchTopYpos(316, 432) +
            // 61.5, so the 432-high image is centered on Y 316 before the bar heights are removed.
            var dict = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>{
                { GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent{
                        CategoryName = "",
                        ImageSourceName = "qx_sh5_guide_cate_connect",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432) + 61.5,
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    }
                }
            };
            SetGuideContent(dict);

            WatchView watch = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSH5, WatchView.WatchMode.GuideDetail_TimeRecept);
            // XProportional makes X 0.5 center the 272-wide watch horizontally while Y stays
            // absolute; for height 490 the top is 316 - 245 = 71 minus both bar heights, so watch
            // and image share the center 316.
            AbsoluteLayout.SetLayoutBounds(watch,
                                           new Rectangle(0.5,
                                           CalcWatchTopYpos(316, 490) + 61.5,
                                           272, 490));
            AbsoluteLayout.SetLayoutFlags(watch, AbsoluteLayoutFlags.XProportional);
            SetWatchView(watch);

            // Must exist before SetLabels, which adds every created view to it.
            mDetailLabels = new Dictionary<LabelId, View>();
        }


        protected override void SetLabels()
        {
            var lbl1 = new DordarioLabel
            {
                Text = Resx.AppResources.guide_connected_pointing_at_position_bluetooth,
                AutomationId = "ATLabel_DetailLabel",
                Style = GuideStyle.GuideDescriptionStyle()
            };
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lbl1);

            // A balloon with title and detail text; LayoutLabels reads its measured size to place
            // both the balloon and the tap area over it.
            var lbl2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_disconnect,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl2);

            // 背景タップ
            var ctrl = new DordarioCompoundControl
            {
                AutomationId = "ATControl_Detail1"
            };
            // A click is passed to OnTapAction with the control as the sender and null as the
            // second argument.
            ctrl.Clicked += (object sender, System.EventArgs e) => {
                OnTapAction((DordarioCompoundControl)sender, null);
            };
            // It is added after the balloon, so in the AbsoluteLayout it is drawn above it and
            // takes taps over the balloon's area.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(ctrl);

            // 接続準備を開始します。
            var lbl3 = new DordarioLabel {
                Text = Resx.AppResources.guide_1_connecting,
                AutomationId = "ATLabel_Label2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            // Text is right-aligned, which matches the bottom-right anchor used for this label in
            // LayoutLabels.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl3);

            var lbl4 = new DordarioLabel {
                Text = Resx.AppResources.guide_2_connected,
                AutomationId = "ATLabel_Label3",
                Style = GuideStyle.GuideLabelStyle()
            };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl4);

            // 接続が完了するまでの時間
            var lbl5 = new DordarioLabel {
                Text = Resx.AppResources.guide_2_connected,
                AutomationId = "ATLabel_Label4",
                Style = GuideStyle.GuideLabelStyle()
            };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lbl5);

            // Dictionary.Add throws on a duplicate key, so each LabelId can be registered only
            // once per dictionary.
            mDetailLabels.Add(LabelId.LblDescription, lbl1);
            mDetailLabels.Add(LabelId.BlnDisconnect, lbl2);
            mDetailLabels.Add(LabelId.BlnDisconnectTapArea, ctrl);
            mDetailLabels.Add(LabelId.BlnPreparation, lbl3);
            mDetailLabels.Add(LabelId.BlnCompletion1, lbl4);
            mDetailLabels.Add(LabelId.BlnCompletion2, lbl5);
        }


        protected override void LayoutLabels()
        {
            // Used to measure each label's height at a given width, because the anchor helpers
            // need a full size.
            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
            // Moves the center Y of 316 into content coordinates by removing the same bar heights
            // that CalcWatchTopYpos subtracts.
            double centerY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;

            // LABEL
            var lbl1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            // With WidthProportional, a width of 1.0 spans the full layout width, while X 0 and Y
            // 45 stay absolute and the height is automatic.
            AbsoluteLayout.SetLayoutFlags(lbl1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lbl1,
                                           new Rectangle(0,
                                           45,
                                           1.0,
                                           AbsoluteLayout.AutoSize));

            // BLN, LINK BLN TAPAREA
            var lbl2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnect);
            // The balloon reports its own size, and both the anchor calculation and the tap area
            // use it.
            double width2 = lbl2.GetWidth();
            double height2 = lbl2.GetHeight();

            // Given the center, the offsets 140 and 210 and the balloon size, this returns the
            // point used as the balloon's X and Y.
            var p = GuideCategoryPage.ToScreenPositonBottomLeft(centerY, 140, 210, width2, height2);
            AbsoluteLayout.SetLayoutFlags(lbl2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lbl2,
                                           new Rectangle(p.X,
                                           p.Y,
                                           AbsoluteLayout.AutoSize,
                                           AbsoluteLayout.AutoSize));

            var area = mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnectTapArea);
            AbsoluteLayout.SetLayoutFlags(area, AbsoluteLayoutFlags.None);
            // The tap area copies the balloon's position and measured size, so it covers exactly
            // the same rectangle.
            AbsoluteLayout.SetLayoutBounds(area,
                                           new Rectangle(p.X,
                                           p.Y,
                                           width2,
                                           height2));

            // BLN PREPARATION
            var lbl3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.BlnPreparation);
            // The width is fixed at 110 and the height is measured at that width for the anchor
            // helper, while the bounds still use AutoSize for height.
            double width3 = 110;
            double height3 = utils.GetHeight2(lbl3, width3);
            p = GuideCategoryPage.ToScreenPositonBottomRight(centerY, 120, 145, width3, height3);
            AbsoluteLayout.SetLayoutFlags(lbl3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lbl3,
                                           new Rectangle(p.X,
                                           p.Y,
                                           width3,
                                           AbsoluteLayout.AutoSize));

            // BLN COMPLETION1
            var lbl4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.BlnCompletion1);
            double width4 = 110;
            double height4 = utils.GetHeight2(lbl4, width4);
            // Uses the same offsets 120 and 145 and the same width as the preparation label, but
            // with a bottom-left anchor instead of bottom-right.
            p = GuideCategoryPage.ToScreenPositonBottomLeft(centerY, 120, 145, width4, height4);
            AbsoluteLayout.SetLayoutFlags(lbl4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lbl4,
                                           new Rectangle(p.X,
                                           p.Y,
                                           width4,
                                           AbsoluteLayout.AutoSize));

            // BLN COMPLETION2
            var lbl5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.BlnCompletion2);
            // Half the contents width minus 57 and a further 10; a 375-wide area gives 187.5 - 67
            // = 120.5.
            double width5 = App.Model.Navigation.ContentsArea.Width / 2.0 - 57.0 - 10.0;
            double height5 = utils.GetHeight2(lbl5, width5);
            // A negative X offset of -57 with a top-left anchor, using the height measured at
            // width5.
            p = GuideCategoryPage.ToScreenPositonTopLeft(centerY, -57, 136, width5, height5);
            AbsoluteLayout.SetLayoutFlags(lbl5, AbsoluteLayoutFlags.None);
            // This is the last view placed; once it is placed the dictionary is set to null, so
            // another LayoutLabels pass needs SetLabels to fill a new dictionary first.
            AbsoluteLayout.SetLayoutBounds(lbl5,
                                           new Rectangle(p.X,
                                           p.Y,
                                           width5,
                                           AbsoluteLayout.AutoSize));

            // ### Done ###
            mDetailLabels = null;
        }
    }
}
