/*
 * Draws one city panel, for home time or world time, as an absolute layout holding a translucent
 * background, a caption image, the city name, a date and a digital clock, all inside a 148-wide,
 * 165-high area. The home-time panel starts at x 156 (148 plus an 8 gap) and the world-time panel
 * at 0; only the world-time panel gets a disclosure arrow. SetCity and SetIsConnected fill or
 * restyle the children and then call LayoutContents, which sets each child's bounds. Update
 * refreshes the date and clock text and re-positions only those two. mLastDate and
 * mDigitalClockTextLength remember the last positioned text so that unchanged text is not measured
 * again.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Cityinfo view.
    /// </summary>
    class HomeWorldtimeCityInfoViewQXSB1 : AbsoluteLayout, IDordarioClockView
    {
        /// <summary>
        /// Panel height and width; the background uses them, and every centring calculation below
        /// uses the width.
        /// </summary>
        public static readonly double HEIGHT = 165;
        public static readonly double INFO_AREA_WIDTH = 148;
        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");
        private static readonly double CITY_NAME_TEXT_SIZE = 18;
        private static readonly double DATE_TEXT_SIZE = 15;
        private static readonly double CLOCK_TEXT_SIZE = 42;

        private CardNavigationControl dto;
        public CardNavigationControl CardNavigation
        {
            set
            {
                this.dto = value;
            }
        }

        #region View's Component.

        internal DordarioImage Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; } = null;
        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockView ClockView { get; private set; }
        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Date text that the date view was last positioned for; UpdateDateViewLayout measures
        /// again only when the current text differs from it.
        /// </summary>
        private string mLastDate = "";
        private readonly bool mIsHometime;
        /// <summary>
        /// Clock text length that the clock was last positioned for; no text has length -1, so the
        /// first UpdateDigitalClockLayout call always positions the clock.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        #endregion

        #region Constructor.

        /// <summary>
        /// Creates the children without bounds; nothing is placed until LayoutContents or Update
        /// runs. Children are added back to front, so their order sets the drawing order.
        /// </summary>
        public HomeWorldtimeCityInfoViewQXSB1(CardNavigationControl cardNavigation, bool isHometime)
        {

            mIsHometime = isHometime;

            this.BackgroundColor = Color.Transparent;

            // Create children component.

            this.BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true,
            };
            // Added first so it is drawn beneath every other child; InputTransparent lets taps
            // reach the elements under it.
            this.Children.Add(this.BackgroundView);

            string imageId = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
            this.Caption = new DordarioImage()
            {
                Source = imageId,
            };
            this.Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            this.Children.Add(this.Caption);

            var cityNameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;

            this.CityNameLabel = new DordarioLabel()
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.MarqueeRepeat,
                MaxLines = 1
            };
            this.CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            this.Children.Add(this.CityNameLabel);

            // Only world-time panels create the arrow, so DisclosureIcon stays null for home time
            // and later code must check for null.
            if(!mIsHometime)
            {
                // For worldtime
                this.DisclosureIcon = new DordarioImage
                {
                    AutomationId = "ATImage_Disclosure",
                    Source = "cmn_button_worldtime_arrow"
                };
                this.Children.Add(this.DisclosureIcon);
            }

            this.DateView = new DordarioDateView()
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
            };
            this.DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            this.Children.Add(this.DateView);

            this.ClockView = new DordarioDigitalClockView()
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false
            };
            this.ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            this.Children.Add(this.ClockView);

        }

        #endregion

        #region Method.

        /// <summary>
        /// Set city.
        /// </summary>
        /// <param name="city">City.</param>
        public void SetCity(City city)
        {
            this.CityNameLabel.Text = city.CityName;

            // Update runs before LayoutContents so the date and clock are measured with the new
            // city's text.
            this.Update(city.CityTimeInfo.DateTime);

            // Width is -1 until the view has been laid out; LayoutContents still sets the fixed
            // bounds, and UpdateDateViewLayout skips the date until it gets a real width.
            this.LayoutContents(this.Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        /// <summary>
        /// Set Connection State.
        /// </summary>
        /// <param name="isConnected">If set to <c>true</c> is connected.</param>
        public void SetIsConnected(bool isConnected)
        {
            // A disconnected panel gets a solid black background at half opacity, and its arrow is
            // hidden and disabled so it cannot be tapped.
            this.BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
            this.Opacity = isConnected ? 1.0 : 0.5;
            if (this.DisclosureIcon != null)
            {
                this.DisclosureIcon.IsVisible = isConnected;
                this.DisclosureIcon.IsEnabled = isConnected;
            }
            // The layout must run after IsVisible changes, because LayoutContents only places the
            // caption beside the arrow when the arrow is visible.
            this.LayoutContents(this.Width);
        }

        /// <summary>
        /// Layout childcomponent.
        /// </summary>
        /// <param name="width">Width of the view.</param>
        public void LayoutContents(double width)
        {
            // Left edge of this panel: 156 (148 + 8) for home time, 0 for world time.
            double startX = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
            AbsoluteLayout.SetLayoutBounds(this.BackgroundView, new Rectangle(startX, 0, INFO_AREA_WIDTH, HEIGHT));

            // With no arrow, the 92-wide caption is centred on its own: x = startX + (148 - 92) /
            // 2 = startX + 28.
            var captionBounds = new Rectangle(startX + (INFO_AREA_WIDTH - 92) / 2, 23, 92, 11);
            var disclosureIconBounds = Rectangle.Zero;
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                const double space = 10;
                const double width_Arrow = 9;
                const double width_Caption = 92;
                const double totalWidth = width_Caption + space + width_Arrow;
                // The caption and arrow are centred as one group 111 wide (92 + 10 + 9): the
                // caption starts at startX + 18.5 and the arrow at the caption's right edge + 10,
                // which is startX + 120.5.
                double startCaptionX = startX + (INFO_AREA_WIDTH - totalWidth) / 2;
                captionBounds = new Rectangle(startCaptionX, 23, width_Caption, 11);

                disclosureIconBounds = new Rectangle(captionBounds.Right + space, captionBounds.Y, width_Arrow, 11);
            }
            AbsoluteLayout.SetLayoutBounds(this.Caption, captionBounds);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(this.DisclosureIcon, disclosureIconBounds);
            }

            // Each text child is anchored to the bottom edge and raised by a bottom margin.
            // Subtracting the font's descent keeps margin plus descent at 105, 75 or 23, so the
            // text sits at a fixed height whatever the font metrics are.
            var offset = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(this.CityNameLabel.DesignFont, this.CityNameLabel.FontSize);
            this.CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - offset);
            var nameLabelBounds = new Rectangle(startX, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            // Only y is proportional: y = 1 puts the label at the bottom, and the margin lifts it.
            AbsoluteLayout.SetLayoutFlags(this.CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(this.CityNameLabel, nameLabelBounds);

            offset = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(this.DateView.DesignFont, this.DateView.FontSize);
            this.DateView.Margin = new Thickness(0, 0, 0, 75 - offset);
            // Only the margin is set here; the date's x position changes only when
            // UpdateDateViewLayout finds new text and a usable width.
            UpdateDateViewLayout(width);

            offset = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(this.ClockView.DesignFont, this.ClockView.FontSize);
            this.ClockView.Margin = new Thickness(0, 0, 0, 23 - offset);

            // The clock's x depends only on its text, so this call may keep the earlier bounds;
            // the new margin takes effect either way.
            UpdateDigitalClockLayout();
        }

        private void UpdateDigitalClockLayout()
        {
            string clockText = ClockView.Text;
            // Positions are cached by text length, not by content, so new clock text of the same
            // length keeps the previous x.
            if (mDigitalClockTextLength != clockText.Length)
            {
                mDigitalClockTextLength = clockText.Length;
                double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
                // Centres the measured text in the 148-wide area: a text width of 100 gives (148 -
                // 100) / 2 = 24, plus 156 for home time.
                double clockStartX = (INFO_AREA_WIDTH - textWidth) / 2 + + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
                var clockViewBounds = new Rectangle(clockStartX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(this.ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(this.ClockView, clockViewBounds);
            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Skipped while the width is negative (before the first layout) or while the date text
            // is unchanged. mLastDate is updated only after the date is positioned, so a skipped
            // call is tried again on the next call.
            if (width >= 0 && mLastDate != this.DateView.Text)
            {
                double startX = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
                double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                // Unlike the clock, the date is centred within half of the given width: a width of
                // 312 and a text width of 100 give (156 - 100) / 2 = 28, plus startX.
                double startDateX = (width / 2 - textWidth) / 2 + startX;
                var dateViewBounds = new Rectangle(startDateX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(this.DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(this.DateView, dateViewBounds);
                mLastDate = DateView.Text;
            }
        }

        /// <summary>
        /// Change CityInfo.
        /// </summary>
        /// <param name="aDateTime">Date time.</param>
        public void Update(DateTime aDateTime)
        {
            // The text is updated first because both layout helpers measure the current text.
            this.DateView.Update(aDateTime);
            this.ClockView.Update(aDateTime);

            UpdateDigitalClockLayout();
            UpdateDateViewLayout(this.Width);
        }

        #endregion

    }
}
