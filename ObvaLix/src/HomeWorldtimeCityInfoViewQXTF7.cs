/*
 * Builds one city's info column for a home-time or world-time display, stacking a caption image,
 * city name, optional arrow, date and digital clock inside an AbsoluteLayout. The constructor
 * creates the children once. SetCity, SetIsConnected and Update then refresh their content and
 * position. LayoutContents anchors each row to the bottom edge using font descent, and recentres
 * the caption whenever the arrow shows or hides. The date and clock helpers cache the text they
 * last placed and re-measure only when that text changes.
 */
using BraroVex;
using System;

using Xamarin.Forms;

using DORDARIO_Lib;

namespace ObvaLix
{
	/// <summary>
	/// グリッドビューに表示する、都市情報
	/// </summary>
    internal class HomeWorldtimeCityInfoViewQXTF7 : AbsoluteLayout, IDordarioClockView
    {
        #region constant field(s)

        /// <summary>
        /// A column is 148 wide and 165 tall; adding the 8-unit gap puts the home-time column at x
        /// = 156, while the world-time column starts at x = 0.
        /// </summary>
        public static readonly double HEIGHT = 165.0;
        public static readonly double INFO_AREA_WIDTH = 148.0;

        /// ホームタイム都市名の文字色
        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        /// ワールドタイム都市名の文字色
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        /// 都市名の文字サイズ
        private static readonly double CITY_NAME_TEXT_SIZE = 18.0;
        /// 日付の文字サイズ
        private static readonly double DATE_TEXT_SIZE = 15.0;
        /// 時刻の文字サイズ
        private static readonly double CLOCK_TEXT_SIZE = 42.0;
        #endregion

        /// <summary>
        /// The -1 sentinel never matches a real text length, so the first UpdateDigitalClockLayout
        /// call always positions the clock; after that, only a change in character count
        /// re-measures it.
        /// </summary>
        internal int mDigitalClockTextLength = -1;
        /// <summary>
        /// Holds the date text last positioned by UpdateDateViewLayout; the same text skips
        /// re-measuring even when a different width is passed.
        /// </summary>
        string mLastDate = "";
        /// <summary>
        /// Fixed at construction, this picks the caption, name colour, automation ids, whether the
        /// arrow exists and the column's x offset.
        /// </summary>
        readonly bool mIsHometime;
        CardNavigationControl mCardNavigation;

        #region public field(s)
        public CardNavigationControl CardNavigation
        {
            set { mCardNavigation = value; }
        }
        /// ホームタイム／ワールドタイムの見出し
        internal DordarioImage Caption { get; private set; }

        /// 都市名
        internal DordarioLabel CityNameLabel { get; private set; }

        /// 矢印
        internal DordarioImage DisclosureIcon { get; private set; }

        /// 日付
        internal DordarioDateView DateView { get; private set; }

        /// 時刻
        internal DordarioDigitalClockView ClockView { get; private set; }

        /// 背景
        internal BoxView BackgroundView { get; private set; }
        #endregion

        #region constructor(s)
        public HomeWorldtimeCityInfoViewQXTF7( CardNavigationControl cardNavigation, bool isHometime )
        {
            mIsHometime = isHometime;
            BackgroundColor = Color.Transparent;

            // The background starts as roughly half-transparent black and lets taps pass through;
            // SetIsConnected later replaces the colour with Transparent or Black.
            BackgroundView = new BoxView { BackgroundColor = Color.FromRgba(0,0,0,127), InputTransparent = true };
            Children.Add( BackgroundView );

            string captionSource = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
            Caption = new DordarioImage { Source = captionSource };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add( Caption );

            Color nameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = nameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add( CityNameLabel );

            // Only the world-time column gets an arrow, so DisclosureIcon stays null for home time
            // and every later use checks for null.
            if( !mIsHometime )
            {
                DisclosureIcon = new DordarioImage { AutomationId = "ATImage_Disclosure", Source = "cmn_button_red_arrow" };
                Children.Add( DisclosureIcon );
            }

            DateView = new DordarioDateView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start
            };
            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add( DateView );

