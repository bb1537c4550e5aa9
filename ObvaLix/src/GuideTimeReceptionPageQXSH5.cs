/*
 * Builds the guide page that explains how the QXSH5 watch receives the time, with a single Detail
 * category. InitializeView registers the guide image and the watch view and creates the empty
 * mDetailLabels dictionary. SetLabels then adds a description, a balloon with an overlaid tap
 * area, and three labels to the Detail layout, recording each in mDetailLabels. LayoutLabels reads
 * those entries back, positions each relative to the watch centre at y 316, and finally drops the
 * dictionary, so the three methods must run in that order.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    /// <summary>
    /// 時刻受信のガイド画面
    /// </summary>
	internal class GuideTimeReceptionPageQXSH5 : GuideSubPage
    {
		#region Constructor

		// 詳細部のラベルにアクセスするID
		private enum LabelId
        {
            /// <summary>
            /// Keys into mDetailLabels. SetLabels adds each one once with Dictionary.Add, so a
            /// second SetLabels on the same dictionary would throw on a duplicate key.
            /// </summary>
            LblDescription,             // ラベルの説明
            BlnDisconnect,              // ショートプッシュ
            BlnDisconnectTapArea,       // ショートプッシュタップエリア
            BlnPreparation,             // ラベル１
            BlnCompletion1,             // ラベル２
            BlnCompletion2,             // ラベル３
        }
        // 表示するカテゴリ
        private static readonly List<CateId> mCategories =
            new List<CateId>(){ CateId.Detail}; 
		// 詳細部に表示するラベル
		private Dictionary<LabelId , View> mDetailLabels;
        // ウォッチトップのYpos計算
        private static double CalcWatchTopYpos( double aCenterY , double aHeight)
        {
            // The fixed 61.5 is subtracted here and added back by both callers in InitializeView.
            // For example, centre 316 and height 432 gives 316 - 216 - bars - 61.5, and after
            // adding 61.5 the result is 100 minus the status and navigation bar heights.
            return aCenterY
                - aHeight / 2.0
                - DordarioViewConstants.STATUS_BAR_HEIGHT
                - DordarioViewConstants.NAVIGATION_BAR_HEIGHT
                - 61.5;
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public GuideTimeReceptionPageQXSH5() { }
        /// <summary>
        /// 画面の名称
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                // The same resource string is also used as the page Title in InitializeView.
                return Resx.AppResources.guide_time_adjustment;
            }
        }
        /// <summary>
        /// カテゴリを返す
        /// </summary>
        /// <returns></returns>
        protected override List<CateId> Categories()
        {
            // Returns the one static list, so every instance of this page shares it.
            return mCategories;
        }

        /// <summary>
        /// 詳細部の高さを返す
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 493.5;
        }

        #endregion


        #region 画面初期化

        /// <summary>
        /// 画面初期化を行う.
        /// </summary>
        protected override void InitializeView()
        {
            Title = Resx.AppResources.guide_time_adjustment;
            // カテゴリ
            Dictionary<CateId, GuideContent> cateIdDict = new Dictionary<CateId, GuideContent>
            {
                { 
                     CateId.Detail , new GuideContent(){
                        CategoryName = "" ,
                        ImageSourceName = "qx_sh5_guide_cate_adjust" ,
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos( 316.0 , 432.0 ) + 61.5 ,
                        ImageWidth = 290.0 ,
                        ImageHeight = 432.0 ,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional,
                    }
                },
            };
            // Supplies content only for CateId.Detail, which is the only category Categories
            // returns.
            SetGuideContent(cateIdDict);
            // ウォッチビュー
            var watch = WatchView.Create(WatchConstants.WatchModel.QXSH5, WatchView.WatchMode.GuideDetail_TimeRecept);
            // With XProportional, x = 0.5 centres the 272-wide watch horizontally. Centre 316 and
            // height 490 give a top of 71 minus the bar heights.
            AbsoluteLayout.SetLayoutBounds(watch, new Rectangle(0.5, CalcWatchTopYpos( 316.0 , 490.0 ) + 61.5 , 272, 490));
            AbsoluteLayout.SetLayoutFlags(watch, AbsoluteLayoutFlags.XProportional);
            SetWatchView(watch);
            // ラベル配列初期化
            mDetailLabels = new Dictionary< LabelId , View >();
		}

        /// <summary>
        /// ラベルを設定する
        /// </summary>
        protected override void SetLabels()
        {
            #region ラベル
            // 説明ラベル
            var lblDescription = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_time_is_obtained_from_the_smartphone,
                AutomationId = "ATLabel_DetailLabel",
                Style = GuideStyle.GuideDescriptionStyle(),
            };
            // This call reaches the layout through the mDetailLayouts field, while the following
            // calls use DetailLayouts(). Both index CateId.Detail.
            mDetailLayouts[CateId.Detail].Children.Add(lblDescription);

            // ショートプッシュ
            var lblDisconnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_disconnect,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblDisconnect);

            // ショートプッシュタップエリア
            var tapAreaDisconnect = new DordarioCompoundControl
            {
                AutomationId = "ATControl_Detail1",
            };
            // The click forwards the tapped control and a null argument to OnTapAction.
            tapAreaDisconnect.Clicked += (sender, e) => OnTapAction((DordarioCompoundControl)sender, null);
            // The tap area is added after the balloon, so it sits above it in the child order.
            // LayoutLabels gives both the same position and size, so taps on the balloon reach
            // this control.
            DetailLayouts()[CateId.Detail].Children.Add(tapAreaDisconnect);

            // ラベル１
            var lblPreparation = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_1_connecting,
                AutomationId = "ATLabel_Label2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            // The text is aligned to the end because LayoutLabels anchors this label by its
            // bottom-right corner.
            DetailLayouts()[CateId.Detail].Children.Add(lblPreparation);

            // ラベル２
            var lblCompletion1 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_2_time_obtained + "\n  " + Resx.AppResources.guide_point_memory,
                AutomationId = "ATLabel_Label3",
                Style = GuideStyle.GuideLabelStyle(),
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblCompletion1);

            // ラベル３
            var lblCompletion2 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_2_time_obtained + "\n  " + Resx.AppResources.guide_point_memory,
                AutomationId = "ATLabel_Label4",
                Style = GuideStyle.GuideLabelStyle(),
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblCompletion2);
            #endregion

            // These entries are the only way LayoutLabels finds the views, so any new view must be
            // added both to the layout and here.
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.BlnDisconnect, lblDisconnect);
            mDetailLabels.Add(LabelId.BlnDisconnectTapArea, tapAreaDisconnect);
            mDetailLabels.Add(LabelId.BlnPreparation, lblPreparation);
            mDetailLabels.Add(LabelId.BlnCompletion1, lblCompletion1);
            mDetailLabels.Add(LabelId.BlnCompletion2, lblCompletion2);
        }
        /// <summary>
        /// ラベルの配置を行う
        /// </summary>
        protected override void LayoutLabels()
        {
            var dependency = DependencyService.Get<IDependencyUtils>();
            // 共通判定
            double layoutY = 316.0 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;
            Point ScreenPosition;

            #region ラベルの配置

            // ラベル
            var lblDescription = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(0.0, 45.0, 1, AbsoluteLayout.AutoSize)); 

            // ショートプッシュ
            var lblDisconnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnDisconnect);
            // The balloon's own measured size is kept so that the tap area, laid out below,
            // matches it exactly.
            double BalloonLifeTimeTextWidth = lblDisconnect.GetWidth();
            double BalloonLifeTimeTextHeight = lblDisconnect.GetHeight();
            ScreenPosition = GuideCategoryPage.ToScreenPositonBottomLeft(layoutY, 140, 210, BalloonLifeTimeTextWidth, BalloonLifeTimeTextHeight);
            AbsoluteLayout.SetLayoutFlags(lblDisconnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDisconnect, new Rectangle(ScreenPosition.X, ScreenPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // ショートプッシュのタップ領域
            var tapAreaDisconnect = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnDisconnectTapArea);
            AbsoluteLayout.SetLayoutFlags(tapAreaDisconnect, AbsoluteLayoutFlags.None);
            // Unlike the balloon's AutoSize bounds, the tap area needs explicit width and height,
            // because it has no content to size itself from.
            AbsoluteLayout.SetLayoutBounds(tapAreaDisconnect, new Rectangle(ScreenPosition.X, ScreenPosition.Y, BalloonLifeTimeTextWidth, BalloonLifeTimeTextHeight));

            // ラベル１
            var lblPreparation = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnPreparation);
            // The same fixed width is used to measure the height and as the layout width, so the
            // measured height matches the wrapped text.
            double PreparationTimeTextWidth = 110.0;
            // The measured height is passed only to the positioning helper. The label itself is
            // laid out with AutoSize height.
            var LblPreparationHeight = dependency.GetHeight2(lblPreparation, PreparationTimeTextWidth);
            ScreenPosition = GuideCategoryPage.ToScreenPositonBottomRight(layoutY, 120, 145, PreparationTimeTextWidth, LblPreparationHeight);
            AbsoluteLayout.SetLayoutFlags(lblPreparation, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblPreparation, new Rectangle(ScreenPosition.X, ScreenPosition.Y, PreparationTimeTextWidth, AbsoluteLayout.AutoSize));

            // ラベル２
            var lblCompletion1 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnCompletion1);
            // The measured height and offsets (120, 145) match those of the preparation label, but
            // the label is anchored bottom-left instead of bottom-right.
            double CompletionTimeTextWidth1 = 110.0;
            var LblCompletionHeight1 = dependency.GetHeight2(lblCompletion1, CompletionTimeTextWidth1);
            ScreenPosition = GuideCategoryPage.ToScreenPositonBottomLeft(layoutY, 120, 145, CompletionTimeTextWidth1, LblCompletionHeight1);
            AbsoluteLayout.SetLayoutFlags(lblCompletion1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblCompletion1, new Rectangle(ScreenPosition.X, ScreenPosition.Y, CompletionTimeTextWidth1, AbsoluteLayout.AutoSize));

            // ラベル３
            var lblCompletion2 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.BlnCompletion2);
            // The width fills from the -57 offset used below to the right edge, minus a 10 margin.
            // For example, a content width of 375 gives 187.5 - 57 - 10 = 120.5.
            double CompletionTimeTextWidth2 = App.Model.Navigation.ContentsArea.Width / 2 - 57 - 10.0;
            var LblCompletionHeight2 = dependency.GetHeight2(lblCompletion2, CompletionTimeTextWidth2);
            // This is the only label anchored by its top-left corner, with a negative x offset.
            ScreenPosition = GuideCategoryPage.ToScreenPositonTopLeft(layoutY, -57, 136, CompletionTimeTextWidth2, LblCompletionHeight2);
            AbsoluteLayout.SetLayoutFlags(lblCompletion2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblCompletion2, new Rectangle(ScreenPosition.X, ScreenPosition.Y, CompletionTimeTextWidth2, AbsoluteLayout.AutoSize));
            #endregion

            // Once the layout is applied, the dictionary is released. Calling SetLabels or
            // LayoutLabels again without InitializeView would then find no dictionary.
            mDetailLabels = null;
        }

        #endregion
    }
}
