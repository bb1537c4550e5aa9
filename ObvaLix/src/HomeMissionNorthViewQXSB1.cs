/*
 * Stacks a point button, a guide-line image and a round target so that the target's centre lands
 * on the guide image's lower-right corner, with a description button under the line. The
 * constructor builds nothing. UpdateLayout creates all four controls, and the property setters,
 * TargetOffsetY and SetOpacityForAnimation need it to have run first or they dereference null.
 * Taps on every control go through ButtonPoint_Clicked and are raised again as this view's
 * Clicked. Calling UpdateLayout again detaches the old handlers and replaces every child.
 */
using System;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace ObvaLix
{
    /// <summary>
    /// 北側の地点表示。
    /// 上部に地点ボタン、その下にガイド線を置き、ガイド線の下端にターゲットを配置する。
    /// </summary>
    internal class HomeMissionNorthViewQXSB1 : RelativeLayout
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
            // The target's left edge is at 180.5 and it is 75 wide, so its centre x is 180.5 +
            // 37.5 = 218, the guide's width; this value is that centre's x within the view.
            get { return GUIDE_OFFSET_WIDTH; }
        }

        /// <summary>
        /// タップターゲットの長さからTargetまでのの長さ
        /// </summary>
        internal double TargetOffsetY
        {
            // The point button sits at y 0, so its OffsetBottom plus the 10 gap plus the 73 guide
            // height gives the guide's bottom, where the target's centre falls (guide bottom -
            // 37.5 + 75/2). PointButton must already exist.
            get { return PointButton.OffsetBottom + 10 + GUIDE_OFFSET_HEGHT; }
        }

        /// <summary>
        /// 場所名
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                // Only the description fades; the point button, guide and target keep their
                // opacity.
                Description.Opacity = value;
            }
        }

        /// <summary>
        /// 場所名
        /// </summary>
        internal double LabelTranslationX
        {
            set
            {
                Description.TranslationX = value;
            }
        }

        public HomeMissionNorthViewQXSB1()
        {
            if (Application.Current is IBraroVex icasio)
            {
                var theme = icasio.GetTheme();
            }
        }

        public void UpdateLayout(bool aIsChina)
        {
            // Old handlers are removed before their controls are dropped, so controls left over
            // from an earlier call no longer forward taps into this view.
            if (this.PointButton != null)
            {
                this.PointButton.Clicked -= this.ButtonPoint_Clicked;
            }
            if (this.TargetMark != null)
            {
                this.TargetMark.Clicked -= this.ButtonPoint_Clicked;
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
            this.PointButton = new HomeMissionPointButtonQXSB1
            {
                AutomationId = "ATButton_LastPointNorth",
            };
            this.PointButton.Clicked += this.ButtonPoint_Clicked;
            //地点
            this.PointButton.UpdateLayout(AppResources.last_point, false);
            this.GuideImage = new DordarioAnimatableImage(GUIDE_OFFSET_WIDTH, GUIDE_OFFSET_HEGHT)
            {
                WidthRequest = GUIDE_OFFSET_WIDTH,
                HeightRequest = GUIDE_OFFSET_HEGHT,
                Source = "qx_sb1_ms_northline",
            };
            this.TargetMark = new HomeMissionTargetButtonQXSB1
            {
                WidthRequest = TAPPER_SIZE,
                HeightRequest = TAPPER_SIZE,
            };
            this.TargetMark.Clicked += this.ButtonPoint_Clicked;

            this.Description = new HomeMissionDescriptionButton(false);
            this.Description.Clicked += this.ButtonPoint_Clicked;
            this.Description.UpdateLayout(aIsChina);
            this.WidthRequest = WIDTH_ALL_MARGIN;
            // The height is the point button, the 10 gap and the 73 guide, plus 37.5 for the half
            // of the 75 target that hangs below the guide's end.
            this.HeightRequest = this.PointButton.HeightRequest + 10 + GUIDE_OFFSET_HEGHT
                    + TAPPER_NORTH_Y_PADDING;
            #region
            {
                var constY = Constraint.Constant(POINT_TORF_PADDIN_TOP);
                var constX = Constraint.Constant(TARGET_X_POSITION);
                // The button starts 5 from the left and spans the remaining 250.5 of the 255.5
                // width.
                var constWidth = Constraint.Constant(this.WidthRequest - TARGET_X_POSITION);
                this.Children.Add(this.PointButton, constX, constY, constWidth);
            }
            {
                var constX = Constraint.Constant(GUIDE_OFFSET_WIDTH_WIDTH);
                // The constraint is evaluated at layout time, so the guide follows the button's
                // actual Y; this 10 gap matches the 10 used in TargetOffsetY and HeightRequest.
                var constY = Constraint.RelativeToView(this.PointButton, (parent, sibling) =>
                   {
                       return sibling.Y + ((HomeMissionPointButtonQXSB1)sibling).OffsetBottom + COMPLAIN_PADDING8;
                   });
                var constWidth = Constraint.Constant(GUIDE_OFFSET_WIDTH);
                var constHeigth = Constraint.Constant(GUIDE_OFFSET_HEGHT);
                this.Children.Add(this.GuideImage, constX, constY, constWidth, constHeigth);
            }
            {
                var constX = Constraint.Constant(TAPPAR_NORTH_X);
                var constY = Constraint.RelativeToView(this.GuideImage, (parent, sibling) =>
                {
                    // Raising the target by 37.5, half its 75 size, centres it vertically on the
                    // guide's bottom edge.
                    return sibling.Y + sibling.Height - TAPPER_NORTH_Y_PADDING;
                });
                var constWidth = Constraint.Constant(TAPPER_SIZE);
                this.Children.Add(this.TargetMark, constX, constY, constWidth, constWidth);
            }
            {
                var constX = Constraint.Constant(GUIDE_OFFSET_WIDTH_WIDTH);
                var constY = Constraint.RelativeToView(this.GuideImage, (parent, sibling) =>
                {
                    // The description sits 4 - 1 + 10 = 13 below the guide's top, plus a platform
                    // margin and minus its own OffsetTop. Device.OnPlatform makes that margin
                    // -2.45 on iOS, -1.5 on Android and 0 on Windows Phone.
                    return sibling.Y + GUIDE_Y_PADDING - 1 + COMPLAIN_PADDING8
                    + DESC_TOP_MARGIN - this.Description.OffsetTop;
                });
                // Only the position is constrained, so the description keeps its own measured
                // size.
                this.Children.Add(this.Description, constX, constY);
            }
            #endregion
        }

        /// <summary>
        /// The finalizer detaches the handlers only from the controls that UpdateLayout has
        /// created, so it also runs safely when UpdateLayout was never called.
        /// </summary>
        ~HomeMissionNorthViewQXSB1()
        {
            if (this.PointButton != null)
            {
                this.PointButton.Clicked -= this.ButtonPoint_Clicked;
            }
            if (this.TargetMark != null)
            {
                this.TargetMark.Clicked -= this.ButtonPoint_Clicked;
            }
            if (this.Description != null)
            {
                this.Description.Clicked -= this.ButtonPoint_Clicked;
            }
            this.PointButton = null;
            this.TargetMark = null;
            this.GuideImage = null;
            this.Description = null;
        }

        /// <summary>
        /// アニメーション時の透明度更新
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            // All four controls fade together, unlike LabelOpacity.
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
            // The event is raised again with this view as sender and the original EventArgs, so
            // subscribers cannot tell which of the three controls was tapped.
            this.Clicked?.Invoke(this, aArg);
        }

        #region
        /// <summary>
        /// フォントの種類。
        /// </summary>
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;
        private static readonly double DESC_TOP_MARGIN = Device.OnPlatform(-2.45d, -1.5, 0d);
        private const double GUIDE_OFFSET_WIDTH = 218d;
        private const double GUIDE_OFFSET_HEGHT = 73d;
        private const double TAPPER_SIZE = 75d;
        private const double WIDTH_ALL_MARGIN = 255.5d;
        private const double POINT_TORF_PADDIN_TOP = 0d;
        private const double TARGET_X_POSITION = 5d;
        private const double GUIDE_OFFSET_WIDTH_WIDTH = 0d;
        private const double COMPLAIN_PADDING8 = 10d;
        private const double TAPPAR_NORTH_X = 180.5d;
        private const double TAPPER_NORTH_Y_PADDING = 37.5d;
        private const double GUIDE_Y_PADDING = 4d;
        #endregion
    }
}
