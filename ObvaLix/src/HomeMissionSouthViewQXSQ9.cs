/*
 * Mirrors the north layout upside down. A 75×75 target mark sits at the top, a 218×44 guide image
 * starts at its centre line, the point button overlaps the image bottom, and a description button
 * sits below the image. UpdateLayout unhooks the old children, clears them and builds fresh ones.
 * Clicks from the target mark, point button or description become this view's Clicked. The
 * Description-backed setters and SetOpacityForAnimation need UpdateLayout to have run first.
 */
using ObvaLix.Resx;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeMissionSouthViewQXSQ9 : RelativeLayout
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
            // The target mark spans x 180.5 to 255.5, so its centre is 218, the image's right
            // edge.
            get { return 109.0 * 2; }
        }
        internal double TargetOffsetY
        {
            // The target mark sits at y 0 and is 75 high, so its centre is 37.5. That is also
            // where the guide image starts.
            get { return 37.5; }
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

        public HomeMissionSouthViewQXSQ9()
        {
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        /// <summary>
        /// These members are null if UpdateLayout never ran, so each is checked first.
        /// </summary>
        ~HomeMissionSouthViewQXSQ9()
        {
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
            this.TargetMark = null;
            this.PointButton = null;
            this.GuideImage = null;
            this.Description = null;
        }

        public void UpdateLayout(bool aIsChina)
        {
            // The old handlers are removed before the children are replaced, so discarded controls
            // can no longer raise this view's Clicked.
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
            // Children are cleared from the end so each index stays valid while the list shrinks.
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                this.Children.RemoveAt(i);
            }
            this.TargetMark = new HomeMissionTargetButtonQXSQ9()
            {
                WidthRequest = 75,
                HeightRequest = 75,
            };
            this.TargetMark.Clicked += this.ButtonPoint_Clicked;

            this.GuideImage = new DordarioAnimatableImage(218, 44)
            {
                WidthRequest = 218,
                HeightRequest = 44,
                Source = "qx_sb1_ms_southline",
            };
            this.PointButton = new HomeMissionPointButtonQXSQ9()
            {
                AutomationId = "ATButton_LastPointSouth"
            };
            this.PointButton.UpdateLayout(AppResources.last_point, false);
            this.PointButton.Clicked += this.ButtonPoint_Clicked;

            this.Description = new HomeMissionDescriptionButton(true);
            this.Description.Clicked += this.ButtonPoint_Clicked;
            this.Description.UpdateLayout(aIsChina);

            this.WidthRequest = 255.5;
            // 91.5 is the image top at 37.5, plus the 44 image height, plus 10.
            this.HeightRequest = 91.5 + this.Description.HeightRequest;

            Constraint x0 = Constraint.Constant(0);
            Constraint ttop = Constraint.Constant(180 + 0.5);
            Constraint xtm = Constraint.Constant(75);
            this.Children.Add(this.TargetMark, ttop, x0, xtm, xtm);

            Constraint yg = Constraint.Constant(37.5);
            Constraint gimgw = Constraint.Constant(109 * 2);
            Constraint gimgh = Constraint.Constant(22 * 2);
            this.Children.Add(this.GuideImage, x0, yg, gimgw, gimgh);

            // The image bottom is at 81.5, so the button top is 67.5 − OffsetBottom. This places
            // the button's OffsetBottom point 14 above the image bottom.
            Constraint yy = Constraint.RelativeToView(this.GuideImage, (parent, sibling) => sibling.Y + sibling.Height - (14 + this.PointButton.OffsetBottom));
            Constraint xpl = Constraint.Constant(5);
            Constraint xpr = Constraint.Constant(this.WidthRequest - 5);
            this.Children.Add(this.PointButton, xpl, yy, xpr, null);
            // The description starts at 81.5 − 1 + 10 = 90.5, plus the platform margin and minus
            // its OffsetTop.
            Constraint y0 = Constraint.RelativeToView(this.GuideImage, (parent, sibling) => sibling.Y + sibling.Height - 1 + 10 + DESC_TOP_MARGIN - this.Description.OffsetTop);
            this.Children.Add(this.Description, x0, y0, null, null);
        }

        internal void SetOpacityForAnimation(double aOpacity)
        {
            this.PointButton.Opacity = aOpacity;
            this.TargetMark.Opacity = aOpacity;
            this.GuideImage.Opacity = aOpacity;
            this.Description.Opacity = aOpacity;
        }

        /// <summary>
        /// The values are in OnPlatform order of iOS, Android, Windows Phone, the same as in the
        /// north view.
        /// </summary>
        private static readonly double DESC_TOP_MARGIN = Device.OnPlatform(-2.45, -1.5, 0);
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        /// <summary>
        /// The view itself is passed as sender, not the child that was tapped.
        /// </summary>
        private void ButtonPoint_Clicked(object aSender, System.EventArgs aArg)
        {
            this.Clicked?.Invoke(this, aArg);
        }
    }
}
