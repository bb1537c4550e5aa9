/*
 * Draws one home-time or world-time city card. It holds a half-transparent dark box, a caption
 * image, the city name, the date, an hours-and-minutes clock and, on world-time cards only, a red
 * disclosure arrow, all placed absolutely. The home-time card's content starts 156 to the right,
 * and each card's content is 148 wide. SetCity and SetIsConnected change content or state, then
 * call LayoutContents to position the children. Update refreshes the date and clock text and
 * re-centers them only when that text has changed. Text rows are anchored to the bottom and lifted
 * by a margin minus the font descent reported by IDependencyUtils, so baselines of different fonts
 * line up.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using static Xamarin.Forms.TextAlignment;
using DORDARIO_Lib;
using BraroVex;
using static BraroVex.DordarioLabel;

namespace ObvaLix
{
    internal class HomeWorldtimeCityInfoViewQXMZ1 : AbsoluteLayout, IDordarioClockView
    {
        /// <summary>
        /// Used only for CityNameLabel's text color, chosen by isHometime in the constructor.
        /// </summary>
        internal static readonly Color HT_CITY_NAME_COLOR = Color.White;
        internal static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        internal CardNavigationControl CardNavigation { set => ddz = value; }
        internal DordarioImage Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockView ClockView { get; private set; }
        internal BoxView BackgroundView { get; private set; }

        private CardNavigationControl ddz;            //fix XMAS-764
        private string mLastDate = "";                // The layout of the date, making InvalidateLayout is done only when there is a change.
        /// <summary>
        /// Fixed at construction: it selects the 156 x offset for home time and decides whether
        /// DisclosureIcon is created, so DisclosureIcon stays null on home-time cards.
        /// </summary>
        private readonly bool mIsHometime;
        /// <summary>
        /// Clock text length at the last measurement; starting at -1 makes the first
        /// UpdateDigitalClockLayout call always measure.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        public HomeWorldtimeCityInfoViewQXMZ1(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;
            BackgroundColor = Color.Transparent;

            // Added first so it draws behind the other children; InputTransparent lets touches
            // pass through it.
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
                InputTransparent = true
            };
            Children.Add(BackgroundView);

            Color captionColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            string caption = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
            Caption = new DordarioImage
            {
                AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT",
                Source = caption
            };
            Children.Add(Caption);

            CityNameLabel = new DordarioLabel
            {
                AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity",
                HorizontalTextAlignment = Center,
                VerticalTextAlignment = Start,
                DesignFont = HELVETICA_NEUE_MEDIUM,
                FontSize = 18,
                TextColor = captionColor,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.MarqueeRepeat,
                MaxLines = 1,
                Text = ""
            };
            Children.Add(CityNameLabel);

            // Only the world-time card gets the arrow, which is why every later use of
            // DisclosureIcon checks for null.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage
                {
                    AutomationId = "ATImage_Disclosure",
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView
            {
                AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate",
                VerticalTextAlignment = Start,
                TextColor = Color.White,
                DesignFont = HELVETICA_NEUE_REGULAR,
                FontSize = 15
            };
            Children.Add(DateView);

            ClockView = new DordarioDigitalClockView
            {
                AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                DesignFont = HELVETICA_NEUE_MEDIUM,
                TextColor = Color.White,
                FontSize = 42,
                IsSecondTimeVisible = false
            };
            Children.Add(ClockView);
        }

        internal void SetCity(DORDARIO_Lib.City city)
        {
            // The name is set and the city's current time is pushed into the date and clock before
            // laying out at the current Width.
            CityNameLabel.Text = city.CityName;
            Update(city.CityTimeInfo.DateTime);
            LayoutContents(Width);
            DateView.IsVisible = city.IsVisibleDate;                // Do this last to activate the correct layout.
        }

        internal void SetIsConnected(bool isConnected)
        {
            // When disconnected, the backing turns solid black and the whole card drops to half
            // opacity; when connected, the backing is transparent again and opacity is full.
            BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
            Opacity = isConnected ? 1.0 : 0.5;
            // Visibility of the disclousure icon
            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }
            // Re-layout is needed because hiding the arrow moves the caption from the paired
            // position to its own centered position.
            LayoutContents(Width);
        }

        internal void LayoutContents(double width)
        {
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();
            // Home-time content sits in the 148-wide column that starts at 156; world-time content
            // starts at 0.
            double leftX = mIsHometime ? 156 : 0;
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(leftX, 0, 148, 165));

            Rectangle captionRect;
            Rectangle disclosureRect;
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)         // Horizontally center the caption + icon combination.
            {
                // Caption 92 plus arrow 8 plus gap 9 gives 109, so captionX = leftX + (148 - 109)
                // / 2 = leftX + 19.5, and the arrow starts at leftX + 120.5, placed 1.5 higher
                // than the caption.
                double totalWidth = 92 + 8 + 9;
                double captionX = leftX + (148 - totalWidth) / 2;
                captionRect = new Rectangle(captionX, 23, 92, 11);
                disclosureRect = new Rectangle(captionRect.Right + 9, captionRect.Y - 1.5, 8, 14);
            }
            else
            {
                // Without the arrow, the 92-wide caption is centered on its own: (148 - 92) / 2 =
                // 28.
                captionRect = new Rectangle(leftX + 28, 23, 92, 11);
                disclosureRect = Rectangle.Zero;
            }

            AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);
            }

            double descent = dependencyUtils.GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);       // To align the glyphs in different fonts.
            // With YProportional and y = 1 below, the label's bottom rests on the layout's bottom
            // edge. This bottom margin lifts it, and subtracting the descent keeps the glyph
            // baseline at about 105 above that edge whatever font is used.
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - descent);

            Rectangle cityNameRect = new Rectangle(leftX, 1, 148, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityNameRect);

            descent = dependencyUtils.GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            // Same scheme as the city name: the date's baseline sits about 75 above the bottom,
            // and the clock's about 23.
            DateView.Margin = new Thickness(0, 0, 0, 75 - descent);

            UpdateDateViewLayout(width);

            descent = dependencyUtils.GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);       // To align the glyphs in different fonts.
            ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);
            UpdateDigitalClockLayout();
        }
        /// <summary>
        /// Re-measures and re-centers the clock only when its text length changes. Going from 9:59
        /// to 10:00 (4 to 5 characters) triggers it; 10:00 to 10:01 does not, so strings of equal
        /// length keep the earlier x.
        /// </summary>
        private void UpdateDigitalClockLayout()
        {
            string text = ClockView.Text;
            if (mDigitalClockTextLength != text.Length)                                 // To reduce heavy calculation when lenth of hh:mm has not changed. 
            {
                mDigitalClockTextLength = text.Length;
                double measureText = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
                // Example: text measuring 100 wide gives x = (148 - 100) / 2 = 24, or 180 on the
                // home-time card.
                double x = (148 - measureText) / 2 + (mIsHometime ? 156 : 0);               // Designed center position of the digital clock
                Rectangle clockRect = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, clockRect);
            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Width is negative before the first layout pass. Returning here leaves mLastDate
            // unchanged, so the next call with a real width still positions the date.
            if (width < 0) return;
            // mLastDate starts empty, so the first call with a valid width always positions the
            // date.
            if (mLastDate != DateView.Text)
            {
                double offset = (mIsHometime ? 156 : 0);
                double dateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);          // To calculate center position to standardized the width.
                // Centers within half of the given width rather than the fixed 148: width 304 and
                // dateWidth 80 give (152 - 80) / 2 = 36, plus the offset.
                double x = ((width / 2 - dateWidth) / 2) + offset;
                Rectangle dateRect = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);     // To center, use (width / 2 - measureText) / 2 + offset. To left-align, use offset + 21.
                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DateView, dateRect);
                mLastDate = DateView.Text;
            }
        }

        public void Update(System.DateTime aDateTime)
        {
            // The text is updated before the two layout helpers run so their measurements see the
            // new strings; each helper skips its work when nothing it tracks has changed.
            DateView.Update(aDateTime);
            ClockView.Update(aDateTime);
            UpdateDigitalClockLayout();
            UpdateDateViewLayout(Width);
        }

    }
}
