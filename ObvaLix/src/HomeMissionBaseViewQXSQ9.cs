/*
 * Builds a 60-high overlay holding a half-transparent black box and two white labels. The message
 * label gets its text and its place in the lower right corner at construction. The caption gets
 * its text and its place only in UpdateLayout, so it stays empty and unpositioned until that runs.
 * Each label is as wide as its measured text plus 15. LabelOpacity fades only the labels.
 * SetOpacityForAnimation fades the background as well.
 */
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class HomeMissionBaseViewQXSQ9 : AbsoluteLayout
    {
        internal BoxView BackgroundView { get; private set; }
        internal DordarioLabel Caption { get; private set; }
        internal DordarioLabel Message { get; private set; }
        /// <summary>
        /// This property is write-only and leaves BackgroundView as it is.
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                Caption.Opacity = value;
                Message.Opacity = value;
            }
        }

        public HomeMissionBaseViewQXSQ9()
        {
            Color uicolor = Color.White;
            this.BackgroundView = new BoxView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
                InputTransparent = true,
            };
            // With zero bounds the background takes no area. Nothing in this class changes those
            // bounds.
            AbsoluteLayout.SetLayoutBounds(this.BackgroundView, Rectangle.Zero);
            this.Caption = new DordarioLabel()
            {
                AutomationId = "ATLabel_PointMemory",
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 8,
                TextColor = uicolor,
            };
            this.Message = new DordarioLabel()
            {
                AutomationId = "ATLabel_Hold05s",
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 11,
                TextColor = uicolor,
                Text = AppResources.hold_0_5s,
            };

            // The width is measured after Text is set, because the measurement depends on the
            // text.
            double w2 = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(this.Message);
            AbsoluteLayout.SetLayoutFlags(this.Message, AbsoluteLayoutFlags.PositionProportional);
            // With PositionProportional, x and y of 1 pin the label to the right and bottom edges.
            // Its width (measured plus 15) and its height of 27.5 stay absolute.
            Rectangle r2 = new Rectangle(1, 1, w2 + 15, 27.5);
            AbsoluteLayout.SetLayoutBounds(this.Message, r2);

            this.HeightRequest = 60;

            this.Children.Add(this.BackgroundView);
            this.Children.Add(this.Caption);
            this.Children.Add(this.Message);
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        /// <summary>
        /// The caption text is set before it is measured, so the width matches the new text.
        /// XProportional with x of 1 pins the caption to the right edge. Its y of 16.5 is absolute
        /// and its height is automatic.
        /// </summary>
        public void UpdateLayout(bool aIsChina)
        {
            this.Caption.Text = AppResources.point_memory;
            double w1 = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(this.Caption);
            AbsoluteLayout.SetLayoutFlags(this.Caption, AbsoluteLayoutFlags.XProportional);
            Rectangle r1 = new Rectangle(1, 16.5, w1 + 15, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(this.Caption, r1);
        }

        /// <summary>
        /// Unlike LabelOpacity, this also fades BackgroundView.
        /// </summary>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            this.BackgroundView.Opacity = aOpacity;
            this.Caption.Opacity = aOpacity;
            this.Message.Opacity = aOpacity;
        }
    }
}
