/*
 * Shows a date as label text in US English format, coloured from the application's theme when one
 * is available. The constructor stores the current time and runs Initialize, which applies the
 * theme and renders the text. Update replaces the stored date and renders it again.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Xamarin.Forms;

namespace BraroVex
{
    public class DordarioDateView : DordarioLabel, IDordarioClockView, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioDateView";

        protected virtual void Initialize()
        {
            var ts = new TaskFactory();
            var cs = new CancellationTokenSource();

            // The theme is applied only when the application implements IBraroVex; otherwise the
            // label keeps its default colours.
            var theme = Application.Current as IBraroVex;
            if (theme != null) {
                SetTheme(theme.GetTheme());
            }

            OnDateChanged(mDate);
        }

        private readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");
        private DateTime mDate;

        public DordarioDateView()
        {
            mDate = DateTime.Now;
            Initialize();
        }

        private void OnDateChanged(DateTime aDateTime)
        {
            // "ddd" gives the abbreviated weekday, "M" the month without a leading zero and "dd" a
            // two-digit day, separated by a dot and a slash. The fixed en-US culture keeps the
            // weekday in English whatever the device culture.
            Text = aDateTime.ToString("ddd.M/dd", CULTUREINFO_US);
        }

        public void Update(DateTime aDateTime)
        {
            mDate = aDateTime;
            OnDateChanged(mDate);
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }
    }
}
