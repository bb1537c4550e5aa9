/*
 * Shows a city name, date and digital clock over a translucent panel, as either a Home Time or a
 * World Time column. The constructor builds every child once, and LayoutContents then places them
 * by absolute bounds. Home Time content is shifted right by one column width plus 8, while World
 * Time sits at x = 0 and adds a disclosure arrow beside its caption. SetCity and Update refresh
 * the text, and the private layout helpers re-measure the date and clock only when their text
 * changes, because re-centring depends on the measured width.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// Class for the displaying time and city information of a [Home Time] object or the displaying time and city information of the [World Time] object.
	/// </summary>
	internal class HomeWorldtimeCityInfoViewQXSD9 : AbsoluteLayout, IDordarioClockView
	{
		/// <summary>
		/// HEIGHT is the panel height, and INFO_AREA_WIDTH is the width every element is centred
		/// within; adding 8 gives the Home Time offset of 156.
		/// </summary>
		public static readonly double HEIGHT = 165;
		public static readonly double INFO_AREA_WIDTH = 148;

		public static readonly Color HT_CITY_NAME_COLOR = Color.White;
		public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

		private static readonly double CITY_NAME_TEXT_SIZE = 18;
		private static readonly double DATE_TEXT_SIZE = 15;
		private static readonly double CLOCK_TEXT_SIZE = 42;

		private CardNavigationControl mCardNavigation;
		public CardNavigationControl CardNavigation {
			set {
				mCardNavigation = value;
			}
		}
		internal DordarioImage Caption { get; private set; }

		internal DordarioLabel CityNameLabel { get; private set; }
		internal DordarioImage DisclosureIcon { get; private set; }	// For World Time

		internal DordarioDateView DateView { get; private set;}
		internal DordarioDigitalClockView ClockView { get; private set;}

		internal BoxView BackgroundView { get; private set;}

		/// <summary>
		/// Holds the date text last positioned, so UpdateDateViewLayout skips re-measuring while
		/// the date is unchanged.
		/// </summary>
		private string mLastDate = "";
		/// <summary>
		/// The starting value of -1 matches no text length, so the first UpdateDigitalClockLayout
		/// call always measures and positions the clock.
		/// </summary>
		internal int mDigitalClockTextLength = -1;
		private readonly bool mIsHometime;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cardNavigation">Card navigation</param>
		/// <param name="isHometime">True for Home Time, false for World Time</param>
		public HomeWorldtimeCityInfoViewQXSD9(CardNavigationControl cardNavigation, bool isHometime)
		{
			// Decides the horizontal offset used by every layout step, and whether a disclosure
			// icon exists.
			mIsHometime = isHometime;

			BackgroundColor = Color.Transparent;

			//	Background
			//--------------------
			BackgroundView = new BoxView ()
			{
				BackgroundColor = Color.FromRgba (0, 0, 0, 127),
				InputTransparent = true,
			};
			Children.Add (BackgroundView);


			// Create Caption (Hometime or Worldtime)
			//----------------
			string captionImageId = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
			Caption = new DordarioImage () {
				Source = captionImageId,
			};
			Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
			Children.Add (Caption);

			// Create CityName
			//----------------
			Color cityNameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
			CityNameLabel = new DordarioLabel() {
				Text = string.Empty,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = CITY_NAME_TEXT_SIZE,
				TextColor = cityNameColor,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
				MaxLines = 1,
			};
			CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
			Children.Add (CityNameLabel);

			// Only World Time gets a DisclosureIcon; in Home Time it stays null, which is why each
			// later use checks it for null.
			if (false == mIsHometime) {
				// Create DisclosureIcon
				//----------------
				DisclosureIcon = new DordarioImage() {
					AutomationId = "ATImage_Disclosure",
					Source = "cmn_button_red_arrow",
				};
				Children.Add (DisclosureIcon);
			}

			// Create DateView
			//----------------
			DateView = new DordarioDateView() {
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
				FontSize = DATE_TEXT_SIZE,
				VerticalTextAlignment = TextAlignment.Start,
			};
			DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
			Children.Add(DateView);

			// Create ClockView
			//--------------
			ClockView = new DordarioDigitalClockView () {
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = CLOCK_TEXT_SIZE,
				HorizontalOptions = LayoutOptions.CenterAndExpand,	// Needed.
				IsSecondTimeVisible = false,
			};

			ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
			Children.Add(ClockView);
		}



		/// <summary>
		/// Set time and city information.
		/// </summary>
		/// <param name="city">City</param>
		public void SetCity(City city)
		{
			// The text is set before LayoutContents runs, so the measurements in the layout pass
			// use the new city name, date and clock strings.
			CityNameLabel.Text = city.CityName;
			this.Update (city.CityTimeInfo.DateTime);
			this.LayoutContents (Width);
			DateView.IsVisible = city.IsVisibleDate;
		}

		public void SetIsConnected(bool isConnected)
		{
			// When disconnected, the panel turns black at half opacity and the World Time arrow is
			// hidden and disabled.
			BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
			Opacity = isConnected ? 1 : 0.5;

			if (DisclosureIcon != null) {
				DisclosureIcon.IsVisible = isConnected;
				DisclosureIcon.IsEnabled = isConnected;
			}
			// Re-layout is needed because the caption is centred differently when the arrow is
			// hidden.
			LayoutContents (Width);
		}

		/// <summary>
		/// Lays out the caption, city name, date and clock for the given width.
		/// </summary>
		/// <param name="width">Width</param>
		public void LayoutContents(double width)
		{
			// Home Time starts at 148 + 8 = 156, and World Time starts at 0.
			double xMargin = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;


			// Set the caption.
			//------------
			AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(xMargin, 0, INFO_AREA_WIDTH, HEIGHT));


			Rectangle captionRtSize;
			Rectangle disclosureIconRtSize;

			// When the arrow shows, caption, gap and icon are centred as one group 111 wide: x =
			// (148 − 111) / 2 = 18.5, so the caption spans 18.5–110.5 and the icon starts at 110.5
			// + 10 = 120.5.
			if (DisclosureIcon != null && DisclosureIcon.IsVisible) {
				// World Time Mode
				double width1 = 92 + 8 + 11; // caption + margin + icon
				double x1 = xMargin + (INFO_AREA_WIDTH - width1) / 2;
				captionRtSize = new Rectangle(x1, 23, 92, 11);
				disclosureIconRtSize = new Rectangle(captionRtSize.Right + 8 + 2, captionRtSize.Y, 8, 14);

			} else {
				// Home Time Mode
				captionRtSize = new Rectangle((INFO_AREA_WIDTH - 92) / 2 + xMargin, 23, 92, 11);
				// Without an arrow the caption alone is centred: (148 − 92) / 2 + 156 = 184 for
				// Home Time.
				disclosureIconRtSize = Rectangle.Zero;
			}

			AbsoluteLayout.SetLayoutBounds (Caption, captionRtSize);

			if (DisclosureIcon != null) {
				AbsoluteLayout.SetLayoutBounds (DisclosureIcon, disclosureIconRtSize);
			}


			// Set the city name.
			//------------
			double descent = DependencyService.Get<IDependencyUtils> ().GetFontMetricsDescent (CityNameLabel.DesignFont, CityNameLabel.FontSize);
			// With YProportional and y = 1 the label is anchored to the bottom edge, and
			// subtracting the font descent lifts the baseline to 105 above the bottom rather than
			// the glyph box bottom.
			CityNameLabel.Margin = new Thickness (0, 0, 0, 105 - descent);

			Rectangle rect = new Rectangle(xMargin, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
			AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(CityNameLabel, rect);

			// Set the date.
			//--------------
			descent = DependencyService.Get<IDependencyUtils> ().GetFontMetricsDescent (DateView.DesignFont, DateView.FontSize);
			// The same bottom-anchored scheme places the date baseline 75 above the bottom.
			DateView.Margin = new Thickness(0, 0, 0, 75 - descent);
			UpdateDateViewLayout(width);

			// Set the digital clock
			//----------------------
			descent = DependencyService.Get<IDependencyUtils> ().GetFontMetricsDescent (ClockView.DesignFont, ClockView.FontSize);
			// The clock baseline sits 23 above the bottom.
			ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);
			UpdateDigitalClockLayout();
		}

		private void UpdateDigitalClockLayout()
		{
			string displayText = this.ClockView.Text;
			// Re-measuring only on a length change keeps a ticking clock from being re-measured
			// every minute, since the digits change but the width mostly does not.
			if(this.mDigitalClockTextLength != displayText.Length)
			{
				mDigitalClockTextLength = displayText.Length;
				double digitalClockWidth = DependencyService.Get<IDependencyUtils> ().GetMeasureText (this.ClockView.Text, this.ClockView.DesignFont, this.ClockView.FontSize);
				// The clock is centred in the column by its measured width; a width of 100 in Home
				// Time gives (148 − 100) / 2 + 156 = 180.
				double digitalClockX = ((INFO_AREA_WIDTH - digitalClockWidth) / 2) + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
				Rectangle rect = new Rectangle(digitalClockX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(this.ClockView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(this.ClockView, rect);
			}

		}

		private void UpdateDateViewLayout(double width)
		{
			// A negative width means the view has not been sized yet, so positioning waits until
			// the width is known.
			if(width >= 0 && this.mLastDate != this.DateView.Text)
			{
				double xMargin = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
				double netDateWidth = DependencyService.Get<IDependencyUtils> ().GetMeasureText (DateView);
				// Centres the date in half of the given width, not in INFO_AREA_WIDTH; for width
				// 312 and a date width of 80 this gives (156 − 80) / 2 = 38 plus the offset.
				double dateX = ((width / 2) - netDateWidth) / 2 + xMargin;
				Rectangle rect = new Rectangle(dateX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(this.DateView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(this.DateView, rect);
				this.mLastDate = DateView.Text;
			}
		}

		/// <summary>
		/// Update the displayed date and time.
		/// </summary>
		/// <param name="aDateTime">Current system date and time</param>
		public void Update(DateTime aDateTime)
		{
			// Both views take the new time first, so the layout helpers measure the updated text.
			DateView.Update(aDateTime);
			ClockView.Update(aDateTime);
			UpdateDigitalClockLayout();
			UpdateDateViewLayout(Width);
		}
	}
}
