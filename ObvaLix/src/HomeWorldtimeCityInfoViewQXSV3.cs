/*
 * Shows one city card inside an AbsoluteLayout, with a caption, the city name, the date and a
 * digital clock. The card uses a 148-unit column, moved right by 156 for home time. The
 * constructor builds the child views once. SetCity and SetIsConnected fill or restyle them, then
 * call LayoutContents, which places the background, caption and optional arrow and sets bottom
 * margins from font descent. Update is the clock-tick path: it pushes the time into the date and
 * clock views, then moves each one only when its cached text length or date text has changed.
 */
using System;

using Xamarin.Forms;

using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace ObvaLix
{
    class HomeWorldtimeCityInfoViewQXSV3 : AbsoluteLayout, IDordarioClockView
    {
        internal static readonly Color HT_CITY_NAME_COLOR = Color.White;
        internal static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        CardNavigationControl fmf = null;
        internal CardNavigationControl CardNavigation
        {
            set
            {
                fmf = value;
            }
        }

        // カーネーション追加
        internal DordarioImage Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioDateView DateView { get; private set; }
        /// <summary>
        /// Date text that DateView was last positioned for; the date is re-centred only when
        /// DateView.Text differs from this.
        /// </summary>
        string mLastDate = "";
        internal DordarioDigitalClockView ClockView { get; private set; }
        internal BoxView BackgroundView  { get; private set; }

        /// <summary>
        /// Starts at -1 so the first layout pass always runs, because a text length is never
        /// negative.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        /// <summary>
        /// Set once in the constructor; it chooses the 156 shift, the name colour, the caption
        /// image and whether a disclosure arrow exists.
        /// </summary>
        readonly bool mIsHometime;

        public HomeWorldtimeCityInfoViewQXSV3(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

            // カーネーション変更
            BackgroundView = new BoxView { BackgroundColor = Color.FromRgba(0, 0, 0, 127), InputTransparent = true };
            // InputTransparent lets touches pass through, and adding it first keeps it drawn
            // beneath the other children.
            Children.Add(BackgroundView);

            string imageSource = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";

            Caption = new DordarioImage() { Source = imageSource };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add(Caption);

            Color color = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;

            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 18,
                TextColor = color,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // Only world-time cards get the arrow; for home time DisclosureIcon stays null, which
            // the later null checks rely on.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage() { 
                    AutomationId = "ATImage_Disclosure",
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 15,
                VerticalTextAlignment = TextAlignment.Start
            };
            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add(DateView);

            ClockView = new DordarioDigitalClockView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 42,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false,
            };
            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add(ClockView);
        }

        internal void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;

            // Update sets the date and clock text first, so the measuring in the layout helpers
            // sees the new city's values.
            Update(city.CityTimeInfo.DateTime);

            LayoutContents(this.Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        internal void SetIsConnected(bool isConnected)
        {
            // A disconnected card gets a black background and half opacity, and its arrow is
            // hidden and disabled.
            BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
            Opacity = isConnected ? 1 : 0.5;
            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            LayoutContents(this.Width);
        }
        internal void LayoutContents(double width)
        {
            IDependencyUtils du = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            // カーネーション追加
            double shift = mIsHometime ? 156 : 0;

            // 背景
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(shift, 0, 148, 145 + 20));

            // 帯

            Rectangle frameCaption;
            Rectangle frameDisclosure;
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                // The caption (92), a gap (10) and the arrow (8) add up to 110, which is centred
                // in 148: left = shift + 19, and the arrow sits at shift + 121.
                double w = 92 + 10 + 8;
                double left = shift + (148 - w) / 2;
                frameCaption = new Rectangle(left, 23, 92, 11);
                frameDisclosure = new Rectangle(frameCaption.Right + 10 , frameCaption.Y, 8, 14);
            }
            else
            {
                // Without a visible arrow, the 92-wide caption is centred alone: (148 - 92) / 2 =
                // 28.
                frameCaption = new Rectangle(shift + 28, 23, 92, 11);
                // Bounds of zero size collapse the hidden arrow.
                frameDisclosure = Rectangle.Zero;
            }
            AbsoluteLayout.SetLayoutBounds(Caption, frameCaption);

            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, frameDisclosure);
            }

            // 都市名ラベル
            double margin = du.GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize); 
            // With y = 1 and YProportional the label is pinned to the bottom, and subtracting the
            // font descent puts the text baseline, not the glyph bottom, 105 units above it.
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - margin);
            Rectangle frame = new Rectangle(shift, 1, 148, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, frame);

            // 日付
            margin = du.GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            // Uses the same descent correction as the city name, placing the date baseline 75
            // above the bottom.
            DateView.Margin = new Thickness(0, 0, 0, 75 - margin);

            UpdateDateViewLayout(width);

            //時刻　
            margin = du.GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            // Places the clock baseline 23 above the bottom.
            ClockView.Margin = new Thickness(0, 0, 0, 23 - margin);

            UpdateDigitalClockLayout();
        }

        // デジタル時計
        void UpdateDigitalClockLayout()
        {
            string text = ClockView.Text;
            // The clock is re-measured only when its length changes, for example "9:59" to "10:00"
            // (4 to 5 characters); a change that keeps the same length keeps the old x.
            if (mDigitalClockTextLength != text.Length)
            {
                mDigitalClockTextLength = text.Length;
                IDependencyUtils du = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
                double width = du.GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);

                // カーネーション追加
                double shift = mIsHometime ? 156 : 0;

                // Centres the measured text in the 148 column; for a width of 100, x = 24 + shift.
                double x = (148 - width) / 2 + shift;
                Rectangle frame = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, frame);
            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Width is negative before the first layout pass, so positioning waits until a real
            // width is known.
            if (width >= 0)
            {
                if (mLastDate != DateView.Text)
                {
                    IDependencyUtils du = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

                    // カーネーション追加
                    double shift = mIsHometime ? 156 : 0;

                    double datewidth = du.GetMeasureText(DateView);
                    // Centres the date within half of the given width: with a width of 320 and a
                    // datewidth of 80, x = (160 - 80) / 2 + shift = 40 + shift.
                    double x = ((width / 2) - datewidth) / 2 + shift;
                    Rectangle frame = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                    AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                    AbsoluteLayout.SetLayoutBounds(DateView, frame);
                    // The text is recorded only after positioning, so a call skipped for a
                    // negative width is retried on the next Update or LayoutContents.
                    mLastDate = DateView.Text;
                }
            }
        }

        public void Update(DateTime aDateTime)
        {
            // The views' own Update produces the text that the two layout helpers below measure,
            // so these calls must come first.
            DateView.Update(aDateTime);

            ClockView.Update(aDateTime);

            UpdateDigitalClockLayout();

            // カーネーション追加
            UpdateDateViewLayout(this.Width);
        }

    }
}