            ClockView = new DordarioDigitalClockView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false
            };
            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add( ClockView );
        }
        #endregion

        #region public method(s)
        public void SetCity( DORDARIO_Lib.City city )
        {
            // Update runs before LayoutContents, so layout measures the new clock and date text
            // rather than the old.
            CityNameLabel.Text = city.CityName;
            Update( city.CityTimeInfo.DateTime );
            LayoutContents( Width );
            DateView.IsVisible = city.IsVisibleDate;
        }
        public void SetIsConnected(bool isConnected)
        {
            // When disconnected, the background goes black, the whole view drops to half opacity,
            // and the arrow is hidden and disabled; the relayout then centres the caption alone.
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
        /// レイアウト
        /// </summary>
        /// <param name="width">横幅</param>
        public void LayoutContents( double width )
        {
            double startX = mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0.0;

            AbsoluteLayout.SetLayoutBounds( BackgroundView, new Xamarin.Forms.Rectangle( startX, 0, INFO_AREA_WIDTH, HEIGHT ) );

            Rectangle captionRect;
            Rectangle disclosureRect;
            // The arrow counts only when it exists and is visible, so hiding it through
            // SetIsConnected switches to the caption-only bounds.
            if( DisclosureIcon != null && DisclosureIcon.IsVisible )
            {
                const double CAPTION_AND_ICON_WIDTH = 111.0;

                // The caption (92), gap (10) and arrow (8) are centred as a 111-wide block; for
                // world time the caption starts at (148 − 111) / 2 = 18.5 and the arrow at 18.5 +
                // 92 + 10 = 120.5.
                double captionAndIconStartX = startX + (INFO_AREA_WIDTH - CAPTION_AND_ICON_WIDTH) / 2.0;
                captionRect = new Rectangle( captionAndIconStartX, 23.0, 92.0, 11.0 );
                disclosureRect = new Rectangle( captionRect.Right + 10.0, captionRect.Y - 1.5, 8.0, 14.0 );
            }
            else
            {
                // The caption alone is centred: (148 − 92) / 2 = 28 from the column start.
                captionRect = new Rectangle( startX + (INFO_AREA_WIDTH - 92.0) / 2.0, 23.0, 92.0, 11.0 );
                disclosureRect = Rectangle.Zero;
            }

            AbsoluteLayout.SetLayoutBounds( Caption, captionRect );
            if( DisclosureIcon != null )
            {
                // The arrow gets Rectangle.Zero when hidden, which collapses its bounds.
                AbsoluteLayout.SetLayoutBounds( DisclosureIcon, disclosureRect );
            }

            double desent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent( CityNameLabel.DesignFont, CityNameLabel.FontSize );
            // With YProportional and Y = 1.0 the label sits on the bottom edge, so a bottom margin
            // of 105 minus the font descent places its baseline 105 above the bottom; the date and
            // clock use 75 and 23 the same way.
            CityNameLabel.Margin = new Thickness( 0, 0, 0, 105 - desent );

            Rectangle cityNameLabelRect = new Rectangle( startX, 1.0, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize );
            AbsoluteLayout.SetLayoutFlags( CityNameLabel, AbsoluteLayoutFlags.YProportional );
            AbsoluteLayout.SetLayoutBounds( CityNameLabel, cityNameLabelRect );

            desent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent( DateView.DesignFont, DateView.FontSize );
            DateView.Margin = new Thickness( 0, 0, 0, 75 - desent );
            // Date and clock positions depend on their measured text, so helpers that skip
            // unchanged text handle them.
            UpdateDateViewLayout( width );

            desent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent( ClockView.DesignFont, ClockView.FontSize );
            ClockView.Margin = new Thickness( 0, 0, 0, 23 - desent );
            UpdateDigitalClockLayout();
        }
        #endregion

        #region private method(s)
        /// <summary>
        /// デジタル時刻の表示位置を更新
        /// </summary>
        private void UpdateDigitalClockLayout()
        {
            string newText = ClockView.Text;
            // デジタル時刻の長さで中央寄せなので、表示している時刻の文字数が変わったら，表示位置を更新する
            if( mDigitalClockTextLength != newText.Length )
            {
                mDigitalClockTextLength = newText.Length;
                double width = DependencyService.Get<IDependencyUtils>().GetMeasureText( ClockView.Text, ClockView.DesignFont, ClockView.FontSize );
                // For example, a measured width of 100 gives (148 − 100) / 2 = 24, so x = 24 for
                // world time and 24 + 156 = 180 for home time.
                double startX = (INFO_AREA_WIDTH - width) / 2.0 + (mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0.0);

                Rectangle clockRect = new Rectangle( startX, 1.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize );
                AbsoluteLayout.SetLayoutFlags( ClockView, AbsoluteLayoutFlags.YProportional );
                AbsoluteLayout.SetLayoutBounds( ClockView, clockRect );
            }
        }

        /// <summary>
        /// 日付の表示位置を更新
        /// </summary>
        /// <param name="width">横幅</param>
        private void UpdateDateViewLayout( double width )
        {
            // Width is -1 before the view is first laid out, so nothing is placed then; mLastDate
            // stays unchanged, and a later call with a real width retries.
            if( 0.0 <= width && mLastDate != DateView.Text )
            {
                double startX = mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0.0;

                // 中央寄せ
                double dateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText( DateView );
                // This centres within half of the passed width, not within INFO_AREA_WIDTH: with
                // width 304 and a date 100 wide, x = (152 − 100) / 2 = 26 plus startX.
                double dateStartX = (width / 2.0 - dateWidth) / 2.0 + startX;

                // Widthの自動調整が有効
                Rectangle dateRect = new Rectangle( dateStartX, 1.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize );
                AbsoluteLayout.SetLayoutFlags( DateView, AbsoluteLayoutFlags.YProportional );
                AbsoluteLayout.SetLayoutBounds( DateView, dateRect );
                mLastDate = DateView.Text;
            }
        }
        #endregion

        #region IDordarioClockView の実装
        /// <summary>
        /// Clock ticks and SetCity reach here; the time goes to both views, then each helper
        /// repositions only if its text changed.
        /// </summary>
        public void Update( DateTime aDateTime )
        {
            DateView.Update( aDateTime );
            ClockView.Update( aDateTime );
            UpdateDigitalClockLayout();
            UpdateDateViewLayout( Width );
        }
        #endregion

    }
}
