/*
 * Builds a clock card that shows home time or world time for one city, using a dimming box, a
 * caption image, the city name, a date, a digital clock and, for world time only, a disclosure
 * arrow, all placed by absolute bounds. SetCity and Update push a DateTime into the date and clock
 * views and then reposition them. LayoutContents computes every bound inside a 148-wide column,
 * which home time shifts 156 units to the right. Date and clock are moved again only when the date
 * text or the clock text length changes, as cached in mLastDate and mDigitalClockTextLength. Every
 * layout step fetches IDependencyUtils from DependencyService to measure font descent and text
 * width.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeWorldtimeCityInfoViewQXUS9 : AbsoluteLayout, IDordarioClockView
    {
        CardNavigationControl mCardNavigation;

		internal CardNavigationControl CardNavigation
		{
			set
			{
				 this.mCardNavigation = value;
			}
		}

		internal DordarioImage Caption { get; private set; }

		internal DordarioLabel CityNameLabel { get; private set; }

		internal DordarioImage DisclosureIcon { get; private set; }

		internal DordarioDateView DateView { get; private set; }

		internal DordarioDigitalClockView ClockView { get; private set; }

		internal BoxView BackgroundView { get; private set; }

		/// <summary>
		/// Set once in the constructor; it picks the caption, name color and automation ids,
		/// decides whether the disclosure arrow exists, and gives the 156 horizontal offset used by
		/// every layout method.
		/// </summary>
		private readonly bool mIsHometime;

		internal static readonly Color HT_CITY_NAME_COLOR = Color.White;
		internal static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

		/// <summary>
		/// Date text at the last date repositioning; UpdateDateViewLayout does nothing while
		/// DateView.Text still equals it.
		/// </summary>
		string mLastDate = "";

		/// <summary>
		/// Starts at -1, which no text length can match, so the first UpdateDigitalClockLayout call
		/// always measures and places the clock.
		/// </summary>
		internal int mDigitalClockTextLength = -1;

        public HomeWorldtimeCityInfoViewQXUS9(CardNavigationControl cardNavigation, bool isHometime)
		{
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

			// Alpha 127 of 255 gives a half-transparent black box. InputTransparent lets touches
			// pass through it, and adding it first keeps it beneath the other children.
			BackgroundView = new BoxView
			{
				BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true
			};
			Children.Add(BackgroundView);

            string captionSource = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
            Caption = new DordarioImage
            {
                Source = captionSource
            };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            this.Children.Add(Caption);

            Color nameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;

            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 18,
                TextColor = nameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // DisclosureIcon stays null for home time, so later code null-checks it before use.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage{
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

		/// <summary>
		/// The layout runs before DateView visibility is set. Until the view is sized, Width is
		/// negative and the date placement waits for a later call.
		/// </summary>
		internal void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
			
			Update(city.CityTimeInfo.DateTime);
			LayoutContents(Width);

            DateView.IsVisible = city.IsVisibleDate;
		}

		/// <summary>
		/// Disconnected cards get a black box and 50% opacity, and the arrow is hidden and
		/// disabled. Layout is redone because the caption position depends on whether the arrow is
		/// visible.
		/// </summary>
		internal void SetIsConnected(bool isConnected)
		{
			BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
			Opacity = isConnected ? 1 : 0.5;
			if(DisclosureIcon != null)
			{
				DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
			}
			LayoutContents(Width);
		}

		internal void LayoutContents(double width)
		{
			IDependencyUtils dtUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

			// Left edge of the 148-wide column: 0 for world time, 156 for home time.
			double infoLeft = mIsHometime ? 156 : 0;
			AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(infoLeft, 0, 148, 165));
			var captionRect = new Rectangle(infoLeft + 28, 23, 92, 11);
			Rectangle disclosureRect = Rectangle.Zero;
			// With the arrow shown, the 111-wide caption group is centered: world time gives
			// captionX = (148 - 111) / 2 = 18.5 and the arrow at 18.5 + 92 + 10 = 120.5. Without
			// the arrow the caption sits at infoLeft + 28.
			if(DisclosureIcon != null && DisclosureIcon.IsVisible)
			{
				double captionWidth = 111;
				double captionX = infoLeft + (148 - captionWidth) / 2;
				captionRect = new Rectangle(captionX, 23, 92, 11);
				disclosureRect = new Rectangle(captionRect.Right + 10, captionRect.Y, 8, 14);
			}

			AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
			if(DisclosureIcon != null)
			{
				// A hidden arrow is given Rectangle.Zero bounds.
				AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);
			}

            double descent = dtUtils.GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            // A Y of 1 with YProportional pins the label to the bottom edge. Subtracting the font
            // descent from the 105 bottom margin places the text baseline, not the label box, 105
            // units up. The date (75) and the clock (23) below follow the same scheme.
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - descent);
            var nameRect = new Rectangle(infoLeft, 1, 148, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, nameRect);

			descent = dtUtils.GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
			DateView.Margin = new Thickness(0, 0, 0, 75 - descent);
			UpdateDateViewLayout(width);

			descent = dtUtils.GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
			ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);
			UpdateDigitalClockLayout();
		}

		/// <summary>
		/// Measures and centers the clock only when the text length changes, for example "9:05" to
		/// "10:05" (4 to 5 characters). A 100-wide text gives (148 - 100) / 2 = 24, or 180 for home
		/// time.
		/// </summary>
		void UpdateDigitalClockLayout()
		{
			var text = ClockView.Text;
			if (mDigitalClockTextLength != text.Length)
			{
				mDigitalClockTextLength = text.Length;

				var utils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

				double clockWidth = utils.GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
				double clockLeft = (148 - clockWidth) / 2 + (mIsHometime ? 156 : 0);
                var clockRect = new Rectangle(clockLeft, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(ClockView, clockRect);
			}
		}

		/// <summary>
		/// Centers the date inside half of the given width rather than the fixed 148 column. With
		/// width 304 and a 100-wide date: (152 - 100) / 2 = 26, plus 156 for home time gives 182.
		/// mLastDate is updated only after a real placement, so a skipped call for negative width
		/// is retried later.
		/// </summary>
		void UpdateDateViewLayout(double width)
		{
			if (width < 0 || mLastDate == DateView.Text)
			{
				return;
			}

            double infoLeft = mIsHometime ? 156 : 0;

            double dateWidth = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).GetMeasureText(DateView);
            double dateLeft = (width / 2 - dateWidth) / 2 + infoLeft;
            var dateRect = new Rectangle(dateLeft, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(DateView, dateRect);
			mLastDate = DateView.Text;
		}

		/// <summary>
		/// The texts must be updated before the two layout calls, because those calls measure the
		/// new date and clock strings.
		/// </summary>
		public void Update(System.DateTime aDateTime)
		{
			DateView.Update(aDateTime);
			ClockView.Update(aDateTime);
			UpdateDigitalClockLayout();
			UpdateDateViewLayout(Width);
		}

    }
}
