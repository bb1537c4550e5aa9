/*
 * Lays out a widget with a round target mark at the bottom-left and a guide-line image running up
 * and right from the target's centre to a point button and a description button at the top. The
 * children are created on the first UpdateLayout call, then removed and re-added on every call.
 * Dive time and count are cached so that a description created later still receives them. Clicks
 * on the point button, the description and the target are all re-raised as this view's Clicked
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
    /// 演出タイプノース用ウィジェット.
    /// </summary>
    internal class HomeMissionNorthViewQXMZ1 : AbsoluteLayout
    {
        /// <summary>
        /// フォントデザイン.
        /// </summary>
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        /// <summary>
        /// ポイントボタン.
        /// </summary>
        private HomeMissionPointButtonQXMZ1 PointButton { get; set; }

        /// <summary>
        /// 説明ボタン.
        /// </summary>
        private HomeMissionDescriptionButtonQXMZ1 Description { get; set; }

        /// <summary>
        /// ガイド線画像.
        /// </summary>
        private DordarioAnimatableImage GuideImage { get; set; }

        /// <summary>
        /// 地点マーク.
        /// </summary>
        private HomeMissionTargetButtonQXMZ1 TargetMark { get; set; }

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
                // The value counts minutes: 600,000,000 ticks of 100 ns is 60 s, so 90 becomes 1 h
                // 30 min. Before the first UpdateLayout, only the cached field is set.
                if (Description != null) Description.TotalTime = new TimeSpan(value * 600000000L);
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
                if (Description != null) Description.TotalDive = value;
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
            // The 75-square target is pinned to the bottom-left, so its centre lies 37.5 above the
            // bottom. This depends on the HeightRequest set by UpdateLayout.
            get { return HeightRequest - 37.5; }
        }

        /// <summary>
        /// 演出守設定のウィジェット.
        /// Mission と Home で使用.
        /// </summary>
        public HomeMissionNorthViewQXMZ1() : base()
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
        ~HomeMissionNorthViewQXMZ1()
        {
            // Handlers are detached before the references to their sources are cleared.
            if (PointButton != null) PointButton.Clicked -= ButtonPoint_Clicked;
            if (TargetMark != null) TargetMark.Clicked -= ButtonPoint_Clicked;
            if (Description != null) Description.Clicked -= ButtonPoint_Clicked;

            PointButton = null;
            TargetMark = null;
            GuideImage = null;
            Description = null;
        }

        /// <summary>
        /// レイアウト更新処理.
        /// </summary>
        /// <param name="aIsChina">TRUE:中国/アフリカ方面、FALSE:それ以外.</param>
        internal void UpdateLayout(bool aIsChina)
        {
            // Clearing first lets the method run repeatedly without adding the same views twice.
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
                Description.TotalTime =new TimeSpan(totalTime * 600000000L);
                Description.TotalDive = totalDive;
            }

            if (GuideImage == null)
            {
                GuideImage = new DordarioAnimatableImage(218.0, 74.0)
                {
                    Source = "qx_mz1_dl_northline"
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

            {
                // Subtracting the left margin keeps the button's content starting at X 109.5,
                // whatever its margin.
                double x = 109.5 - PointButton.Margin.Left;

                AbsoluteLayout.SetLayoutFlags(PointButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(PointButton, new Rectangle(x, 0.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                Children.Add(PointButton);
            }

            {
                double x = 109.5 - Description.Margin.Left;

                AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
                // The description sits directly below the point button, at a Y equal to the
                // button's HeightRequest.
                AbsoluteLayout.SetLayoutBounds(Description, new Rectangle(x, PointButton.HeightRequest, Description.WidthRequest, AbsoluteLayout.AutoSize));
                Children.Add(Description);
            }

            AbsoluteLayout.SetLayoutFlags(GuideImage, AbsoluteLayoutFlags.None);
            // The guide starts at X 37.5, the target's centre; 37.5 + 218 gives the 255.5 width
            // set below.
            AbsoluteLayout.SetLayoutBounds(GuideImage, new Rectangle(37.5, PointButton.HeightRequest, 218d, 74));
            Children.Add(GuideImage);


            AbsoluteLayout.SetLayoutFlags(TargetMark, AbsoluteLayoutFlags.PositionProportional);
            // Proportional (0, 1) pins the target to the bottom-left corner.
            AbsoluteLayout.SetLayoutBounds(TargetMark, new Rectangle(0, 1, 75.0, 75.0));
            Children.Add(TargetMark);

            WidthRequest = 255.5d;
            // Height = point button + 74 guide + 37.5, which puts the target's centre on the
            // guide's bottom edge. With a 40-high button, the height is 151.5 and both lie at 114.
            HeightRequest = PointButton.HeightRequest + 74.0d + 37.5d;
            // For the China/Africa case, opacity hides the guide and target while they keep their
            // place in the layout.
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
            // Re-raised with this view as sender, so listeners see only the original arguments,
            // not which child was tapped.
            Clicked?.Invoke(this, aArg);
        }
    }
}
