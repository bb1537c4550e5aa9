/*
 * Builds one city panel of a home-time or world-time display as an absolute layout holding a
 * translucent background box, a caption image, the city name, a red disclosure arrow for world
 * time only, a date view and a digital clock without seconds. SetCity and Update feed it a city
 * and its time. Update pushes the time into the date and clock views and then repositions them.
 * LayoutContents places every child at fixed coordinates inside a 148-wide, 165-high info area,
 * and the home-time panel is shifted right by 156. Measured text positions are cached by clock
 * text length and by the last date string.
 */
using System;
using System.Runtime.CompilerServices;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 時計情報表示
    /// </summary>
    internal class HomeWorldtimeCityInfoViewQXSH5
        : AbsoluteLayout, IDordarioClockView
    {
        public static readonly double HEIGHT = 165; // 画面サイズ変更済みW600用
        public static readonly double INFO_AREA_WIDTH = 148; // 画面サイズ変更済みW600用

        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        private static readonly double CITY_NAME_TEXT_SIZE = 18;
        private static readonly double DATE_TEXT_SIZE = 15;
        private static readonly double CLOCK_TEXT_SIZE = 42;


        private CardNavigationControl cardNav;
        public CardNavigationControl CardNavigation { set { cardNav = value; } }
        internal DordarioImage Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockView ClockView { get; private set; }
        internal BoxView BackgroundView { get; private set; }
        /// <summary>
        /// Date text at the last date layout; UpdateDateViewLayout compares against it and skips
        /// re-measuring while the date string is unchanged.
        /// </summary>
        private string mLastDate = "";
        /// <summary>
        /// Clock text length at the last clock layout. Starting at -1 makes the first
        /// UpdateDigitalClockLayout call always measure, since no length is negative.
        /// </summary>
        internal int mDigitalClockTextLength = -1;
        /// <summary>
        /// Fixed at construction. It selects the caption image, name color and automation ids,
        /// decides whether the arrow exists, and sets the 156 offset used by every layout method.
        /// </summary>
        private readonly bool mIsHometime;


        public HomeWorldtimeCityInfoViewQXSH5(
            CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;
            BackgroundColor = Color.Transparent;

            // Background
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true
            };
            Children.Add(BackgroundView);

            // Caption
            {
                var name = (isHometime) ? "cmn_label_hometime" : "cmn_label_worldtime";
                Caption = new DordarioImage { Source = name }; // QXSH5は都市名画像から文字画像にした

                Caption.AutomationId = (isHometime) ? "ATImage_HT" : "ATImage_WT";

                Children.Add(Caption);
            }

            // City Name
            Color cityNameColor = (isHometime)
                ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = String.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1,
            };

            CityNameLabel.AutomationId = (isHometime) ? "ATLabel_HTCity" : "ATLabel_WTCity";

            Children.Add(CityNameLabel);

            // Disclosure
            if (!mIsHometime)
            {
                // Only the world-time panel gets the arrow; DisclosureIcon stays null for home
                // time, so later uses check it for null.
                DisclosureIcon = new DordarioImage { AutomationId = "ATImage_Disclosure", Source = "cmn_button_red_arrow" };
                Children.Add(DisclosureIcon);
            }

            // Date
            DateView = new DordarioDateView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
            };

            DateView.AutomationId = (isHometime) ? "ATLabel_HTDate" : "ATLabel_WTDate";

            Children.Add(DateView);

            // Clock
            ClockView = new DordarioDigitalClockView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false,
            };

            ClockView.AutomationId = (isHometime) ? "ATLabel_HTClock" : "ATLabel_WTClock";

            Children.Add(ClockView);
        }


        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
            // Update runs before LayoutContents so the date and clock texts are current when
            // measured; the clock layout call inside LayoutContents then returns early unless the
            // length changed.
            Update(city.CityTimeInfo.DateTime);
            LayoutContents(Width);
            DateView.IsVisible = city.IsVisibleDate;
        }


        public void SetIsConnected(bool isConnected)
        {
            BackgroundView.BackgroundColor =
                (isConnected) ? Color.Transparent : Color.Black;
            // A disconnected panel gets an opaque black box and half opacity for the whole view.
            Opacity = (isConnected) ? 1.0 : 0.5;

            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            // Re-run because caption centering depends on whether the arrow is visible: hiding it
            // moves the caption from offset+18.5 to offset+28.
            LayoutContents(Width);
        }



        public void LayoutContents(double width)
        {
            // Home time sits one info-area width plus an 8 gap to the right (148 + 8 = 156); world
            // time stays at 0.
            double offsetX = mIsHometime ? (INFO_AREA_WIDTH + 8) : 0;

            // BackgroundView
            AbsoluteLayout.SetLayoutBounds(BackgroundView,
                new Rectangle(offsetX, 0, INFO_AREA_WIDTH, HEIGHT));

            // Caption + Disclosure
            Rectangle captionBounds;
            Rectangle disclosureBounds;
            if(this.DisclosureIcon != null && 
                DisclosureIcon.IsVisible)
            {
                const double space = 111; // Caption + 10px + Disclosure
                // Centers the 111-wide caption-plus-arrow group: (148 - 111) / 2 = 18.5. The arrow
                // goes 10 past the caption's right edge and 1.5 higher; without it the caption
                // alone is centered at (148 - 92) / 2 = 28.
                double x = offsetX + (INFO_AREA_WIDTH - space) / 2;
                captionBounds = new Rectangle(
                    x, 23, 92, 11);
                disclosureBounds = new Rectangle(
                    captionBounds.Right + 10, captionBounds.Y - 1.5,
                    8, 14);
            }
            else
            {
                captionBounds = new Rectangle(
                    offsetX + (INFO_AREA_WIDTH - 92) / 2, 23, 92, 11);
                disclosureBounds = Rectangle.Zero;
            }
            AbsoluteLayout.SetLayoutBounds(Caption, captionBounds);
            if (this.DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureBounds);
            }


            // City Name
            double margin = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            // Y of 1 with the YProportional flag pins the label to the layout's bottom edge, and
            // this bottom margin of 105 minus the font descent raises it from there. Date and
            // clock use 75 and 23 the same way.
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - margin);
            Rectangle cityNameLabelBounds = new Rectangle(offsetX, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityNameLabelBounds);

            // Date
            margin = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, 75 - margin);
            UpdateDateViewLayout(width);

            // Clock
            margin = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            ClockView.Margin = new Thickness(0, 0, 0, 23 - margin);
            UpdateDigitalClockLayout();
        }


        private void UpdateDigitalClockLayout()
        {
            var text = ClockView.Text;
            // Repositions only when the length changes, so 10:58 to 10:59 is skipped but 9:59 to
            // 10:00 is remeasured; same-length texts keep the earlier x.
            if(mDigitalClockTextLength == text.Length)
            {
                return;
            }
            mDigitalClockTextLength = text.Length;
            double width =
                DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
            double offsetX = mIsHometime ?
                (INFO_AREA_WIDTH + 8) : 0;
            // Centers the measured text in the 148 area: a 120-wide clock gives (148 - 120) / 2 =
            // 14, plus 156 for home time.
            double x = (INFO_AREA_WIDTH - width) / 2 + offsetX;
            var bounds = new Rectangle(x, 1,
                AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(ClockView, bounds);
        }


        private void UpdateDateViewLayout(double width)
        {
            // Width is -1 before the first layout pass; returning without updating mLastDate
            // leaves the date to be placed on a later call with a real width.
            if (width < 0) return;

            bool isLayoutChanged = (mLastDate != DateView.Text);
            if (!isLayoutChanged) return;

            double offsetX = mIsHometime ? (INFO_AREA_WIDTH + 8) : 0;

            double textWidth =
                DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
            // Centers within half of the given width: width 312 and text 100 give (156 - 100) / 2
            // = 28, plus the panel offset.
            double x = (width / 2 - textWidth) / 2 + offsetX;
            var bounds = new Rectangle(x, 1,
                AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(DateView, bounds);

            mLastDate = DateView.Text;
        }


        public void Update(DateTime aDateTime)
        {
            // Both views take the new time first so the layout helpers that follow measure the
            // updated texts.
            DateView.Update(aDateTime);
            ClockView.Update(aDateTime);
            UpdateDigitalClockLayout();
            UpdateDateViewLayout(Width);
        }
    }
}
