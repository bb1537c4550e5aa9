/*
 * Lays out a round target at the top and a guide-line image that starts halfway down it, with a
 * point button and a description button at the line's lower end, all inside a view 255.5 wide.
 * UpdateLayout builds every control. It must run before the Timestamp, Latitude, Longitude and
 * label setters or SetOpacityForAnimation, which otherwise hit null, though TargetOffsetY does not
 * need it. Taps on the target, point button or description all reach ButtonPoint_Clicked and are
 * raised again as this view's Clicked. Repeated UpdateLayout calls unhook the old controls and
 * rebuild the children.
 */
using System;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace ObvaLix
{
    /// <summary>
    /// 南側の地点表示。
    /// 上部にターゲットを置き、その下のガイド線の先に地点ボタンを配置する。
    /// </summary>
    internal class HomeMissionSouthViewQXSB1 : RelativeLayout
    {
        /// <summary>
        /// タップイベント。
        /// </summary>
        internal event EventHandler Clicked;

        /// <summary>
        /// 地点ボタン
        /// </summary>
        internal HomeMissionPointButtonQXSB1 PointButton
        {
            get; private set;
        }

        /// <summary>
        /// ガイド線画像
        /// </summary>
        internal DordarioAnimatableImage GuideImage
        {
            get; private set;
        }

        /// <summary>
        /// ターゲットマーク
        /// </summary>
        internal HomeMissionTargetButtonQXSB1 TargetMark
        {
            get; private set;
        }

        /// <summary>
        /// ロケーションラベル
        /// </summary>
        internal HomeMissionDescriptionButton Description
        {
            get; private set;
        }

        /// <summary>
        /// 表示する記録の時刻。
        /// </summary>
        internal DateTime Timestamp
        {
            set
            {
                this.Description.Timestamp = value;
            }
        }

        /// <summary>
        /// ターゲットの緯度。
        /// </summary>
        internal double Latitude
        {
            set
            {
                this.Description.Latitude = value;
            }
        }

        /// <summary>
        /// ターゲットの経度。
        /// </summary>
        internal double Longitude
        {
            set
            {
                this.Description.Longitude = value;
            }
        }

        /// <summary>
        /// タップターゲットの長さからTargetまでのの長さ
        /// </summary>
        internal double TargetOffsetX
        {
            // The target spans x 180.5..255.5, so its centre x is 218, which is also the guide
            // image's width and right edge.
            get { return GUIDE_OFFSET_WIDTH; }
        }

        /// <summary>
        /// タップターゲットの長さからTargetまでのの長さ
        /// </summary>
        internal double TargetOffsetY
        {
            // This is the centre y of the target, which is placed at y 0; it is a constant, so it
            // works before UpdateLayout.
            get { return TAPPER_SIZE / 2; }
        }

        /// <summary>
        /// 場所名
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                this.Description.Opacity = value;
            }
        }

        /// <summary>
        /// 場所名
        /// </summary>
        internal double LabelTranslationX
        {
            set
            {
                this.Description.TranslationX = value;
            }
        }

        public HomeMissionSouthViewQXSB1()
        {
            if (Application.Current is IBraroVex icasio)
            {
                var theme = icasio.GetTheme();
            }
        }

        /// <summary>
        /// The finalizer detaches the handlers only from the controls that UpdateLayout has
        /// created, so it also runs safely when UpdateLayout was never called.
        /// </summary>
        ~HomeMissionSouthViewQXSB1()
        {
            if (TargetMark != null) TargetMark.Clicked -= ButtonPoint_Clicked;
            if (PointButton != null) PointButton.Clicked -= ButtonPoint_Clicked;
            if (Description != null) Description.Clicked -= ButtonPoint_Clicked;
            TargetMark = null;
            PointButton = null;
            GuideImage = null;
            Description = null;
        }

        public void UpdateLayout(bool aIsChina)
        {
            // Handlers come off the previous controls before those controls are discarded, so a
            // rebuild leaves no old control forwarding taps here.
            if (this.TargetMark != null)
            {
                this.TargetMark.Clicked -= this.ButtonPoint_Clicked;
            }
            if (this.PointButton != null)
            {
                this.PointButton.Clicked -= this.ButtonPoint_Clicked;
            }
            if (this.Description != null)
            {
                this.Description.Clicked -= this.ButtonPoint_Clicked;
            }

            // Removing from the end keeps the indexes still to be visited from shifting.
            for (var i = this.Children.Count - 1; i >= 0; --i)
            {
                this.Children.RemoveAt(i);
            }

            this.TargetMark = new HomeMissionTargetButtonQXSB1
            {
                WidthRequest = TAPPER_SIZE,
                HeightRequest = TAPPER_SIZE,
            };
            this.TargetMark.Clicked += this.ButtonPoint_Clicked;

            this.GuideImage = new DordarioAnimatableImage(GUIDE_OFFSET_WIDTH, GUIDE_OFFSET_HEGHT)
            {
                WidthRequest = GUIDE_OFFSET_WIDTH,
                HeightRequest = GUIDE_OFFSET_HEGHT,
                Source = "qx_sb1_ms_southline",
            };
            this.PointButton = new HomeMissionPointButtonQXSB1
            {
                AutomationId = "ATButton_LastPointSouth",
            };
            //地点
            this.PointButton.UpdateLayout(AppResources.last_point, false);
            this.PointButton.Clicked += this.ButtonPoint_Clicked;

            this.Description = new HomeMissionDescriptionButton(true);
            this.Description.Clicked += this.ButtonPoint_Clicked;
            this.Description.UpdateLayout(aIsChina);
            this.WidthRequest = WIDTH_ALL_MARGIN;
            // The height adds the guide's 37.5 top offset, its 44 height and the 10 gap to the
            // description's requested height, giving 91.5 + Description.HeightRequest. It is read
            // after Description.UpdateLayout has run.
            this.HeightRequest = GUIDE_OFFSET_HEGHT
                + COMPLAIN_PADDING8 + GUIDE_Y_PADDING + Description.HeightRequest;
            #region
            {
                var constX = Constraint.Constant(TAPPAR_NORTH_X);
                var constY = Constraint.Constant(TAPPER_NORTH_Y);
                var constWidth = Constraint.Constant(TAPPER_SIZE);
                // Placed at x 180.5 and y 0, the 75-wide target is centred on (218, 37.5).
                this.Children.Add(this.TargetMark, constX, constY, constWidth, constWidth);
            }
            {
                // The guide begins at y 37.5, the target's centre line, so its top-right corner
                // meets the target's centre.
                var constY = Constraint.Constant(GUIDE_Y_PADDING);
                var constX = Constraint.Constant(GUIDE_OFFSET_WIDTH_WIDTH);
                var constWidth = Constraint.Constant(GUIDE_OFFSET_WIDTH);
                var constHeigth = Constraint.Constant(GUIDE_OFFSET_HEGHT);
                this.Children.Add(this.GuideImage, constX, constY, constWidth, constHeigth);
            }
            {
                var constX = Constraint.Constant(5);
                var constWidth = Constraint.Constant(this.WidthRequest - 5);
                var constY = Constraint.RelativeToView(this.GuideImage, (parent, sibling) =>
                {
                    // This puts the button's OffsetBottom point at 37.5 + 44 - 14 = 67.5, which is
                    // 14 above the guide's end at 81.5.
                    return sibling.Y + sibling.Height
                        - (14 + this.PointButton.OffsetBottom);
                });
                this.Children.Add(this.PointButton, constX, constY, constWidth);
            }
            {
                var constX = Constraint.Constant(GUIDE_OFFSET_WIDTH_WIDTH);
                var constY = Constraint.RelativeToView(this.GuideImage, (parent, sibling) =>
                        {
                            // The description starts at the guide's end of 81.5, minus 1, plus the
                            // 10 gap and the platform margin, less its own OffsetTop. On Android
                            // that is 81.5 - 1 + 10 - 1.5 = 89 before OffsetTop.
                            return sibling.Y + sibling.Height - 1 + COMPLAIN_PADDING8
                               + DESC_TOP_MARGIN - this.Description.OffsetTop;
                        });
                this.Children.Add(this.Description, constX, constY);
            }
            #endregion
        }

        /// <summary>
        /// アニメーション時の透明度更新
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            // All four controls fade together, whereas LabelOpacity touches only the description.
            this.PointButton.Opacity = aOpacity;
            this.TargetMark.Opacity = aOpacity;
            this.GuideImage.Opacity = aOpacity;
            this.Description.Opacity = aOpacity;
        }

        /// <summary>
        /// 地点ボタンのタップ。
        /// </summary>
        /// <param name="aSender">送信者。</param>
        /// <param name="aArg">イベント関連情報。</param>
        private void ButtonPoint_Clicked(object aSender, EventArgs aArg)
        {
            // The event is raised again with this view as sender, so the original control that was
            // tapped is not passed on.
            this.Clicked?.Invoke(this, aArg);
        }

        #region
        /// <summary>
        /// フォントの種類。
        /// </summary>
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;
        private static readonly double DESC_TOP_MARGIN = Device.OnPlatform(-2.45d, -1.5, 0d);
        private const double GUIDE_OFFSET_WIDTH = 218d;
        private const double GUIDE_OFFSET_HEGHT = 44d;
        private const double TAPPER_SIZE = 75d;
        private const double WIDTH_ALL_MARGIN = 255.5d;
        private const double TAPPAR_NORTH_X = 180.5d;
        private const double TAPPER_NORTH_Y = 0d;
        private const double GUIDE_Y_PADDING = 37.5d;
        private const double GUIDE_OFFSET_WIDTH_WIDTH = 0d;
        private const double COMPLAIN_PADDING8 = 10d;
        #endregion
    }
}
