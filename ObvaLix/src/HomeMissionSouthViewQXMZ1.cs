/*
 * Lays out the vertical mirror of the north widget: the target mark sits at the top-left, and the
 * guide-line image runs down and right from its centre. A point button sits above the guide's end
 * and a description button below it. The child views are readable by callers, created on the first
 * UpdateLayout call and re-added on each later call. Dive time and count are cached until the
 * description exists, and clicks on any of the three buttons are re-raised as this view's Clicked
 * event.
 */
using System;

using Xamarin.Forms;

using ObvaLix.Resx;

using DordarioEventLogger;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// 演出タイプサウス用ウィジェット.
    /// </summary>
    internal class HomeMissionSouthViewQXMZ1 : AbsoluteLayout
    {
        /// <summary>
        /// フォントデザイン.
        /// </summary>
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        /// <summary>
        /// ポイントボタン.
        /// </summary>
        internal HomeMissionPointButtonQXMZ1 PointButton { get; private set; }

        /// <summary>
        /// 説明ボタン.
        /// </summary>
        internal HomeMissionDescriptionButtonQXMZ1 Description { get; private set; }

        /// <summary>
        /// ガイド線画像.
        /// </summary>
        internal DordarioAnimatableImage GuideImage { get; private set; }

        /// <summary>
        /// 地点マーク.
        /// </summary>
        internal HomeMissionTargetButtonQXMZ1 TargetMark { get; private set; }

        /// <summary>
        /// 潜った時間.
        /// </summary>
        private long totalTime;

        /// <summary>
        /// 潜った回数.
        /// </summary>
        private long totalDive;

        /// <summary>
        /// 地点ボタン押下通知.
        /// </summary>
        internal event EventHandler Clicked;

        /// <summary>
        /// 潜った時間のプロパティ.
        /// </summary>
        internal long TotalTime
        {
            set
            {
                totalTime = value;
                if (Description != null)
                {
                    // Minutes to ticks: 600,000,000 ticks is one minute, so 30 becomes 30 min.
                    Description.TotalTime = new TimeSpan(value * 600000000L);
                }
            }
        }

        /// <summary>
        /// 潜った回数を設定する
        /// </summary>
        internal long TotalDive
        {
            set
            {
                totalDive = value;
                if (Description != null)
                {
                    // Skipped before the first UpdateLayout; the cached count is applied when the
                    // description is created.
                    Description.TotalDive = value;
                }
            }
        }

        /// <summary>
        /// 地点の中心からの横オフセット.
        /// </summary>
        internal double TargetOffsetX
        {
            get { return 37.5; }
        }

        /// <summary>
        /// 地点の中心からの縦オフセット.
        /// </summary>
        internal double TargetOffsetY
        {
            // The target is pinned at (0, 0) with size 75, so both offsets are fixed at its centre
            // and do not depend on the height.
            get { return 37.5; }
        }

        /// <summary>
        /// 演出守設定のウィジェット.
        /// Mission と Home で使用.
        /// </summary>
        public HomeMissionSouthViewQXMZ1() : base()
        {
            var theme = Application.Current as IBraroVex;
            if (theme != null)
            {
                var resources = theme.GetTheme();
            }
        }

        /// <summary>
        /// ボタン押下処理の登録を解除する.
        /// </summary>
        ~HomeMissionSouthViewQXMZ1()
        {
            if (TargetMark != null) TargetMark.Clicked -= ButtonPoint_Clicked;
            if (PointButton != null) PointButton.Clicked -= ButtonPoint_Clicked;
            if (Description != null) Description.Clicked -= ButtonPoint_Clicked;

            TargetMark = null;
            PointButton = null;
            GuideImage = null;
            Description = null;
        }

        /// <summary>
        /// レイアウト更新処理.
        /// </summary>
        /// <param name="aIsChina">TRUE:中国/アフリカ方面、FALSE:それ以外.</param>
        internal void UpdateLayout(bool aIsChina)
        {
            // Clearing first lets repeated calls re-add the same cached views without duplicating
            // them.
            for (int i = Children.Count - 1; i >= 0; --i)
            {
                Children.RemoveAt(i);
            }

            if (PointButton == null)
            {
                PointButton = new HomeMissionPointButtonQXMZ1()
                {
                    AutomationId = "ATButton_LastPointNorth"
                };
                PointButton.Clicked += ButtonPoint_Clicked;
                PointButton.UpdateLayout(AppResources.last_point, false);
            }

            if (Description == null)
            {
                Description = new HomeMissionDescriptionButtonQXMZ1(false)
                {
                    AutomationId = "ATButton_DescriptionNorth"
                };
                Description.Clicked += ButtonPoint_Clicked;
                Description.UpdateLayout();
                Description.TotalTime = new TimeSpan(totalTime * 600000000L);
                Description.TotalDive = totalDive;
            }

            if (GuideImage == null)
            {
                GuideImage = new DordarioAnimatableImage(218.0, 73.0)
                {
                    Source = "qx_mz1_dl_southline"
                };
            }

            if (TargetMark == null)
            {
                TargetMark = new HomeMissionTargetButtonQXMZ1()
                {
                    WidthRequest = 75.0d,
                    HeightRequest = 75.0d
                };
                TargetMark.Clicked += ButtonPoint_Clicked;
            }

            // The target is added first, so the guide and buttons added after it draw above it.
            AbsoluteLayout.SetLayoutFlags(TargetMark, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(TargetMark, new Rectangle(0, 0, 75.0, 75.0));
            Children.Add(TargetMark);

            AbsoluteLayout.SetLayoutFlags(GuideImage, AbsoluteLayoutFlags.None);
            // The guide begins at the target's centre (37.5, 37.5) and ends at Y 110.5.
            AbsoluteLayout.SetLayoutBounds(GuideImage, new Rectangle(37.5, 37.5, 218, 73));
            Children.Add(GuideImage);

            {
                // Here the left margin is added. The button's bottom edge is placed at Y 107.5, so
                // a 40-high button gets Y 67.5.
                double x = 109.5 + PointButton.Margin.Left;
                double y = 107.5 - PointButton.HeightRequest;

                AbsoluteLayout.SetLayoutFlags(PointButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(PointButton, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                Children.Add(PointButton);
            }

            {
                double x = 109.5 - Description.Margin.Left;
                // The description starts 3 below 107.5, at the guide's bottom edge of 110.5.
                double y = 107.5 + 3;

                AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Description, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                Children.Add(Description);
            }

            WidthRequest = 255.5d;
            // Height = point button + 73 guide + 37.5; with a 40-high button this is 150.5.
            HeightRequest = PointButton.HeightRequest + 73 + 37.5;
            // For the China/Africa case, the guide and target are hidden by opacity while keeping
            // their layout positions.
            GuideImage.Opacity = aIsChina ? 0.0d : 1.0d;
            TargetMark.Opacity = aIsChina ? 0.0d : 1.0d;
        }

        /// <summary>
        /// 地点ボタン押下処理.
        /// .
        /// </summary>
        /// <param name="aSender">呼び出し元オブジェクトの参照</param>
        /// <param name="aArg">呼び出し元オブジェクトからの引数</param>
        private void ButtonPoint_Clicked(object aSender, EventArgs aArg)
        {
            // Re-raised with this view as sender, so all three children reach listeners as one
            // event.
            Clicked?.Invoke(this, aArg);
        }
    }
}
