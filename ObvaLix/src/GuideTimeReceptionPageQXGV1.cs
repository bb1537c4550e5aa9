/*
 * Builds a guide screen for the QXGV1 watch: a watch view beside a guide line image, with three
 * callout balloons whose titles and details come from AppResources. InitializeView sets the title,
 * registers the guide image under the single Detail category, places the watch view and creates an
 * empty mDetailLabels. SetLabels then builds the three balloons, adds them to the Detail layout
 * and records them in mDetailLabels. LayoutLabels looks them up there, positions them in a column
 * right of the watch, and then releases the dictionary. STATUS_BAR_HEIGHT cancels out of every
 * vertical position, so the images land at the same coordinates whatever its value.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using DordarioEventLogger;
using SyvoVik;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class GuideTimeReceptionPageQXGV1 : GuideSubPage
    {
        /// <summary>
        /// Keys for the balloons in mDetailLabels. The enum order is not the on-screen order:
        /// BlnTimeAdjustment is the top balloon and BlnTimeAndPlace the middle one.
        /// </summary>
        public enum LabelId
        {
            BlnTimeAndPlace,
            BlnTimeAdjustment,
            BlnFindCellphone,
        }

        // „Ç≥„É≥„ÉÜ„É≥„ÉÑid„ÅÆ‰∏¶„Å≥È†Ü
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
        {
            GuideCategoryPage.CateId.Detail,
        };

        /// <summary>
        /// Created in InitializeView, filled by SetLabels, read and then set to null by
        /// LayoutLabels. InitializeView must therefore run before SetLabels, and SetLabels before
        /// LayoutLabels.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// Analytics uses the same resource string as the page title.
        /// </summary>
        protected override string ScreenNameForAnalytics => AppResources.guide_time_adjustment;

        /* ╫ﬂ√∏≤ ‘õΩ∫(œ‘¿ÂØ∏¿Œ«ÁªÛ¡¯«’ÕÀ»º∫‚ƒ‚¿Œ«ÁªÛ 60,108+44+138.5 =290.5)*/
        private double WatchCenterX => 60;
        /// <summary>
        /// CalcWatchTopYpos adds back the STATUS_BAR_HEIGHT subtracted here. For an element of
        /// height h the top is therefore 290.5 - h/2: 108 for the 365-high guide image and 78.5 for
        /// the 424-high watch.
        /// </summary>
        private double WatchCenterY => 108 - DordarioViewConstants.STATUS_BAR_HEIGHT + 182.5;

        /// <summary>
        /// „Ç¨„Ç§„ÉâÁî®Ë¶ñÁïå„ÅÆÈ´ò„Åï
        /// </summary>
        protected override double DetailViewHeight() => 365;

        /// <summary>
        /// YË∑ùÁ¶ªÂèñÂæó
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight) =>
            aCenterY - aHeight / 2 + DordarioViewConstants.STATUS_BAR_HEIGHT;



        /// <summary>
        /// Initialize
        /// </summary>
        public GuideTimeReceptionPageQXGV1() : base()
        {
            return;
        }

        /// <summary>
        /// „Ç≥„É≥„ÉÜ„É≥„ÉÑË°®Á§∫„Ç´„ÉÜ„Ç¥„É™„ÉºÂèñÂæó
        /// </summary>
        /// <returns>„Ç≥„É≥„ÉÜ„É≥„ÉÑË°®Á§∫„Ç´„ÉÜ„Ç¥„É™„Éº‰∏ÄË¶ß</returns>
        protected override List<GuideCategoryPage.CateId> Categories() => mCategories;


        /// <summary>
        /// Â§âÈáèÂàùÊúüÂåñ
        /// </summary>
        protected override void InitializeView()
        {
            ExpandContentToNavigationBar = true;
            Title = AppResources.guide_time_adjustment;

            //ÊôÇË®à„ÅÆÂÄãÂà•„Éá„Éº„Çø
            var guideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
            {
                {
                    GuideCategoryPage.CateId.Detail,
                    new GuideCategoryPage.GuideContent()
                    {
                        CategoryName = "",
                        ImageSourceName = "qx_gv1_guide_line_detail_adjust",
                        ImagePosX = this.WatchCenterX,
                        ImagePosY = CalcWatchTopYpos(this.WatchCenterY, 365),
                        ImageWidth = 234,
                        ImageHeight = 365,
                        LayoutFlags = AbsoluteLayoutFlags.None
                    }
                },
            };
            // Hands the Detail content to the base page. The image's top is 108, which is also the
            // base for the balloon rows in LayoutLabels.
            this.SetGuideContent(guideContent);

            // The watch view uses the time-reception guide detail mode and is placed with a fixed
            // 224 by 424 box.
            var guideWatch = WatchView.Create(WatchConstants.WatchModel.QXGV1, WatchView.WatchMode.GuideDetail_TimeRecept);
            // 112 is half of the 224 width, so the watch is centered on WatchCenterX, with its
            // left edge at -52 and its right edge at 172.
            var watchLeftPosX = this.WatchCenterX - 112;
            // 290.5 - 212 = 78.5, so the watch shares the vertical center 290.5 with the guide
            // image (108 + 182.5).
            var watchTopPosY = CalcWatchTopYpos(this.WatchCenterY, 424);
            AbsoluteLayout.SetLayoutFlags(guideWatch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                guideWatch,
                new Rectangle(watchLeftPosX, watchTopPosY, 224, 424));
            this.SetWatchView(guideWatch);
            // A fresh map for each InitializeView. Dictionary.Add throws on a duplicate key, so a
            // second SetLabels without a new InitializeView would fail.
            mDetailLabels = new Dictionary<LabelId, View>();

            return;
        }

        /// <summary>
        /// „É©„Éô„É´Ë®≠ÂÆö
        /// </summary>
        protected override void SetLabels()
        {
            // Top balloon, later stored under BlnTimeAdjustment. Its detail joins three resource
            // strings with newlines.
            var timeAdjGuide = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,

                Detail = AppResources.guide_time_adjustment+ "\n" + AppResources.guide_smertphone +"\n" + AppResources.guide_time_and_place,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
				 
                //ŸﬂŸ›…ÃŞ›≤Ã’≤(ŸﬂŸ›≤Ã’≤ŸﬂŸ›‡EŸﬂŸ›)
                NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.DesignA,
                NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.DesignA,
            };
            // mDetailLayouts must already hold a Detail entry from the base page; otherwise the
            // indexer throws KeyNotFoundException.
            this.mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(timeAdjGuide);

            // Middle balloon, stored under BlnTimeAndPlace. Its detail joins two resource strings
            // with a newline.
            var timeAndPlace = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,

                Detail = AppResources.guide_time_adjustment + "\n" + AppResources.guide_radio_signal_system ,
                DetailAutomationId = "ATLabel_DetailView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
				 
                //ŸﬂŸ›…ÃŞ›≤Ã’≤(ŸﬂŸ›≤Ã’≤ŸﬂŸ›‡EŸﬂŸ›)
                NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.DesignA,
                NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.DesignA,
            };
            this.mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(timeAndPlace);
			
            // Bottom balloon, stored under BlnFindCellphone, with a single-string detail.
            var ppSetting = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_5s,
                TitleAutomationId = "ATLabel_DetailView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,

                Detail = AppResources.guide_phone_finder,
                DetailAutomationId = "ATLabel_DetailView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
				 
                //ŸﬂŸ›…ÃŞ›≤Ã’≤(ŸﬂŸ›≤Ã’≤ŸﬂŸ›‡EŸﬂŸ›)
                NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.DesignA,
                NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.DesignA,
            };
            this.mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(ppSetting);

            // LayoutLabels fetches the balloons by these keys. GetValueOrDefault there yields null
            // for any key not added here.
            this.mDetailLabels.Add(LabelId.BlnTimeAdjustment, timeAdjGuide);
            this.mDetailLabels.Add(LabelId.BlnTimeAndPlace, timeAndPlace);
            this.mDetailLabels.Add(LabelId.BlnFindCellphone, ppSetting);
            return;
        }
        /// <summary>
        /// „É©„Éô„É´ÈÖçÁΩÆ
        /// </summary>
        protected override void LayoutLabels()
        {
            var depUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
            
            // All three balloons share the left edge 60 + 131 = 191, to the right of the watch's
            // right edge at 172.
            var timeAdjGuideLeftX = WatchCenterX + 131;
            // Equals 108, the guide image top.
            double timeAdjGuideTopY = CalcWatchTopYpos(WatchCenterY, 365);
            var timeAdjGuide = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnTimeAdjustment);
            // One above the image top: 107.
            var timeAdjGuideLabelTopY = timeAdjGuideTopY -1;
            AbsoluteLayout.SetLayoutFlags(timeAdjGuide, AbsoluteLayoutFlags.None);
            // AutoSize lets the balloon take its measured size, so only its top-left corner is
            // fixed.
            AbsoluteLayout.SetLayoutBounds(timeAdjGuide, new Rectangle(timeAdjGuideLeftX, timeAdjGuideLabelTopY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var timeAndPlaceLeftX = timeAdjGuideLeftX;
            // The offset is written as target row minus the 108 base: 107 + 139 = 246.
            var timeAndPlaceLabelTopY = timeAdjGuideLabelTopY+ 247 - 108; 
            var timeAndPlace = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnTimeAndPlace);
            AbsoluteLayout.SetLayoutFlags(timeAndPlace, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(timeAndPlace, new Rectangle(timeAndPlaceLeftX, timeAndPlaceLabelTopY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			
            var ppSettingLeftX = timeAdjGuideLeftX;
            // 107 + 269 = 376, which is 130 below the middle balloon.
            var ppSettingLabelTopY = timeAdjGuideLabelTopY +  377 - 108;
            var ppSetting = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnFindCellphone);
            AbsoluteLayout.SetLayoutFlags(ppSetting, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(ppSetting, new Rectangle(ppSettingLeftX, ppSettingLabelTopY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The balloons stay referenced by the Detail layout's children. Another positioning
            // pass needs InitializeView and SetLabels to rebuild this map first.
            mDetailLabels = null;
            return;
        }
    }
}
