/*
 * Lays out a point button at the top, a 218×73 guide image below it, and a 75×75 target mark
 * centred on the image's lower right corner, with a description button under the image.
 * UpdateLayout tears down and rebuilds every child each time it is called. Clicks on the point
 * button, the target mark or the description are raised as this view's Clicked. Timestamp,
 * Latitude, Longitude, the label properties, TargetOffsetY and SetOpacityForAnimation all reach
 * into children that exist only after UpdateLayout has run.
 */
using ObvaLix.Resx;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeMissionNorthViewQXSQ9 : RelativeLayout
    {
        internal event System.EventHandler Clicked;
        internal HomeMissionPointButtonQXSQ9 PointButton { get; private set; }
        internal DordarioAnimatableImage GuideImage { get; private set; }
        internal HomeMissionTargetButtonQXSQ9 TargetMark { get; private set; }
        internal HomeMissionDescriptionButton Description { get; private set; }
        internal System.DateTime Timestamp
        {
            set { this.Description.Timestamp = value; }
        }
        internal double Latitude
        {
            set { this.Description.Latitude = value; }
        }
        internal double Longitude
        {
            set { this.Description.Longitude = value; }
        }
        internal double TargetOffsetX
        {
            // The target mark starts at x 180.5 and is 75 wide, so its centre is at 180.5 + 37.5 =
            // 218. That is the guide image's right edge.
            get { return 109.0 * 2; }
        }
        internal double TargetOffsetY
        {
            // This is the target mark's centre Y. The image top is OffsetBottom + 10, the image
            // height adds 73, and the mark, set 37.5 above the image bottom, has its centre back
            // at the image bottom.
            get { return this.PointButton.OffsetBottom + 10 + 36.5 * 2; }
        }
        internal double LabelOpacity
        {
            set
            {
                this.Description.Opacity = value;
            }
        }
        internal double LabelTranslationX
        {
            set
            {
                this.Description.TranslationX = value;
            }
        }

        public HomeMissionNorthViewQXSQ9()
        {
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        public void UpdateLayout(bool aIsChina)
        {
            // Handlers are removed from the previous children first, so discarded controls can no
            // longer raise this view's Clicked.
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
            // Removing from the end keeps the remaining indexes valid while the list shrinks.
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                this.Children.RemoveAt(i);
            }
            this.PointButton = new HomeMissionPointButtonQXSQ9()
            {
                AutomationId = "ATButton_LastPointNorth"
            };
            this.PointButton.Clicked += this.ButtonPoint_Clicked;
            this.PointButton.UpdateLayout(AppResources.last_point, false);

            this.GuideImage = new DordarioAnimatableImage(218, 73)
            {
                WidthRequest = 218,
                HeightRequest = 73,
                Source = "qx_sb1_ms_northline",
            };

            this.TargetMark = new HomeMissionTargetButtonQXSQ9()
            {
                WidthRequest = 75,
                HeightRequest = 75,
            };
            this.TargetMark.Clicked += this.ButtonPoint_Clicked;

            this.Description = new HomeMissionDescriptionButton(false);
            this.Description.Clicked += this.ButtonPoint_Clicked;
            this.Description.UpdateLayout(aIsChina);

            this.WidthRequest = 255.5;
            // The final 37.5 is the lower half of the 75-high target mark, which hangs below the
            // guide image's bottom edge.
            this.HeightRequest = this.PointButton.HeightRequest + 10 + 36.5 * 2 + 37.5;

            Constraint x0 = Constraint.Constant(0);
            Constraint xp = Constraint.Constant(5);
            Constraint xpw = Constraint.Constant(this.WidthRequest - 5);
            // The button runs from x 5 with a width of 255.5 − 5. A null height lets it keep its
            // own size.
            this.Children.Add(this.PointButton, xp, x0, xpw, null);

            // The guide image starts 10 below the point button's OffsetBottom. That offset comes
            // from the button, not from its full height.
            Constraint y0 = Constraint.RelativeToView(this.PointButton, (parent, sibling) => sibling.Y + ((HomeMissionPointButtonQXSQ9)sibling).OffsetBottom + 10);
            Constraint imgw = Constraint.Constant(109 * 2);
            Constraint imgh = Constraint.Constant(36.5 * 2);
            this.Children.Add(this.GuideImage, x0, y0, imgw, imgh);

            Constraint yg = Constraint.RelativeToView(this.GuideImage, (parent, sibling) => sibling.Y + sibling.Height - 37.5);
            // 180.5 puts the mark's centre on the image's right edge at 218.
            Constraint ttop = Constraint.Constant(180 + 0.5);
            Constraint xtm = Constraint.Constant(75);
            this.Children.Add(this.TargetMark, ttop, yg, xtm, xtm);

            // The description sits 13 (4 − 1 + 10) below the image top, adjusted by the platform
            // margin and shifted up by its own OffsetTop. It overlaps the image.
            Constraint yy = Constraint.RelativeToView(this.GuideImage, (parent, sibling) => sibling.Y + 4 - 1 + 10 + DESC_TOP_MARGIN - this.Description.OffsetTop);
            this.Children.Add(this.Description, x0, yy, null, null);
        }

        /// <summary>
        /// These members are null if UpdateLayout never ran, so each is checked first.
        /// </summary>
        ~HomeMissionNorthViewQXSQ9()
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

        internal void SetOpacityForAnimation(double aOpacity)
        {
            this.PointButton.Opacity = aOpacity;
            this.TargetMark.Opacity = aOpacity;
            this.GuideImage.Opacity = aOpacity;
            this.Description.Opacity = aOpacity;
        }

        /// <summary>
        /// Device.OnPlatform takes its values in the order iOS, Android, Windows Phone, so iOS
        /// moves the description up 2.45 and Android moves it up 1.5.
        /// </summary>
        private static readonly double DESC_TOP_MARGIN = Device.OnPlatform(-2.45, -1.5, 0);
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        /// <summary>
        /// The view itself is passed as sender, so subscribers never see which child was tapped.
        /// </summary>
        private void ButtonPoint_Clicked(object aSender, System.EventArgs aArg)
        {
            this.Clicked?.Invoke(this, aArg);
        }
    }
}
