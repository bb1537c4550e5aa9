/*
 * An overlay that shows a caption and a hold instruction in white over a half-transparent black
 * box. The constructor builds all three views, sizes the message to its measured text width and
 * pins it to the bottom-right corner. The caption gets its text and bounds only when UpdateLayout
 * is called, so that call must follow construction. Opacity can be changed for the two labels
 * alone or for the whole overlay.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using Rectangle = Xamarin.Forms.Rectangle;

namespace ObvaLix
{
    /// <summary>
    /// 地点登録の案内表示。
    /// </summary>
    internal class HomeMissionBaseViewQXSB1 : AbsoluteLayout
    {
        internal BoxView BackgroundView
        {
            get; private set;
        }

        /// <summary>
        /// 地点登録ラベル
        /// </summary>
        internal DordarioLabel Caption
        {
            get; private set;
        }

        /// <summary>
        /// 長押し案内メッセージ
        /// </summary>
        internal DordarioLabel Message
        {
            get; private set;
        }

        /// <summary>
        /// ラベルの透明度
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                // The background keeps its own opacity here; only SetOpacityForAnimation fades it
                // as well.
                this.Caption.Opacity = value;
                this.Message.Opacity = value;
            }
        }

        public HomeMissionBaseViewQXSB1()
        {
            var color = Color.White;
            {
                this.BackgroundView = new BoxView
                {
                    BackgroundColor = Color.FromRgba(0.0d, 0.0d, 0.0d, 0.5d),
                    InputTransparent = true,
                };
                // With zero bounds the background takes no space until its layout bounds are
                // changed.
                AbsoluteLayout.SetLayoutBounds(this.BackgroundView, Rectangle.Zero);
            }
            {
                //地点登録
                this.Caption = new DordarioLabel
                {
                    AutomationId = "ATLabel_PointMemory",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 8,
                    TextColor = color,
                };
                //0.5秒押して登録してください
                this.Message = new DordarioLabel
                {
                    AutomationId = "ATLabel_Hold05s",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 11,
                    TextColor = color,
                    Text = AppResources.hold_0_5s,
                };
                // The width is measured after Text is set because the measurement depends on the
                // text; 15 is then added as a margin.
                var measureText = DependencyService.Get<IDependencyUtils>().GetMeasureText(this.Message);
                // PositionProportional with x and y of 1 anchors the message to the right and
                // bottom edges of the layout, while its width and its height of 27.5 stay
                // absolute.
                AbsoluteLayout.SetLayoutFlags(this.Message, AbsoluteLayoutFlags.PositionProportional);
                var rect = new Rectangle(
                        1,
                        1,
                        measureText + RECT_MARGIN,
                        RECT_HEGHT);
                AbsoluteLayout.SetLayoutBounds(this.Message, rect);
            }
            // Only the height is fixed, at 60; the width comes from the parent.
            this.HeightRequest = WIDTH_HEGHT;
            // Children are added back to front, so both labels draw over the background.
            this.Children.Add(this.BackgroundView);
            this.Children.Add(this.Caption);
            this.Children.Add(this.Message);
            if (Application.Current is IBraroVex icasio)
            {
                var theme = icasio.GetTheme();
            }
        }

        public void UpdateLayout(bool aIsChina)
        {
            {
                //地点登録
                this.Caption.Text = AppResources.point_memory;
                // The caption is measured after its text is assigned, so each call resizes it to
                // the current resource text.
                var measureText = DependencyService.Get<IDependencyUtils>().GetMeasureText(this.Caption);
                // XProportional with x of 1 right-aligns the caption. Its top stays at an absolute
                // 16.5 and its height is sized by the label itself.
                AbsoluteLayout.SetLayoutFlags(this.Caption, AbsoluteLayoutFlags.XProportional);
                var rect = new Rectangle(
                        1,
                        RECT_TOP,
                        measureText + RECT_MARGIN,
                        AutoSize);
                AbsoluteLayout.SetLayoutBounds(this.Caption, rect);
            }
        }

        private const double WIDTH_HEGHT = 60d;
        private const double RECT_MARGIN = 15d;
        private const double RECT_HEGHT = 27.5d;
        private const double RECT_TOP = 16.5d;

        /// <summary>
        /// アニメーション時の透明度更新
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            this.BackgroundView.Opacity = aOpacity;
            this.Caption.Opacity = aOpacity;
            this.Message.Opacity = aOpacity;
        }
    }
}
