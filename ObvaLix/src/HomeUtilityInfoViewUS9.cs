/*
 * Displays one alarm or timer row: a right-aligned caption with a disclosure arrow near the top
 * right, a larger description at the bottom right, a small no-data icon, and a translucent
 * background bar that slides in from the left. Text sizes come from the IDependencyUtils service.
 * LayoutContent stores the row size, which IsDisclosureIconVisible and SetDescription reuse when
 * they lay out again, so it must run before those setters place anything sensibly. IsNoData
 * decides which of the caption, description and no-data icon show, and the two animation setters
 * scale these opacities and move the background.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// HOME Utility ã‚¢ãƒ©ãƒ¼ãƒ ãƒ»ã‚¿ã‚¤ãƒãƒ¼æƒ…å ±è¡¨ç¤ºã‚¨ãƒªã‚¢
    /// </summary>
    class HomeUtilityInfoViewUS9 : AbsoluteLayout
    {
        internal BoxView BackgroundView { get; private set; }
        internal DordarioLabel Caption { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioLabel Description { get; private set; }
        /// <summary>
        /// Starts true, and the constructor applies IsNoData so the opacities match this value.
        /// </summary>
        private bool mIsNoData = true;
        private DordarioImage NoDataIcon { get; set; }
       

        private bool mIsDisclosureIconVisible = false;
        /// <summary>
        /// The size from the last LayoutContent call, zero before the first one. The relayout
        /// setters and SetBackgroundAnimationPosition use it.
        /// </summary>
        private double mWidth;
        private double mHeight;


        private readonly IDependencyUtils mUtil =
            DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

        public HomeUtilityInfoViewUS9()
        {
            DordarioTheme theme = App.Model.AppTheme();

            // Black at alpha 127 of 255, about half opacity. It stays hidden until
            // SetBackgroundAnimationPosition passes 0.2.
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true
            };
            this.Children.Add(BackgroundView);
            BackgroundView.IsVisible = false;

            Caption = new DordarioLabel
            {
                TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                FontSize = 17,
                HorizontalTextAlignment = TextAlignment.End
            };
            this.Children.Add(Caption);

            DisclosureIcon = new DordarioImage
            {
                WidthRequest = 8,
                HeightRequest = 14,
                Source = ImageSource.FromFile("cmn_button_red_arrow"),
            };
            this.Children.Add(DisclosureIcon);

            Description = new DordarioLabel
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                HorizontalTextAlignment = TextAlignment.End
            };

            this.Children.Add(Description);

            NoDataIcon = new DordarioImage
            {
                WidthRequest = 20,
                HeightRequest = 3,
                Source = ImageSource.FromFile("cmn_icon_utility_nodata"),
            };
            this.Children.Add(NoDataIcon);
            IsNoData = true;
        }

        internal bool IsNoData
        {
            set
            {
                mIsNoData = value;
                // With no data, the caption is at half opacity, the no-data icon is shown and the
                // description is fully transparent. Otherwise the reverse applies.
                Caption.Opacity = mIsNoData ? 0.5f : 1.0f;
                NoDataIcon.Opacity = mIsNoData ? 1.0f : 0.0f;
                Description.Opacity = mIsNoData ? 0.0f : 1.0f;
            }
        }

        internal bool IsDisclosureIconVisible
        {
            get { return mIsDisclosureIconVisible; }
            set
            {
                // The layout is redone only on a change, because the arrow's presence moves the
                // caption.
                if (value != mIsDisclosureIconVisible)
                {
                    mIsDisclosureIconVisible = value;
                    DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1.0f : 0.0f;
                    // Uses the size given to the last LayoutContent call.
                    LayoutContent(mWidth, mHeight);
                }
            }
        }

        internal bool IsDescriptionVisible
        {
            set => Description.IsVisible = value;
        }

        /// <summary>
        /// ç”»é¢é…ç½®
        /// </summary>
        /// <param name="aWidth"></param>
        /// <param name="aHeight"></param>
        internal void LayoutContent(double aWidth, double aHeight)
        {
            mWidth = aWidth;
            mHeight = aHeight;
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, aWidth, aHeight));
            // The background starts one full width to the left, the position
            // SetBackgroundAnimationPosition uses for 0.
            BackgroundView.TranslationX = -aWidth;

            Rectangle disclosureIconLayoutRectangle;
            if (mIsDisclosureIconVisible)
            {
                // A visible arrow sits 20 from the right edge. A hidden one has zero size 12
                // further right, and the caption follows it, since the caption's x is the arrow's
                // x minus 8 minus the text width. For example, with width 400 and text width 50,
                // the caption is at x 314 when the arrow is visible and 334 when it is hidden.
                disclosureIconLayoutRectangle = new Rectangle(aWidth - 20 - 8, 25, 8, 14);
            }
            else
            {
                disclosureIconLayoutRectangle = new Rectangle(aWidth - 20 + 12, 25, 0, 0);
            }

            AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureIconLayoutRectangle);

            double captionHeight = mUtil.GetHeight2(Caption);
            double fontDescentHeight = mUtil.GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);
            // Centres the caption's text, excluding its descent, on the arrow's 14-high band. For
            // example, with height 20 and descent 4, y = 25 + (14 - 16) / 2 = 24.
            double captionY = disclosureIconLayoutRectangle.Y + (14 - (captionHeight - fontDescentHeight)) / 2;
            double textWidth = mUtil.GetMeasureText(Caption);
            Rectangle captionLayoutRectangle = new Rectangle(disclosureIconLayoutRectangle.X - 8 - textWidth, captionY,
                textWidth, captionHeight);
            AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(Caption, captionLayoutRectangle);


            // A 20×3 icon, 20 from the right edge and 30 from the bottom.
            Rectangle noDataIconLayoutRectangle = new Rectangle(aWidth - 20 - 20, aHeight - 30 - 3, 20, 3);

            AbsoluteLayout.SetLayoutFlags(NoDataIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(NoDataIcon, noDataIconLayoutRectangle);
            LayoutDescription();
        }

        private void LayoutDescription()
        {
            double descriptionHeight = mUtil.GetHeight2(Description);
            double fontDescentHeight = mUtil.GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
            // Puts the text's descent-free part so it ends 25 above the bottom, right-aligned 20
            // from the right edge. For example, with mHeight 100, height 44 and descent 8, y = 75
            // - 36 = 39.
            double descriptionY = mHeight - 25 - (descriptionHeight - fontDescentHeight);
            double descriptionWidth = mWidth - 20;

            AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(Description,
                new Rectangle(0, descriptionY, descriptionWidth, descriptionHeight));
        }

        /// <summary>
        /// æ™‚åˆ»è¡¨ç¤ºè¨­å®š
        /// </summary>
        /// <param name="aText">æ™‚åˆ»æ–‡å­—åˆ—</param>
        internal void SetDescription(string aText, double aSize)
        {
            Description.Text = aText;
            Description.FontSize = aSize;
            // A new font size changes the measured height, so the description is laid out again.
            LayoutDescription();
        }

        internal void SetFadeAnimationPosition(double aOpacity)
        {
            // In the no-data look, the caption is capped at half of the given opacity, matching
            // what IsNoData sets.
            if (mIsNoData)
            {
                Caption.Opacity = 0.5 * aOpacity;
                NoDataIcon.Opacity = aOpacity;
            }
            else
            {
                Caption.Opacity = aOpacity;
                Description.Opacity = aOpacity;
            }

            if (IsDisclosureIconVisible)
            {
                DisclosureIcon.Opacity = aOpacity;
            }
        }

        /// <summary>
        /// èƒŒæ™¯ã‚¢ãƒ‹ãƒ¡ãƒ¼ã‚·ãƒ§ãƒ³è¡¨ç¤ºä½ç½®è¨­å®š
        /// </summary>
        /// <param name="aPosition">è¡¨ç¤ºä½ç½®</param>
        internal void SetBackgroundAnimationPosition(double aPosition)
        {
            // Position 0 puts the bar one width to the left and 1 puts it in place. For example,
            // with mWidth 400, position 0.5 gives -200.
            BackgroundView.TranslationX = -mWidth * (1.0 - aPosition);

            // At 0 or below, the bar is hidden and its opacity reset to 1, undoing any fade-out.
            // Between 0 and 0.2 its visibility is left as it was, and above 0.2 it is shown.
            if (aPosition <= 0)
            {
                BackgroundView.Opacity = 1.0;
                BackgroundView.IsVisible = false;
            }
            else if (aPosition > 0.2)
            {
                if (!BackgroundView.IsVisible)
                {
                    BackgroundView.IsVisible = true;
                }
            }
        }
    }
}
