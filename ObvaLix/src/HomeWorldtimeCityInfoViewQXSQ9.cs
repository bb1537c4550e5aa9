/*
 * Builds and lays out one city panel of the home or world time screen on an AbsoluteLayout: a
 * translucent background box, a caption image, the city name, a disclosure arrow (world-time
 * panels only), a date view and a digital clock. The home-time panel is shifted right by
 * INFO_AREA_WIDTH + 8, that is 156, so the two panels can sit side by side. SetCity and Update
 * push a DateTime into the date and clock views, then move them only when their text has changed.
 * LayoutContents recomputes every position, and SetIsConnected dims the panel and runs it again.
 * Vertical positions come from bottom margins corrected by font descent, which is measured through
 * DependencyService.
 */
using System;
using Xamarin.Forms;
using DordarioEventLogger;
using BraroVex;
using DORDARIO_Lib;
using System.Runtime;

namespace ObvaLix
{
	/// <summary>
	/// HOME・WORLDTIMEのCity表示
	/// </summary>
    class HomeWorldtimeCityInfoViewQXSQ9 : AbsoluteLayout, IDordarioClockView
	{

        #region color contants

        /// <summary>
        /// Height of the background box set in LayoutContents.
        /// </summary>
        public static readonly double HEIGHT = 165;

        /// <summary>
        /// Width of one panel's column; elements are centered within it, and the home-time column
        /// starts at this width plus 8.
        /// </summary>
        public static readonly double INFO_AREA_WIDTH = 148;

        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        #endregion

        #region private members
        static readonly double CITY_NAME_TEXT_SIZE = 18;

        static readonly double DATE_TEXT_SIZE = 15;

        static readonly double CLOCK_TEXT_SIZE = 42;
        #endregion

        #region init
        internal DordarioImage Caption { get; private set; }

        internal DordarioLabel CityNameLabel
		{
			get; private set;
		}

        internal DordarioImage DisclosureIcon { get; private set; }

        internal DordarioDateView DateView { get; private set; }

        internal DordarioDigitalClockView ClockView { get; private set; }

		internal BoxView BackgroundView
		{
			get;
			private set;
		}

        public CardNavigationControl CardNavigation
        {
            set { fbc = value; }
        }

        #endregion

        #region constructor, region for gui instance

        CardNavigationControl fbc;

        /// <summary>
        /// Fixed at construction; it selects the caption, colors and automation ids, whether the
        /// disclosure icon exists, and the horizontal offset used by every layout method.
        /// </summary>
        readonly bool mIsHometime;

        public HomeWorldtimeCityInfoViewQXSQ9(CardNavigationControl cardNavigation, bool isHometime)
		{
            mIsHometime = isHometime;
            BackgroundColor = Color.Transparent;

			// Added first so it is drawn beneath the other children; InputTransparent lets touches
			// pass through it, and SetIsConnected later replaces this color.
			BackgroundView = new BoxView();
			BackgroundView.BackgroundColor = Color.FromRgba(0, 0, 0, 127);
			BackgroundView.InputTransparent = true;
			Children.Add(BackgroundView);

            string aCaption = isHometime? "cmn_label_hometime" : "cmn_label_worldtime";

            Caption = new DordarioImage
            {
                Source = aCaption
            };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add(Caption);

            var aCityNameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;

			CityNameLabel = new DordarioLabel
			{
				Text = string.Empty,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
				TextColor = aCityNameColor,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
				MaxLines = 1
			};

            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // Only world-time panels get the arrow; DisclosureIcon stays null for home time, which
            // is why the later code checks it for null.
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
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start
            };

            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add(DateView);

			ClockView = new DordarioDigitalClockView
			{
				TextColor = Color.White,
				DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				IsSecondTimeVisible = false,
			};
            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add(ClockView);
		}

		#endregion

		#region public methods

		/// <summary>
		/// 接続状態のStatus更新
		/// </summary>
		/// <param name="isConnected">If set to <c>true</c> value.</param>
		public void SetIsConnected(bool isConnected)
        {
            // A disconnected panel gets an opaque black box and half opacity for the whole view,
            // and its arrow is hidden and disabled; the layout pass afterwards lets the caption
            // re-center without the arrow.
            BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
            this.Opacity = isConnected ? 1 : .5; //コンポーネント全体の透明度
            
            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            LayoutContents(Width);
        }

