using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// Home worldtime city info view QXSL9.
	/// </summary>
	class HomeWorldtimeCityInfoViewQXSL9 : AbsoluteLayout, IDordarioClockView
	{
		/// <summary>
		/// Gets the height of the view.
		/// </summary>
		public static readonly double HEIGHT = 165.0;
		/// <summary>
		/// Gets the width of the information area view.
		/// </summary>
		public static readonly double INFO_AREA_WIDTH = 148.0;
		/// <summary>
		/// Gets the color of the city name of home time.
		/// </summary>
		public static readonly Color HT_CITY_NAME_COLOR = Color.White;
		/// <summary>
		/// Gets the color of the city name of world time.
		/// </summary>
		public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

		/// <summary>
		/// The size of the city name text.
		/// </summary>
		private static readonly double CITY_NAME_TEXT_SIZE = 18.0;
		/// <summary>
		/// The size of the date text.
		/// </summary>
		private static readonly double DATE_TEXT_SIZE = 15.0;
		/// <summary>
		/// The size of the clock text.
		/// </summary>
		private static readonly double CLOCK_TEXT_SIZE = 42.0;

		CardNavigationControl mCardNavigation;
		/// <summary>
		/// Sets the card navigation.
		/// </summary>
		/// <value>Value.</value>
		public CardNavigationControl CardNavigation
		{
			set { mCardNavigation = value; }
		}

		/// <summary>
		/// Gets the caption.
		/// </summary>
		/// <value>The caption.</value>
		internal DordarioImage Caption
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the label of the city name.
		/// </summary>
		/// <value>The label of the city name.</value>
		internal DordarioLabel CityNameLabel
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the disclosure icon.
		/// </summary>
		/// <value>The disclosure icon.</value>
		internal DordarioImage DisclosureIcon
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the date view.
		/// </summary>
		/// <value>The date view.</value>
		internal DordarioDateView DateView
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the clock view.
		/// </summary>
		/// <value>The clock view.</value>
		internal DordarioDigitalClockView ClockView
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the background view.
		/// </summary>
		/// <value>The background view.</value>
		internal BoxView BackgroundView
		{
			get;
			private set;
		}

		/// <summary>
		/// The last date.
		/// </summary>
		private string mLastDate = "";
		/// <summary>
		/// The length of the digital clock text.
		/// </summary>
		internal int mDigitalClockTextLength = -1;

		/// <summary>
		/// Whether the view shows the home time or not.
		/// </summary>
		readonly bool mIsHometime;

		/// <summary>
		/// Both panels sit in one coordinate space; the home-time panel is offset right by
		/// INFO_AREA_WIDTH + 8 (148 + 8 = 156), the world-time panel starts at 0.
		/// </summary>
		public HomeWorldtimeCityInfoViewQXSL9(CardNavigationControl cardNavigation, bool isHometime)
		{
			// Initialize
			mIsHometime = isHometime;
			BackgroundColor = Color.Transparent;

			// Set the transparent black as a background color.
			BackgroundView = new BoxView
			{
				BackgroundColor = Color.FromRgba(0, 0, 0, 0x7F),
				InputTransparent = true
			};
			Children.Add(BackgroundView);
		
			// Draw the caption.
			var image = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
			Caption = new DordarioImage
			{
				Source = image
			};
			Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
			Children.Add(Caption);

			// Draw city name.
			var color = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
			CityNameLabel = new DordarioLabel
			{
				Text = string.Empty,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = CITY_NAME_TEXT_SIZE,
				TextColor = color,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				Ellipsize = DordarioLabel.DordarioLabelTruncate.ByWord,
				MaxLines = 1
			};
			CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
			Children.Add(CityNameLabel);

			// Only the world-time panel gets a disclosure icon, so DisclosureIcon stays null for
			// home time and every later use must check for null.
			if (!mIsHometime)
			{
				DisclosureIcon = new DordarioImage { 
					AutomationId = "ATImage_Disclosure",
					Source = "cmn_button_red_arrow" };
				Children.Add(DisclosureIcon);
			}

			// Draw date.
			DateView = new DordarioDateView
			{
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
				FontSize = DATE_TEXT_SIZE,
				VerticalTextAlignment = TextAlignment.Start,
			};
			DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
			Children.Add(DateView);

			// Draw clock time.
			ClockView = new DordarioDigitalClockView
			{
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = CLOCK_TEXT_SIZE,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				IsSecondTimeVisible = false
			};
			ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
			Children.Add(ClockView);
		}

		/// <summary>
		/// Configure with the given city.
		/// </summary>
		/// <param name="city">City.</param>
		public void SetCity(City city)
		{
			CityNameLabel.Text = city.CityName;
			Update(city.CityTimeInfo.DateTime);
			LayoutContents(Width);
			DateView.IsVisible = city.IsVisibleDate;
		}

		/// <summary>
		/// Sets the connection status.
		/// </summary>
		/// <param name="isConnected">Connection status.</param>
		public void SetIsConnected(bool isConnected)
		{
			// When disconnected the panel gets an opaque black backing and half opacity to show it
			// dimmed; layout is redone because hiding the icon re-centres the caption.
			BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
			Opacity = isConnected ? 1.0 : 0.5;
			if (DisclosureIcon != null)
			{
				DisclosureIcon.IsVisible = isConnected;
				DisclosureIcon.IsEnabled = isConnected;
			}
			LayoutContents(Width);
		}

		/// <summary>
		/// Layouts the contents.
		/// </summary>
		/// <param name="width">Width.</param>
		public void LayoutContents(double width)
		{
			// Background.
			var baseX = mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0.0;
			AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(baseX, 0.0, INFO_AREA_WIDTH, HEIGHT));

			// Caption label and disclosure icon.
			Rectangle captionRect;
			Rectangle discloseRect;
			if (DisclosureIcon != null && DisclosureIcon.IsVisible)
			{
				// Caption plus icon is treated as 111 wide (96 + 15) and centred as a group: for
				// world time contentsX = (148 - 111) / 2 = 18.5, and the icon sits 10 to the right
				// of the caption's 92-wide image.
				var captionWidth = 96.0 + 15.0;
				var contentsX = baseX + (INFO_AREA_WIDTH - captionWidth) / 2.0;
				captionRect = new Rectangle(contentsX, 23, 92, 11);
				discloseRect = new Rectangle(captionRect.Right + 10.0, captionRect.Y - 1.5, 8, 14);
			}
			else
			{
				// Without a visible icon the 92-wide caption is centred alone: (148 - 92) / 2 = 28
				// from baseX.
				captionRect = new Rectangle(baseX + (INFO_AREA_WIDTH - 92.0) / 2.0, 23, 92, 11);
				discloseRect = Rectangle.Zero;
			}

			AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
			if (DisclosureIcon != null)
			{
				AbsoluteLayout.SetLayoutBounds(DisclosureIcon, discloseRect);
			}

			// Zone/City name.
			var decent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
			// With YProportional and Y = 1 the label is pinned to the bottom, so the bottom margin
			// sets the baseline height; subtracting the font descent puts the baseline, not the
			// glyph bottom, 105 above the panel's lower edge.
			CityNameLabel.Margin = new Thickness(0.0, 0.0, 0.0, 105.0 - decent);
			var zoneRect = new Rectangle(baseX, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
			AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(CityNameLabel, zoneRect);

			// Date label.
			decent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
			// Same baseline rule as the city name, at 75 above the bottom.
			DateView.Margin = new Thickness(0, 0, 0, 75 - decent);
			UpdateDateViewLayout(width);

			// Clock.
			decent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
			// Clock baseline sits 23 above the bottom, below the date.
			ClockView.Margin = new Thickness(0, 0, 0, 23.0 - decent);
			UpdateDigitalClockLayout();
		}

		/// <summary>
		/// Updates the digital clock layout.
		/// </summary>
		private void UpdateDigitalClockLayout()
		{
			// Check digital clock text length.
			var clockText = ClockView.Text;
			// The clock is re-measured only when its text length changes, so same-length ticks
			// skip the measurement; starting at -1 forces the first layout.
			if (mDigitalClockTextLength != clockText.Length)
			{
				mDigitalClockTextLength = clockText.Length;

				// Calculate the digital clock text layout.
				var clockSize = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
				// Centres the measured clock text in the 148-wide area, then shifts by 156 for the
				// home-time panel.
				var clockLeft = (INFO_AREA_WIDTH - clockSize) / 2.0 + (mIsHometime ? (INFO_AREA_WIDTH + 8.0) : 0.0);
				var clockRect = new Rectangle(clockLeft, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(ClockView, clockRect);
			}
		}

		/// <summary>
		/// Updates the date view layout.
		/// </summary>
		private void UpdateDateViewLayout(double width)
		{
			// Check width.
			if (width < 0)
			{
				return;
			}

			// Check whether the date text changed.
			if (mLastDate == DateView.Text)
			{
				return;
			}

			// Calculate the date text position.
			var baseX = mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0.0;
			var dateSize = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
			// Centres the date within half of the given width rather than within INFO_AREA_WIDTH,
			// e.g. width 312 and text 80 wide gives (156 - 80) / 2 = 38 from baseX.
			var dateLeft = (width / 2.0 - dateSize) / 2.0 + baseX;
			var dateRect = new Rectangle(dateLeft, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
			AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(DateView, dateRect);

			mLastDate = DateView.Text;
		}

		/// <summary>
		/// Update the specified dateTime.
		/// </summary>
		/// <param name="aDateTime">Date time.</param>
		public void Update(DateTime aDateTime)
		{
			DateView.Update(aDateTime);
			ClockView.Update(aDateTime);
			// Layouts run after both views update so they measure the new text.
			UpdateDigitalClockLayout();
			UpdateDateViewLayout(Width);
		}
	}
}
