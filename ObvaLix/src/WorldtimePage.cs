/*
 * Shows and sets the connected watch's world time with a map, home and world city views, a search
 * bar, a city list and a set button, all stacked in an AbsoluteLayout that a sending overlay can
 * cover. Picking a list item, or cycling the world city's summer time, stores a cloned city in
 * mSelectedCity, and ShowCities redraws everything from that choice or from the watch. Set writes
 * the choice as the first of five world time cities. Write responses, subscribed only while the
 * page shows, close the overlay, turn input back on and redraw.
 */
using System;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// World time setting of the connected watch: the map, the home time city with its summer
    /// time setting, and the world time city. The user picks another world time city from the
    /// list (searched by name), may change its summer time setting, and sets it to the watch.
    /// </summary>
    class WorldtimePage : GarrezoAppPage
    {
        /// <summary>
        /// Where the map points for a city with no place of its own (UTC): Greenwich.
        /// </summary>
        public const double MAP_DEFAULT_LATITUDE = 51.4779;
        public const double MAP_DEFAULT_LONGITUDE = 0.0;

        private const double MAP_HEIGHT = 160.0;
        private const double BUTTON_HEIGHT = 50.0;

        private readonly ConnectingWatch mWatch;
        private readonly bool mIsChina;
        private readonly AbsoluteLayout mLayout;
        private readonly WorldtimeMapView mMapView;
        private readonly HomeTimeCityView mHtView;
        private readonly WorldtimeCityInfoView mWtView;
        private readonly DordarioSearchBar mSearchBar;
        private readonly ListView mCityList;
        private readonly DordarioButton mSetButton;
        /// <summary>
        /// Started when the page appears and stopped when it disappears; each one-second tick
        /// redraws both clocks.
        /// </summary>
        private readonly Timer mClockTimer = new Timer();

        /// <summary>
        /// The city the user chose (with its summer time setting), not yet set to the watch.
        /// </summary>
        private City mSelectedCity;
        /// <summary>
        /// Set only by ShowCities, from the watch or the fallback city; UpdateClocks reads it on
        /// each tick, so ShowCities must run first, as the constructor ensures.
        /// </summary>
        private City mHtCity;
        /// <summary>
        /// Not null only while a send is in progress; Watch_OnWriteResponse ignores WT_Set results
        /// while it is null.
        /// </summary>
        private WorldtimeSendingView mSendingView;

        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.sr_worldtime_current_city; }
        }

        public WorldtimePage()
        {
            Title = AppResources.world_time_big;
            // May be null when no watch is connected; the handlers below check for that before
            // using it.
            mWatch = BLEManager.Instance.ConnectingWatch;
            mIsChina = LocationManager.Instance.GetCountryCode() == CountryCode.CN;

            DordarioTheme theme = App.Model.AppTheme();
            double width = App.Model.Navigation.ContentsArea.Width;

            mMapView = new WorldtimeMapView { HeightRequest = MAP_HEIGHT };

            mHtView = new HomeTimeCityView(width, mIsChina) { AutomationId = "ATView_HomeTime" };
            mHtView.DSTButtonClicked += HtDstButton_Clicked;

            mWtView = new WorldtimeCityInfoView(width, mIsChina) { AutomationId = "ATView_WorldTime" };
            mWtView.DstInfoView.DSTButtonClicked += WtDstButton_Clicked;

            mSearchBar = new DordarioSearchBar
            {
                AutomationId = "ATSearchBar_City",
                Placeholder = AppResources.search_city,
            };
            mSearchBar.TextChanged += SearchBar_TextChanged;

            mCityList = new ListView
            {
                AutomationId = "ATList_City",
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(() =>
                {
                    // Each row shows the city name with its country as the detail, bound by
                    // property name.
                    var cell = new TextCell
                    {
                        TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_CELL_TEXT),
                        DetailColor = theme.GetTextColor(AppTheme.COLOR_WORLD_CELL_SUBTEXT),
                    };
                    cell.SetBinding(TextCell.TextProperty, nameof(City.CityName));
                    cell.SetBinding(TextCell.DetailProperty, nameof(City.CountryName));
                    return cell;
                }),
            };
            mCityList.ItemSelected += CityList_ItemSelected;

            mSetButton = new DordarioButton
            {
                AutomationId = "ATButton_SetCity",
                Text = AppResources.set_this_city_to_the_watch,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                HeightRequest = BUTTON_HEIGHT,
                IsEnabled = false,
            };
            mSetButton.Clicked += SetButton_Clicked;

            // The stacking order is the screen order from top to bottom; the list takes the
            // remaining height.
            var stack = new StackLayout
            {
                Spacing = 0,
                Children = { mMapView, mHtView, mWtView, mSearchBar, mCityList, mSetButton },
            };
            AbsoluteLayout.SetLayoutFlags(stack, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(stack, new Rectangle(0, 0, 1, 1));
            // The stack fills the whole AbsoluteLayout through proportional bounds 0,0,1,1, which
            // leaves room to lay the sending view over it later.
            mLayout = new AbsoluteLayout { Children = { stack } };
            Content = mLayout;

            // Draws the cities before the first clock tick, then shows the whole city list,
            // because a null filter keeps all of it.
            ShowCities();
            FilterCities(null);
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            if (mWatch != null)
            {
                // Subscribed here and removed in OnDisappearingStarted, so write results reach
                // only a visible page.
                mWatch.OnWriteResponse += Watch_OnWriteResponse;
            }
            mClockTimer.Start(TimeSpan.FromSeconds(1), UpdateClocks);
        }

        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
            mClockTimer.Stop();
            if (mWatch != null)
            {
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
        }

        public override void Dispose()
        {
            mClockTimer.Dispose();
            mSendingView?.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Shows the watch's cities, or the chosen world time city if there is one.
        /// </summary>
        private void ShowCities()
        {
            // Without a watch, the home and world views fall back to fixed entries looked up by
            // city number in CityData.
            mHtCity = mWatch?.HTCity ?? CityData.Instance.GetCity(281u);
            // A choice that has not been sent takes precedence over the watch's world time city.
            City wtCity = mSelectedCity ?? mWatch?.WTCity ?? CityData.Instance.GetCity(202u);

            mHtView.City = mHtCity;
            mHtView.ApplyLayout();
            mWtView.City = wtCity;
            mWtView.ViewType = (mSelectedCity != null) ? WorldtimeCityInfoView.InfoViewType.WTCitySelected : WorldtimeCityInfoView.InfoViewType.Default;
            // Setting needs both a choice and a watch; a successful send clears the choice, so the
            // button turns off again.
            mSetButton.IsEnabled = mSelectedCity != null && mWatch != null;
            MoveMapTo(wtCity, false);
            UpdateClocks();
        }

        private void UpdateClocks()
        {
            // Reads mWtView.City rather than mSelectedCity, so the clock follows whatever
            // ShowCities last put in the world view.
            mHtView.Update(mHtCity.CityTimeInfo.DateTime);
            mWtView.Update(mWtView.City.CityTimeInfo.DateTime);
        }

        private void MoveMapTo(City aCity, bool aAnimated)
        {
            // City number 0 is the city with no place of its own, so the map points at Greenwich
            // instead; an animated move lasts 1300 ms.
            bool hasPlace = aCity.CityNo != 0;
            mMapView.MoveTo(hasPlace ? aCity.Latitude : MAP_DEFAULT_LATITUDE,
                            hasPlace ? aCity.Longitude : MAP_DEFAULT_LONGITUDE,
                            0, aAnimated, 1300, aCity.CityTimeInfo.TimeZone);
        }

        private void FilterCities(string aText)
        {
            var cities = CityData.Instance.AllCityList;
            if (!string.IsNullOrWhiteSpace(aText))
            {
                // Matches the trimmed text anywhere in the city or country name, ignoring case; a
                // missing name counts as empty, and blank text keeps the full list. For example, "
                // ab " is searched as "ab".
                cities = cities.Where(c => (c.CityName ?? "").IndexOf(aText.Trim(), StringComparison.OrdinalIgnoreCase) >= 0
                                        || (c.CountryName ?? "").IndexOf(aText.Trim(), StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            mCityList.ItemsSource = cities;
        }

        private void SelectCity(City aCity)
        {
            // ShowCities reads this field, so it must be set before the redraw.
            mSelectedCity = aCity;
            ShowCities();
            MoveMapTo(aCity, true);
        }

        /// <summary>
        /// Disabled, and any value not listed, both lead back to NoSetting.
        /// </summary>
        private static CityConstants.DstSetting NextDstSetting(CityConstants.DstSetting aSetting)
        {
            // AUTO -> ON -> OFF -> AUTO
            switch (aSetting)
            {
                case CityConstants.DstSetting.NoSetting:
                    return CityConstants.DstSetting.Enabled;
                case CityConstants.DstSetting.Enabled:
                    return CityConstants.DstSetting.Disabled;
                default:
                    return CityConstants.DstSetting.NoSetting;
            }
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            FilterCities(e.NewTextValue);
        }

        private void CityList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem is City city)
            {
                // A clone, so later summer time changes to the chosen city leave the list's shared
                // item untouched.
                SelectCity(city.Clone);
            }
        }

        /// <summary>
        /// The home time city's summer time setting goes to the next one and is written at once.
        /// </summary>
        private void HtDstButton_Clicked(object sender, EventArgs e)
        {
            if (mWatch?.HTCity == null)
            {
                return;
            }
            // Input stays off until the HT_Setting write response turns it back on.
            Navigation.IsUserInteractionEnable = false;
            mWatch.WriteHTCityDstSetting(NextDstSetting(mWatch.HTCity.DstSetting));
        }

        /// <summary>
        /// The shown world time city's summer time setting goes to the next one; it is set with
        /// the city.
        /// </summary>
        private void WtDstButton_Clicked(object sender, EventArgs e)
        {
            // Works on a copy of the current choice, or of the watch's world city, so nothing on
            // the watch changes until Set is pressed; with neither, there is nothing to cycle.
            City city = (mSelectedCity ?? mWatch?.WTCity)?.Clone;
            if (city == null)
            {
                return;
            }
            city.DstSetting = NextDstSetting(city.DstSetting);
            // Only updates the choice and redraws; the new setting reaches the watch together with
            // the city when Set is used.
            SelectCity(city);
        }

        private async void SetButton_Clicked(object sender, EventArgs e)
        {
            if (mSelectedCity == null || mWatch == null)
            {
                return;
            }
            // The chosen city may not be the home time city; the user is told, and nothing is
            // written.
            if (mWatch.HTCity != null && mSelectedCity.CityNo == mWatch.HTCity.CityNo)
            {
                await DisplayAlert(null, AppResources.the_selected_world_time_and_home_time, AppResources.ok);
                return;
            }

            Navigation.IsUserInteractionEnable = false;
            // The sending view gets the watch's current world city as its starting city, or the
            // choice itself if the watch has none.
            City fromCity = mWatch.WTCity ?? mSelectedCity;
            mSendingView = new WorldtimeSendingView(this, new BoxView { Color = Color.Transparent }, fromCity, true, mSelectedCity, mIsChina);
            AbsoluteLayout.SetLayoutFlags(mSendingView, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mSendingView, new Rectangle(0, 0, 1, 1));
            // The overlay covers the whole page and stays until CloseSendingView removes it.
            mLayout.Children.Add(mSendingView);
            mSendingView.StartView(0, mMapView, 0);

            // The chosen city becomes the first of the watch's five world time cities, which is
            // its world time city.
            WT5CityInfo wt5CityInfo = mWatch.WT5CityInfo;
            wt5CityInfo.WTCity1 = mSelectedCity;
            mWatch.WriteWT5City(wt5CityInfo);
        }

        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // A home time summer time write: input comes back on and the views are redrawn from
            // the watch, whether or not the write worked.
            if (e.Target == WatchConstants.GattTarget.HT_Setting)
            {
                Navigation.IsUserInteractionEnable = true;
                ShowCities();
                if (e.Result != WatchConstants.GattResult.Success)
                {
                    DisplayWriteResponseAlert(e.Result);
                }
            }
            else if (e.Target == WatchConstants.GattTarget.WT_Set && mSendingView != null)
            {
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    // The choice is cleared before the overlay finishes, so the redraw in
                    // CloseSendingView shows the watch's own world city.
                    mSelectedCity = null;
                    mSendingView.FinishView(CloseSendingView);
                }
                else
                {
                    // On failure the choice is kept, so ShowCities leaves the Set button usable
                    // for another try.
                    CloseSendingView();
                    DisplayWriteResponseAlert(e.Result);
                }
            }
        }

        private void CloseSendingView()
        {
            if (mSendingView != null)
            {
                // Removed from the layout and disposed here, so Dispose only has to handle an
                // overlay that is still open when the page goes.
                mLayout.Children.Remove(mSendingView);
                mSendingView.Dispose();
                mSendingView = null;
            }
            mMapView.Opacity = 1;
            Navigation.IsUserInteractionEnable = true;
            ShowCities();
        }
    }
}