        public void LayoutContents(double width)
        {
            var left = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;

            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(left, 0, INFO_AREA_WIDTH, HEIGHT));

            double descent;

            /// アイコンの有無で表示するCaptionのレイアウトを変更
            Rectangle captionRect, disclosureIconRect;
			// With a visible arrow the caption is centered as if it were 111 wide, though it is
			// drawn 92 wide, and the 8-wide arrow follows 10 units to its right: for left 0,
			// caption x = (148 - 111) / 2 = 18.5 and arrow x = 18.5 + 92 + 10 = 120.5. Without the
			// arrow the caption is centered on its own width, x = 28.
			if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                var captionWidth = 111;
                var captionLeft = left + ((INFO_AREA_WIDTH - captionWidth) / 2.0);
                captionRect = new Rectangle(captionLeft, 23, 92, 11);
                disclosureIconRect = new Rectangle(captionRect.Right + 10, captionRect.Y - 1.5, 8, 14);
            }
            else
            {
                captionRect = new Rectangle(left + ((INFO_AREA_WIDTH - 92) / 2.0), 23, 92, 11);
                disclosureIconRect = Rectangle.Zero;
            }
            AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
            // A hidden arrow still exists and gets Rectangle.Zero bounds.
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureIconRect);
            }

			/// 都市名のレイアウト
            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            // With YProportional and Y = 1 the label is pinned to the bottom edge, and the bottom
            // margin, reduced by the font's descent, puts its baseline 105 units above that edge;
            // the date (75) and clock (23) use the same scheme.
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - descent);
            var cityRect = new Rectangle(left, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
			AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityRect);

			 /// 年月日のレイアウト
            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, 75 - descent);
            
            // Moves the date only if its text changed since it was last placed.
            UpdateDateViewLayout(width);


            /// 現在時刻のレイアウト
            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);

			UpdateDigitalClockLayout();
		}

		#endregion

		#region layout digital clock

		string mLastDate = "";

		/// <summary>
		/// Starts at -1 so the first call always places the clock; after that the clock moves only
		/// when the text length changes, so new digits of the same length keep the earlier
		/// position.
		/// </summary>
		internal int mDigitalClockTextLength = -1;

		void UpdateDigitalClockLayout()
		{
			var text = ClockView.Text;
			if (mDigitalClockTextLength != text.Length)
			{
				mDigitalClockTextLength = text.Length;

                var textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
				// Centers the measured text in the column: a 100-wide text gives (148 - 100) / 2 =
				// 24, or 180 on the home-time panel.
				var left = (INFO_AREA_WIDTH - textWidth) / 2.0 + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
				var rect = new Rectangle(left, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(ClockView, rect);
			}
		}

		void UpdateDateViewLayout(double width)
		{
			// Xamarin.Forms reports Width as -1 before the first layout pass, so a negative width
			// skips placement and leaves mLastDate unchanged, which lets a later call try again.
			if (width >= 0 && (mLastDate != DateView.Text))
			{
                var left = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;

                var dateTextWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                // Centers the date within half of the given width rather than within the column:
                // with width 312 and a 100-wide text, (156 - 100) / 2 = 28, plus the panel offset.
                var dateLeft = ((width / 2.0) - dateTextWidth) / 2.0 + left;
				var rect = new Rectangle(dateLeft, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(DateView, rect);
				mLastDate = DateView.Text;
			}
		}

		#endregion

		#region Update

		/// <summary>
		/// Both views are fed first so the layout steps measure the new text; the clock is placed
		/// before the date, and neither moves if its text is unchanged.
		/// </summary>
		public void Update(DateTime aDateTime)
		{
			DateView.Update(aDateTime);
			ClockView.Update(aDateTime);
			UpdateDigitalClockLayout();
			UpdateDateViewLayout(Width);
		}

        /// <summary>
        /// Update already records the new date text, so the LayoutContents pass that follows resets
        /// the margins and the other elements but leaves the date in place; visibility of the date
        /// is applied last.
        /// </summary>
        public void SetCity(City city)
        {
            this.CityNameLabel.Text = city.CityName;
            this.Update(city.CityTimeInfo.DateTime);
            this.LayoutContents(this.Width);

            this.DateView.IsVisible = city.IsVisibleDate;
        }
        #endregion

    }
}
