/*
 * Builds the QXSA8 time-adjustment guide detail page: one Detail category showing a guide image, a
 * watch view and four text items beside them. InitializeView sets the title, the image placement
 * and the watch bounds, and creates the empty label dictionary. SetLabels then creates the four
 * views, adds them to the Detail layout and records them by LabelId. LayoutLabels reads them back,
 * places them in one column and drops the dictionary. Image, watch and labels all take their
 * vertical positions from CalcWatchTopPos with a center of 170, so they stay aligned with each
 * other.
 */
using System.Collections.Generic;
using AdobeAnalytics;
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppResources = ObvaLix.Resx.AppResources;

namespace ObvaLix
{
    // ガイド: 時刻合わせの方法ページ
    internal class GuideTimeReceptionPageQXSA8 : GuideSubPage
    {
        /// <summary>
        /// Static and shared by every instance; Categories returns this same list object, so a
        /// caller that changed it would change it for all pages of this type.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>{ GuideCategoryPage.CateId.Detail };

        /// <summary>
        /// Keys for mDetailLabels, one for each view created in SetLabels.
        /// </summary>
        private enum LabelId
        {
            LblDisconnect,
            BlnTimeAdjustment,
            BlnCompleteConnecting,
            BlnFindCellphone,
        }

        /// <summary>
        /// Filled by SetLabels and set to null at the end of LayoutLabels, so it only holds views
        /// between those two calls.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.guide_time_adjustment; }
        }

        //========================================================================
        /// <summary>
        /// ウォッチの上端の位置を求める
        /// </summary>
        private static double CalcWatchTopPos(double aCenterY, double aHeight)
        {
            // Subtracts half the height from the center, then the status and navigation bar
            // heights, turning a screen center Y into a top Y inside the content area. With height
            // 0 the result is the center line itself minus the bars, which this page uses as the
            // reference for the image and the text column.
            return aCenterY - (aHeight / 2f)
                        - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
        }

        // Constructor
        public GuideTimeReceptionPageQXSA8()
        {
        }

        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            // Equals the ImageHeight of the guide image set in InitializeView.
            return 380f;
        }

        //========================================================================
        /// <summary>
        /// ビューの初期化
        /// </summary>
        protected override void InitializeView()
        {
            Title = AppResources.guide_time_adjustment;

            // The image top is the height-0 reference from CalcWatchTopPos shifted up by 50;
            // LayoutLabels places the first label one unit above this same value.
            mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>{
                { GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent() {
                    CategoryName = "",
                    ImageSourceName = "qx_sa8_guide_adjust",
                    ImagePosX = 0,
                    ImagePosY = CalcWatchTopPos(170f, 0f) + -50f,
                    ImageWidth = 300f,
                    ImageHeight = 380f,
                    LayoutFlags = AbsoluteLayoutFlags.None
                } }
            };

            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSA8, WatchView.WatchMode.GuideDetail_TimeRecept);
            // A width of 250 centered on x 0 gives left = 0 - 125 = -125.
            double left = 0f - (250f / 2f) - 0f;
            // With center 170 and height 470, top = 170 - 235 - bar heights = -65 minus the bars,
            // so the watch body is centered on the same 170 line as the image reference.
            double top = CalcWatchTopPos(170f, 470f);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(left, top, 250f, 470f));


            // Created empty here so SetLabels can fill it; calling SetLabels twice without a new
            // InitializeView would throw on the duplicate keys.
            mDetailLabels = new Dictionary<LabelId, View>();

        }

        //========================================================================
        /// <summary>
        /// テキストビューの作成
        /// </summary>
        protected override void SetLabels()
        {
            var lblDisconnect = new DordarioLabel { Text = AppResources.guide_disconnect, AutomationId = "ATLabel_DetailLabel1", 
                                                 Style = GuideStyle.GuideLabelStyle() };
            // All four views go into the Detail layout in this order, but their positions are set
            // only later, in LayoutLabels.
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblDisconnect);

            var blnTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
                    Title = AppResources.guide_short_press, TitleAutomationId = "ATLabel_DetailView1Title",
                    TitleHorizontalOptions = LayoutOptions.Start,
                    Detail = AppResources.guide_time_adjustment, DetailAutomationId = "ATLabel_DetailView1Detail",
                    DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnTimeAdjustment);

            var blnCompleteConnecting = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
                    Title = AppResources.guide_hold_2s, TitleAutomationId = "ATLabel_DetailView2Title",
                    TitleHorizontalOptions = LayoutOptions.Start,
                    Detail= AppResources.guide_connection, DetailAutomationId = "ATLabel_DetailView2Detail",
                    DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnCompleteConnecting);

            var blnFindCellphone = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
                    Title = AppResources.guide_hold_5s, TitleAutomationId = "ATLabel_DetailView3Title",
                    TitleHorizontalOptions = LayoutOptions.Start,
                    Detail = AppResources.guide_phone_finder, DetailAutomationId = "ATLabel_DetailView3Detail",
                    DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnFindCellphone);

            // Stored by key so LayoutLabels can fetch each view and cast it back to its concrete
            // type.
            mDetailLabels.Add(LabelId.LblDisconnect, lblDisconnect);
            mDetailLabels.Add(LabelId.BlnTimeAdjustment, blnTimeAdjustment);
            mDetailLabels.Add(LabelId.BlnCompleteConnecting, blnCompleteConnecting);
            mDetailLabels.Add(LabelId.BlnFindCellphone, blnFindCellphone);
        }

        //========================================================================
        /// <summary>
        /// テキストビューの配置
        /// </summary>
        protected override void LayoutLabels()
        {
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();
            // Every text item uses this x, so they form one left-aligned column to the right of
            // the watch.
            double left = 140f;

            var lblDisconnect = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect);
            double lblDisconnectWidth = dependencyUtils.GetMeasureText(lblDisconnect);
            double lblDisconnectHeight = dependencyUtils.GetHeight2(lblDisconnect, lblDisconnectWidth);
            // Height-0 reference minus 50 and minus 1, which is one unit above the guide image top
            // set in InitializeView.
            double lblDisconnectTop = CalcWatchTopPos(170f, 0f) + -50f - 1f;
            AbsoluteLayout.SetLayoutFlags(lblDisconnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDisconnect, new Rectangle(left, lblDisconnectTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var blnTimeAdjustment = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnTimeAdjustment);
            // The balloons sit at fixed offsets from the first label (+71, +167 and +264), spaced
            // 96 and then 97 apart; sizes are AutoSize, so only the top edges are fixed.
            double blnTimeAdjustmentTop = lblDisconnectTop + 71f;
            AbsoluteLayout.SetLayoutFlags(blnTimeAdjustment, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnTimeAdjustment, new Rectangle(left, blnTimeAdjustmentTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var blnCompleteConnecting = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnCompleteConnecting);
            double blnCompleteConnectingTop = lblDisconnectTop + 167f;
            AbsoluteLayout.SetLayoutFlags(blnCompleteConnecting, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnCompleteConnecting, new Rectangle(left, blnCompleteConnectingTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var blnFindCellphone = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnFindCellphone);
            double blnFindCellphoneTop = lblDisconnectTop + 264f;
            AbsoluteLayout.SetLayoutFlags(blnFindCellphone, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnFindCellphone, new Rectangle(left, blnFindCellphoneTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // With the dictionary gone, LayoutLabels works once per SetLabels; a second call would
            // fail on the null dictionary.
            mDetailLabels = null;
        }
    }
}
