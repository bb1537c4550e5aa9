/*
 * Builds the QXMZ1 dive-time guide: a single Detail category that shows the watch body, a guide
 * image and balloons and labels placed around the watch. InitializeView sets the title, the image
 * content and the watch view, and creates mDetailLabels. SetLabels then creates each view, adds it
 * to the Detail layout and stores it in mDetailLabels. LayoutLabels reads those views back,
 * positions them around the watch centre and finally sets mDetailLabels to null, so the three
 * methods must run in that order, once each. The two balloon tap areas either return to a previous
 * category page or open the rest-time guide.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    /// <summary>
    /// (QXMZ1専用)潜水時間測定を説明するガイドページ
    /// </summary>
    internal class GuideMeasureDivingTimePageQXMZ1 : GuideSubPage
    {
        // ラベルのID
        private enum LabelId
        {
            /// <summary>
            /// 説明テキスト
            /// </summary>
            LblDescription,
            
            /// <summary>
            /// 説明: 吹き出し
            /// </summary>
            BlnWorldTimeMode,

            /// <summary>
            /// 説明: 吹き出し クリック範囲
            /// </summary>
            BlnWorldTimeModeTapArea,

            /// <summary>
            /// 説明: この吹き出し
            /// </summary>
            BlnStartMeasure,

            /// <summary>
            /// 説明: この吹き出し クリック範囲
            /// </summary>
            BlnStartMeasureTapArea,

            /// <summary>
            /// 説明: 針の位置を移動せる
            /// </summary>
            LblHandEvacuate,

            /// <summary>
            /// 説明: 潜水時間（分）
            /// </summary>
            LblDivingTimeMinute,

            /// <summary>
            /// 説明: 潜水時間（秒）
            /// </summary>
            LblDivingTimeSecond,
        }

        // 表示するカテゴリー
        private static readonly List<CateId> mCategories =
            new List<CateId>(new CateId[]
            {
                CateId.Detail
            });

        // 以下の値で参照されるUIをまとめる
        private Dictionary<LabelId, Xamarin.Forms.View> mDetailLabels;

        // 画面名
        protected override string ScreenNameForAnalytics
        {
            get
            {
                // The screen name comes from the screen-name resources, not from the title text
                // set in InitializeView.
                return Resx.ScreenNameResources.guide_measuring_dive_time;
            }
        }

        /// <summary>
        /// 時計画像の中心Y位置
        /// </summary>
        private double WatchCenterY
        {
            get
            {
                // Vertical centre of the watch, at 54% of the content height left after the status
                // bar. For example, if ContentsArea height minus STATUS_BAR_HEIGHT is 600, the
                // centre is 324.
                return (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT) * 0.54;
            }
        }

        /// <summary>時計画像ビューが配置される上座標</summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            // Top edge of a view of height aHeight centred on aCenterY. For example, centre 324
            // and height 470 give 89.
            double watchTopY = aCenterY - aHeight / 2;

            // Shifts the result up by the navigation bar height, the same bar that
            // DetailViewHeight subtracts. With the example above the result is 89 minus
            // NAVIGATION_BAR_HEIGHT.
            watchTopY -= DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
            return watchTopY;
        }

        /// <summary>
        ///  コンストラクター
        /// </summary>
        public GuideMeasureDivingTimePageQXMZ1() : base()
        {
        }

        /// <summary>
        /// 表示するカテゴリーを返す
        /// </summary>
        protected override List<CateId> Categories()
        {
            // Returns the shared static list itself, whose only entry is Detail, so a caller that
            // changes it changes it for every instance.
            return mCategories;
        }

        /// <summary>
        /// 詳細表示領域の高さを返す
        /// </summary>
        protected override double DetailViewHeight() 
        { 
            // The detail area is the content height minus both the status bar and the navigation
            // bar.
            return App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
        }

        /// <summary>
        /// 画面を構成するUIの初期を行う
        /// </summary>
        protected override void InitializeView()
        {
            // ヘッダー設定
            Title = Resx.AppResources.guide_measuring_dive_time;

            // ガイド説明画像の設定
            mGuideContent = new Dictionary<CateId, GuideContent>()
            {
                // 「潜水時間の測定」詳細説明
                { CateId.Detail, new GuideContent() { CategoryName = "", ImageSourceName = "qx_mz1_guide_keisoku", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(WatchCenterY, 470), ImageWidth = 290, ImageHeight = 470, LayoutFlags = AbsoluteLayoutFlags.XProportional} },
            };

            // 時計バレルボディの生成
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXMZ1, WatchView.WatchMode.GuideDetail);
            // The watch body's own size is used here, not the 290 x 470 of the guide image, but
            // both are centred on WatchCenterY.
            double width = mWatchView.BODY_WIDTH;
            double height = mWatchView.BODY_HEIGHT;
            // With XProportional, the X value of 0.5 centres the watch horizontally, while Y and
            // the size stay absolute.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(WatchCenterY, height), width, height));

            // Created empty here; SetLabels fills it and LayoutLabels reads it back, so it must
            // exist before SetLabels runs.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// 説明に表示するデータの作成
        /// </summary>
        protected override void SetLabels()
        {
            // 説明文
            var lblDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_DetailLabel",
                Text = Resx.AppResources.guide_the_hour_and_minute_hands_are_combined_to_indicate_the_time_in_minutes,
                Style = GuideStyle.GuideDescriptionStyle()
            };
            // The child order sets the drawing order in the layout. Each tap area below is added
            // after its balloon, so it lies on top of the balloon and receives the taps.
            mDetailLayouts[CateId.Detail].Children.Add(lblDescription);

            // この差し込み： 通常画面に [この差し込みを2秒長押し] を表示する
            var blnWorldTimeMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Detail].Children.Add(blnWorldTimeMode);
            var blnWorldTimeModeTapArea = new DordarioCompoundControl()
            { 
                AutomationId = "ATControl_Detail1"
            };
            // A tap on this area runs View1TapArea_Clicked, which may pop back to the category
            // page.
            blnWorldTimeModeTapArea.Clicked += View1TapArea_Clicked;
            mDetailLayouts[CateId.Detail].Children.Add(blnWorldTimeModeTapArea);

            // この差し込み： 通常画面に [この差し込みを2秒長押し] を表示する
            var blnStartMeasure = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = Resx.AppResources.guide_start_measuring_surface_rest_time,
                DetailAutomationId = "ATLabel_DetailView2Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Detail].Children.Add(blnStartMeasure);
            var blnStartMeasureTapArea = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail2"
            };
            // A tap on this area runs View2TapArea_Clicked, which opens the rest-time guide.
            blnStartMeasureTapArea.Clicked += View2TapArea_Clicked;
            mDetailLayouts[CateId.Detail].Children.Add(blnStartMeasureTapArea);

            // 針の位置を移動せる
            var lblHandEvacuate = new DordarioLabel()
            {
                AutomationId = "ATLabel_DetailLabel1",
                Text = Resx.AppResources.guide_shifting_the_hands,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Detail].Children.Add(lblHandEvacuate);

            // 潜水時間（分）
            var lblDivingTimeMinute = new DordarioLabel()
            {
                AutomationId = "ATLabel_DetailLabel2",
                Text = Resx.AppResources.guide_measured_dive_time_in_minutes,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.Detail].Children.Add(lblDivingTimeMinute);

            // 潜水時間（秒）
            var lblDivingTimeSecond = new DordarioLabel()
            {
                AutomationId = "ATLabel_DetailLabel3",
                Text = Resx.AppResources.guide_measured_dive_time_in_seconds,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Center,
            };
            mDetailLayouts[CateId.Detail].Children.Add(lblDivingTimeSecond);

            // Dictionary.Add throws on a duplicate key, so SetLabels must run only once for each
            // dictionary that InitializeView creates.
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.BlnWorldTimeMode, blnWorldTimeMode);
            mDetailLabels.Add(LabelId.BlnWorldTimeModeTapArea, blnWorldTimeModeTapArea);
            mDetailLabels.Add(LabelId.BlnStartMeasure, blnStartMeasure);
            mDetailLabels.Add(LabelId.BlnStartMeasureTapArea, blnStartMeasureTapArea);
            mDetailLabels.Add(LabelId.LblHandEvacuate, lblHandEvacuate);
            mDetailLabels.Add(LabelId.LblDivingTimeMinute, lblDivingTimeMinute);
            mDetailLabels.Add(LabelId.LblDivingTimeSecond, lblDivingTimeSecond);
        }

        /// <summary>
        /// ラベルを配置する
        /// </summary>
        protected override void LayoutLabels()
        {
            // The platform service measures a label's height for a given width, which the label
            // layout below needs because text can wrap.
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            // Passing a height of 0 returns the watch centre itself, minus the navigation bar
            // height. Every position helper below uses this centre as its anchor, despite the
            // variable's name.
            double watchTopY = CalcWatchTopYpos(WatchCenterY, 0);

            // 説明
            var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);
            // Placed at x 0 and y 20, spanning the full width (proportional width 1) with its
            // natural height.
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(0d, 20d, 1d, AbsoluteLayout.AutoSize));
            // この差し込みを2秒押し
            var blnWorldTimeMode = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnWorldTimeMode);
            double blnWorldTimeModeWidth = blnWorldTimeMode.GetWidth();
            double blnWorldTimeModeHeight = blnWorldTimeMode.GetHeight();
            // The base-class helper turns the anchor, the two offsets and the measured balloon
            // size into the balloon's position; the tap area below reuses the same position.
            var blnWorldTimeModePos = ToScreenPositonBottomLeft(watchTopY, 140, 190, blnWorldTimeModeWidth, blnWorldTimeModeHeight);
            AbsoluteLayout.SetLayoutFlags(blnWorldTimeMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnWorldTimeMode, new Rectangle(blnWorldTimeModePos.X, blnWorldTimeModePos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // この差し込みを2秒押し クリック範囲
            var blnWorldTimeModeTapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnWorldTimeModeTapArea);
            AbsoluteLayout.SetLayoutFlags(blnWorldTimeModeTapArea, AbsoluteLayoutFlags.None);
            // The balloon itself is AutoSize, but its tap area gets an explicit width and height
            // equal to the measured balloon size, so it covers the balloon exactly.
            AbsoluteLayout.SetLayoutBounds(blnWorldTimeModeTapArea, new Rectangle(blnWorldTimeModePos.X, blnWorldTimeModePos.Y, blnWorldTimeModeWidth, blnWorldTimeModeHeight));
            // この差し込みを2秒押し
            var blnStartMeasure = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnStartMeasure);

            // GuideBalloonViewは最大幅を持つため個々で最大幅を指定する
            blnStartMeasure.MaximumWidthRequest = 130 + 6;

            // Measured after the 136 maximum width is set, so both the placement and the tap area
            // size reflect the capped width.
            double blnStartMeasureWidth = blnStartMeasure.GetWidth();
            double blnStartMeasureHeight = blnStartMeasure.GetHeight();
            // Uses the same offsets as the first balloon with the bottom-right variant, which
            // places it on the opposite side of the watch.
            var blnStartMeasurePos = ToScreenPositonBottomRight(watchTopY, 140, 190, blnStartMeasureWidth, blnStartMeasureHeight);
            AbsoluteLayout.SetLayoutFlags(blnStartMeasure, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnStartMeasure, new Rectangle(blnStartMeasurePos.X, blnStartMeasurePos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // この差し込みを2秒押し クリック範囲
            var blnStartMeasureTapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnStartMeasureTapArea);
            AbsoluteLayout.SetLayoutFlags(blnStartMeasureTapArea, AbsoluteLayoutFlags.None);
            // As with the first balloon, the tap area copies the balloon's position and measured
            // size.
            AbsoluteLayout.SetLayoutBounds(blnStartMeasureTapArea, new Rectangle(blnStartMeasurePos.X, blnStartMeasurePos.Y, blnStartMeasureWidth, blnStartMeasureHeight));
            // 針の位置を移動せる
            var lblHandEvacuate = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblHandEvacuate);
            // The width comes first, because the platform height measurement needs it to account
            // for line wrapping.
            double lblHandEvacuateWidth = GetWidth(lblHandEvacuate);
            double lblHandEvacuateHeight = dependencyUtils.GetHeight2(lblHandEvacuate, lblHandEvacuateWidth);
            // The top-left variant with a 170 offset instead of 190 places this label on the first
            // balloon's side.
            var lblHandEvacuatePos = ToScreenPositonTopLeft(watchTopY, 140, 170, lblHandEvacuateWidth, lblHandEvacuateHeight);
            AbsoluteLayout.SetLayoutFlags(lblHandEvacuate, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblHandEvacuate, new Rectangle(lblHandEvacuatePos.X, lblHandEvacuatePos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // 潜水時間（分）
            var lblDivingTimeMinute = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDivingTimeMinute);
            double lblDivingTimeMinuteWidth = GetWidth(lblDivingTimeMinute);
            double lblDivingTimeMinuteHeight = dependencyUtils.GetHeight2(lblDivingTimeMinute, lblDivingTimeMinuteWidth);
            // Mirrors the hand label with the top-right variant and the same offsets.
            var lblDivingTimeMinutePos = ToScreenPositonTopRight(watchTopY, 140, 170, lblDivingTimeMinuteWidth, lblDivingTimeMinuteHeight);
            AbsoluteLayout.SetLayoutFlags(lblDivingTimeMinute, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDivingTimeMinute, new Rectangle(lblDivingTimeMinutePos.X, lblDivingTimeMinutePos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // 潜水時間（秒）
            var lblDivingTimeSecond = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDivingTimeSecond);
            double lblDivingTimeSecondWidth = GetWidth(lblDivingTimeSecond);
            double lblDivingTimeSecondHeight = dependencyUtils.GetHeight2(lblDivingTimeSecond, lblDivingTimeSecondWidth);
            // Only one offset is passed here: the bottom-centre variant centres the label
            // horizontally, so it needs no horizontal offset.
            var lblDivingTimeSecondPos = ToScreenPositonBottomCenter(watchTopY, 122, lblDivingTimeSecondWidth, lblDivingTimeSecondHeight);
            AbsoluteLayout.SetLayoutFlags(lblDivingTimeSecond, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDivingTimeSecond, new Rectangle(lblDivingTimeSecondPos.X, lblDivingTimeSecondPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // クラス変数からGCにより参照をクリアさせる
            mDetailLabels = null;
        }

        #region ガイドテキスト -------------------------------------------
        /// <summary>
        ///  04:「プッシュボタンの操作」ページに遷移する処理
        /// </summary>
        private void View1TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // Takes the page just below the top of the navigation stack, for example index 1 when
            // three pages are open.
            DordarioContentPage page = Navigation.PageAt(Navigation.CountPages - 2);

            // Anything happens only when that page is the QXMZ1 category page; otherwise the tap
            // does nothing.
            if (page is GuideCategoryPageQXMZ1)
            {
                ((GuideCategoryPageQXMZ1)page).ChangeTab(0);
                // The category page's tab is switched to 0 before popping back, so it reappears
                // already on that tab.
                Navigation.PopTo(page);
            }
        }

        /// <summary>
        ///  14:「潜水時間・海面休息時間の測定」ページに遷移する
        /// </summary>
        private void View2TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // The tapped control and a newly created rest-time guide page are handed to the base
            // class's OnTapAction, so each tap builds a new page instance.
            OnTapAction((DordarioCompoundControl)aSender, new GuideMeasureRestTimePageQXMZ1());
        }
        #endregion------------------------------------------------------
    }
}
