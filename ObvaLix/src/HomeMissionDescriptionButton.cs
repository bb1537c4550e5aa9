/*
 * Shows a two-row caption: date and time on the top row, and latitude and longitude in degrees,
 * minutes and seconds on the bottom row. The constructor builds five labels, places date and time
 * at absolute offsets and groups the coordinate labels in a horizontal stack at the bottom. Text
 * arrives later through the Timestamp, Latitude and Longitude setters, and dates and times are
 * formatted with the en-US culture. UpdateLayout can hide the coordinate row, and the aIsSouth
 * flag only selects the automation ids.
 */
using System;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ミッション撃破に世界地図上でタップ説明.
    /// </summary>
    internal class HomeMissionDescriptionButton : DordarioCompoundControl
    {
        // ------------------------------------------
        // UI部品. - UI Component -
        // ------------------------------------------
        /// <summary> 日付ラベル. </summary>
        private DordarioLabel mDateLabel = null;

        /// <summary> 時刻ラベル. </summary>
        private DordarioLabel mTimeLabel = null;

        /// <summary> 緯度ラベル. </summary>
        private DordarioLabel mLatitudeLabel = null;

        /// <summary> 経度ラベル. </summary>
        private DordarioLabel mLongitudeLabel = null;

        /// <summary> 区切りラベル. </summary>
        private DordarioLabel mSeparator = null;

        // ------------------------------------------
        // パブリックプロパティーの宣言. - Declare public property -
        // ------------------------------------------
        /// <summary>
        /// タイムスタンプ.
        /// </summary>
        internal DateTime Timestamp
        {
            set
            {
                // CULTUREINFO_US keeps month names from following the device culture; both
                // patterns come from the resource file.
                mDateLabel.Text = value.ToString(AppResources.ms_mmm_dd_yyyy, CULTUREINFO_US);
                mTimeLabel.Text = value.ToString(AppResources.h_mm, CULTUREINFO_US);
            }
        }

        /// <summary>
        /// 緯度.
        /// </summary>
        internal double Latitude
        {
            set
            {
                // Write-only; the value is turned into an N/S degree-minute-second string once and
                // is not stored.
                mLatitudeLabel.Text = Latitude2String(value);
            }
        }
        /// <summary>
        /// 経度.
        /// </summary>
        internal double Longitude
        {
            set
            {
                mLongitudeLabel.Text = Longitude2String(value);
            }
        }

        // ------------------------------------------
        // フィールド宣言 - Declare field -
        // ------------------------------------------
        /// <summary>
        /// ひとつ上のコントロールとの間隔.
        /// </summary>
        internal double OffsetTop
        {
            get { return 5; }
        }
        // ラベルのフォント.
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;
        // ==================================
        //      コンストラクタ
        // ==================================
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="aIsSouth">南半球であったら true を返す。</param>
        public HomeMissionDescriptionButton(Boolean aIsSouth)
        {
            // now only feeds the width measurements below; the labels show a single space until
            // Timestamp is set.
            var now = DateTime.Now;

            //--------------------------------------
            // 日付ラベル - Date label -
            //--------------------------------------
            mDateLabel = new DordarioLabel()
            {
                AutomationId = aIsSouth ? "ATLabel_DateSouth" : "ATLabel_DateNorth",

                DesignFont = FONT_DESIGN,
                FontSize = 10,
                TextColor = Color.FromHex("#E6E6E6"),
                Text = " ",
            };
            // "Aug19'18"
            var date = now.ToString(AppResources.ms_mmm_dd_yyyy, CULTUREINFO_US);
            // Today's date is measured in the label font at size 10 to decide where the time label
            // starts.
            var dateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(date, FONT_DESIGN, 10);
            AbsoluteLayout.SetLayoutFlags(mDateLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mDateLabel, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            //--------------------------------------
            // 時刻ラベル - Time label -
            //--------------------------------------
            mTimeLabel = new DordarioLabel()
            {
                AutomationId = aIsSouth ? "ATLabel_TimeSouth" : "ATLabel_TimeNorth",

                DesignFont = FONT_DESIGN,
                FontSize = 10,
                TextColor = Color.FromHex("#E6E6E6"),
                Text = " ",
            };
            // "16:35"
            var time = now.ToString("HH:mm", CULTUREINFO_US);
            var timeWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(time, FONT_DESIGN, 10);
            AbsoluteLayout.SetLayoutFlags(mTimeLabel, AbsoluteLayoutFlags.YProportional);
            // The time label starts 8 after the measured date; this offset is fixed here, so dates
            // set later through Timestamp do not move it. Y of 0 with YProportional pins both top
            // labels to the top edge.
            AbsoluteLayout.SetLayoutBounds(mTimeLabel, new Rectangle(dateWidth + 8, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            //--------------------------------------
            // 緯度ラベル - Latitude label -
            //--------------------------------------
            mLatitudeLabel = new DordarioLabel()
            {
                AutomationId = aIsSouth ? "ATLabel_LatitudeSouth" : "ATLabel_LatitudeNorth",

                DesignFont = FONT_DESIGN,
                FontSize = 10,
                TextColor = Color.FromHex("#E6E6E6"),
                Text = " ",
            };

            //--------------------------------------
            // 区切りラベル - Delimitor label -
            //--------------------------------------
            mSeparator = new DordarioLabel()
            {
                AutomationId = aIsSouth ? "ATLabel_SeparatorSouth" : "ATLabel_SeparatorNorth",

                DesignFont = FONT_DESIGN,
                FontSize = 10,
                TextColor = Color.FromHex("#E6E6E6"),
                Text = "/",
            };

            //--------------------------------------
            // 経度ラベル - Longitude label -
            //--------------------------------------
            mLongitudeLabel = new DordarioLabel()
            {
                AutomationId = aIsSouth ? "ATLabel_LongitudeSouth" : "ATLabel_LongitudeNorth",

                DesignFont = FONT_DESIGN,
                FontSize = 10,
                TextColor = Color.FromHex("#E6E6E6"),
                Text = " ",
            };

            //--------------------------------------
            // ラベルコンテナを敷き詰める
            //--------------------------------------
            var labelContainer = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 3,
                Children =
                {
                    mLatitudeLabel,
                    mSeparator,
                    mLongitudeLabel,
                }
            };
            // Device.OnPlatform returns its first argument on iOS and the others on Android and
            // Windows, so 3 is added to the height only on iOS.
            var offsetY = Device.OnPlatform(3, 0, 0); // iOS端末　又は　Android・Windows端末が、経緯度ラベルに裾を入れない間隔
            AbsoluteLayout.SetLayoutFlags(labelContainer, AbsoluteLayoutFlags.YProportional);
            // Y of 1 with YProportional places the coordinate row against the bottom edge, under
            // date and time.
            AbsoluteLayout.SetLayoutBounds(labelContainer, new Rectangle(0, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            //--------------------------------------
            // 本コントロールについて.
            //--------------------------------------
            // 縦、2つのラベルと、間隔 3px.
            HeightRequest = 10 + 10 + 3 + offsetY;
            // With the height request above (26 on iOS, 23 elsewhere), this margin adds 5 on every
            // side.
            Margin = new Thickness(5);

            Children.Add(mDateLabel);
            Children.Add(mTimeLabel);
            Children.Add(labelContainer);
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        /// <summary>
        /// When aIsChina is true the latitude, separator and longitude labels are hidden and only
        /// date and time remain; false shows them again. Each call also resets the date and time
        /// colour to the constructor's value.
        /// </summary>
        internal void UpdateLayout(bool aIsChina)
        {
            // 可視状態.
            mLatitudeLabel.IsVisible = !aIsChina;
            mLongitudeLabel.IsVisible = !aIsChina;
            mSeparator.IsVisible = !aIsChina;

            // 色.
            Color color = Color.FromHex("#E6E6E6");
            mDateLabel.TextColor = color;
            mTimeLabel.TextColor = color;
        }

        private static String Latitude2String(double aValue)
        {
            const String deg = "°";
            const String min = "′";
            const String sec = "″";

            // Exactly zero returns an unsigned 0°0′0″ with no hemisphere letter.
            if (aValue == 0)
            {
                return "0" + deg + "0" + min + "0" + sec;
            }

            double truncated;
            double decimalPoint;
            double minute;
            double second;

            if (0 < aValue)
            {
                truncated = Math.Truncate(aValue);
                decimalPoint = (aValue - truncated) * 60;
                minute = Math.Truncate(decimalPoint);
                // Seconds are rounded to one decimal; e.g. 35.6895 gives N35°41′22.2″. Seconds
                // that round to 60 carry into the minutes.
                second = Math.Round((decimalPoint - minute) * 60, 1);
                MapUtil.CarrySeconds(ref truncated, ref minute, ref second, 1);

                return String.Format("N{0}{1}{2:#0}{3}{4:#0.#}{5}", truncated, deg, minute, min, second, sec);
            }
            else
            {
                truncated = Math.Truncate(aValue);
                // For negatives the fraction is taken as truncated − value so minutes and seconds
                // stay positive; e.g. −33.8688 gives truncated −33, 52.128 minutes, minute 52 and
                // seconds 7.7, printed S33°52′7.7″.
                decimalPoint = (truncated - aValue) * 60;
                minute = Math.Truncate(decimalPoint);
                second = Math.Round((decimalPoint - minute) * 60, 1);
                MapUtil.CarrySeconds(ref truncated, ref minute, ref second, -1);

                // The {4:#0.#} format drops a zero tenth, so 22.0 seconds prints as 22; the
                // degrees are negated so the sign is carried by the S prefix alone.
                return String.Format("S{0}{1}{2:#0}{3}{4:#0.#}{5}", -truncated, deg, minute, min, second, sec);
            }
        }


        private String Longitude2String(double aValue)
        {
            const String deg = "°";
            const String min = "′";
            const String sec = "″";

            // Same steps as Latitude2String with E/W prefixes; zero again returns an unsigned
            // string.
            if (aValue == 0)
            {
                return "0" + deg + "0" + min + "0" + sec;
            }

            double truncated;    // 小数点以上の値.
            double decimalPoint; // 小数点以下の値.
            double minute;       // 分.
            double second;       // 秒.

            if (0 < aValue)
            {
                truncated = Math.Truncate(aValue);
                decimalPoint = (aValue - truncated) * 60;
                minute = Math.Truncate(decimalPoint);
                second = Math.Round((decimalPoint - minute) * 60, 1);
                MapUtil.CarrySeconds(ref truncated, ref minute, ref second, 1);

                // E.g. 139.6917 gives 41.502 minutes, minute 41 and seconds 30.1, printed
                // E139°41′30.1″.
                return String.Format("E{0}{1}{2:#0}{3}{4:#0.#}{5}", truncated, deg, minute, min, second, sec);
            }
            else
            {
                truncated = Math.Truncate(aValue);
                // Values between −1 and 0 truncate to −0; e.g. −0.1278 gives 7.668 minutes and
                // seconds 40.1, printed W0°7′40.1″ because −truncated is 0.
                decimalPoint = (truncated - aValue) * 60;
                minute = Math.Truncate(decimalPoint);
                second = Math.Round((decimalPoint - minute) * 60, 1);
                MapUtil.CarrySeconds(ref truncated, ref minute, ref second, -1);

                return String.Format("W{0}{1}{2:#0}{3}{4:#0.#}{5}", -truncated, deg, minute, min, second, sec);
            }
        }

        /// <summary>
        /// Shared by the Timestamp setter and the constructor's date width measurement, so both
        /// format dates the same way.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
    }
}
