/*
 * Builds a 60-high overlay with a translucent black background and two white labels. The message
 * is placed in the constructor, while the caption's text and position are set only by
 * UpdateLayout. LabelOpacity fades just the two labels, and SetOpacityForAnimation fades all three
 * views.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using DordarioEventLogger;

namespace ObvaLix
{
    /// <summary>
    /// ホームミッション全方位タブ　QXSH5専用
    /// 入力ポイント選択ビュー
    /// </summary>
    internal class HomeMissionBaseViewQXSH5 : AbsoluteLayout
    {
        internal BoxView BackgroundView { get; private set; }
        internal DordarioLabel Caption { get; private set; }
        internal DordarioLabel Message { get; private set; }

        /// <summary>
        /// Write-only; BackgroundView's opacity is left unchanged.
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                Caption.Opacity = value;
                Message.Opacity = value;
            }
        }

        //コンストラクタ
        public HomeMissionBaseViewQXSH5()
        {
            // 文字色
            Color color_font_t1 = Color.White;

            // 背景用ビュー
            BackgroundView = new BoxView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
                InputTransparent = true
            };
            // The bounds are zero origin and zero size, and the constructor gives the background
            // no other bounds.
            AbsoluteLayout.SetLayoutBounds(BackgroundView, Rectangle.Zero);

            // キャプション
            Caption = new DordarioLabel()
            {
                AutomationId = "ATLabel_PointMemory",
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 8,
                TextColor = color_font_t1
            };

            // メッセージ
            Message = new DordarioLabel()
            {
                AutomationId = "ATLabel_ShortPress",
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 10,
                TextColor = color_font_t1,
                Text = AppResources.short_press
            };
            AbsoluteLayout.SetLayoutFlags(Message, AbsoluteLayoutFlags.None);
            // Absolute position 15 across and 32.5 down, sized to its text, so the message sits
            // below the caption that UpdateLayout places at 17.5.
            var bounds = new Rectangle(15, 32.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(Message, bounds);

            //Heightプロパティだけ使いたいのでHeihctRequestを設定
            HeightRequest = 60;

            // 各ビューを追加
            Children.Add(BackgroundView);
            // Caption has no text or layout bounds until UpdateLayout runs.
            Children.Add(Caption);
            Children.Add(Message);

            var theme = Application.Current as IBraroVex;
            if (null != theme)
            {
                var themeData = theme.GetTheme();
            }
        }

        /// <summary>
        /// Sets the caption text from the resource strings and pins it at 15, 17.5 with automatic
        /// size, directly above the message.
        /// </summary>
        internal void UpdateLayout(bool aIsChina)
        {
            Caption.Text = AppResources.point_memory;

            var service = DependencyService.Get<IDependencyUtils>();
            var width = service.GetMeasureText(Caption);
            AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
            var bounds = new Rectangle(15, 17.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(Caption, bounds);
        }

        /// <summary>
        /// ビューのアニメーション用
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            // Unlike LabelOpacity, this also fades the background view.
            BackgroundView.Opacity = aOpacity;
            Caption.Opacity = aOpacity;
            Message.Opacity = aOpacity;
        }
    }
}
