/*
 * Shows a scrollable list that Update rebuilds from scratch: a grey last-update heading, then one
 * line per entry in the order the given list holds them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// "Update" tab of the status page: the watch's software updates as the library lists them (newest first), each with its
    /// date and version.
    /// </summary>
    internal class HomeStatusUpdateView : ScrollView
    {
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        private readonly StackLayout mList;

        public HomeStatusUpdateView(bool aOblong, double aWidth, double aHeight)
        {
            WidthRequest = aWidth;
            HeightRequest = aHeight;
            mList = new StackLayout { Padding = new Thickness(15, 20, 15, 20), Spacing = 10 };
            Content = mList;
        }

        internal void Update(List<SelfUpdateStatus> aStatusList)
        {
            // Earlier rows are dropped so that repeated calls don't stack; an empty list leaves
            // just the heading.
            mList.Children.Clear();
            mList.Children.Add(new DordarioLabel { AutomationId = "ATLabel_LastUpdate", FontSize = 11, TextColor = Color.FromRgb(153, 153, 153), Text = AppResources.last_update });
            for (int i = 0; i < aStatusList.Count; i++)
            {
                var status = aStatusList[i];
                // Each row gets an index-based AutomationId (entry 0 is ATLabel_Update0), and its
                // date is formatted with the en-US culture, so the month name comes out in English
                // whatever the phone's language.
                mList.Children.Add(new DordarioLabel
                {
                    AutomationId = "ATLabel_Update" + i,
                    FontSize = 14,
                    Text = status.Date.ToString(AppResources.mmm_dd_yyyy, CULTUREINFO_US) + "  " + AppResources.version + " " + status.Version
                });
            }
        }
    }
}
