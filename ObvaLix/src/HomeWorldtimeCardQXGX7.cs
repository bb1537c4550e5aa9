/*
 * Drives a home screen card that shows a home-time and a world-time city panel beside the watch
 * view, taking both cities from the current watch. The constructor builds two black backgrounds,
 * two HomeWorldtimeCityInfoViewQXGX7 panels and a tap button as card elements. LayoutContents
 * places them relative to the parent size, and OnAppearingStarted calls RefreshCityInfo to bind
 * cities and clock registrations. InitTransitionAnimations and OnTransitionAnimationFinished then
 * fade the panels in or out, with opacities that depend on whether the watch is a ConnectingWatch.
 * The CardNavigation control is shared with both panels and with the clock updater they register
 * with.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class HomeWorldtimeCardQXGX7 : CardItem
    {
        /// <summary>
        /// Queried on each access to Watch and in several methods rather than cached, so each step
        /// sees whatever watch the provider returns at that moment.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        public override CardNavigationControl CardNavigation
        {
            get 
            {
                return mCardNavigation; 
            }
            set 
            {
                mCardNavigation = value;
                // Both panels get the control here, because at construction mCardNavigation is
                // still unassigned and the panels were created with that unassigned value.
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }


        HomeWorldtimeCityInfoViewQXGX7 mWtInfoView;
        Xamarin.Forms.BoxView mWtInfoViewBg;
        HomeWorldtimeCityInfoViewQXGX7 mHtInfoView;
        Xamarin.Forms.BoxView mHtInfoViewBg;
        DordarioButton mWorldtimeButton;
        CardNavigationControl mCardNavigation;


        List<Xamarin.Forms.View> mFadedOutViews = new List<Xamarin.Forms.View>();
        List<Xamarin.Forms.View> mFadedInViews = new List<Xamarin.Forms.View>();
        List<Xamarin.Forms.View> mTranslatedViews = new List<Xamarin.Forms.View>();

        public HomeWorldtimeCardQXGX7(IWatchProvider watchProvider)
        {
            this.mWatchProvider = watchProvider;
            // PageShowAnimDuration of 1100 is the same total that InitTransitionAnimations divides
            // by when it splits the appear animation.
            TabTitle = Resx.AppResources.world_time_big;
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1100;
            PageHideAnimDuration = 300;
            // Builds every card element up front; LayoutContents, RefreshCityInfo and the
            // animations use these fields without null checks.
            InitContent();
        }

        /// <summary>
        /// Null when there is no provider; each read calls GetWatch again, so RefreshCityInfo
        /// queries the provider several times in one pass.
        /// </summary>
        public IWatch Watch => mWatchProvider?.GetWatch();

        void InitContent()
        {
            Log.Debug("", "HomeWorldtimeCard.InitContent()");

            var theme = App.Model.AppTheme();

            // Background for Worldtime
            mWtInfoViewBg = new Xamarin.Forms.BoxView { BackgroundColor = Xamarin.Forms.Color.Black };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            // Background for Hometime
            mHtInfoViewBg = new Xamarin.Forms.BoxView { BackgroundColor = Xamarin.Forms.Color.Black, InputTransparent = true };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // City info with translucent background
            mHtInfoView = new HomeWorldtimeCityInfoViewQXGX7(mCardNavigation, true);
            // The home-time panel ignores touches; only the world-time side gets the tap button.
            mHtInfoView.InputTransparent = true;
            Elements.Add(new CardItemElement() { View = mHtInfoView } );
            // The false flag makes this the world-time panel, which carries the disclosure arrow
            // instead of the date and clock.
            mWtInfoView = new HomeWorldtimeCityInfoViewQXGX7(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView } );

            // WorldtimeButton
            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Xamarin.Forms.Color.Transparent
            };
            // The handler opens the world-time settings page; RefreshCityInfo shows the button and
            // lets it take taps only while the watch is a ConnectingWatch.
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton } );
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCard.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            // Needs CardNavigation and its WatchView already set; the watch body is centred at 77%
            // of the width and 44% of the height.
            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            double watchCenterX = parentWidth * 0.77;
            double watchCenterY = parentHeight * 0.44;
            WatchBounds = new Rectangle(watchCenterX - (watchWidth / 2f), watchCenterY - (watchHeight / 2f), watchWidth, watchHeight);

            ///// City infoViews
            double worldtimeToHometimeGap = 10f;

            // Worldtime
            double worldtimeX = 12;
            // The world-time panel's bottom edge sits 5 above the same 44% line as the watch
            // centre. Example: parentHeight 600 gives 264 - 5 - 120 = 139.
            double worldtimeY = parentHeight * 0.44f - 5f - HomeWorldtimeCityInfoViewQXGX7.WT_HEIGHT;
            double worldtimeWidth = HomeWorldtimeCityInfoViewQXGX7.INFO_AREA_WIDTH;
            double worldtimeHeight = HomeWorldtimeCityInfoViewQXGX7.WT_HEIGHT;
            Rectangle wtRect = new Rectangle(worldtimeX, worldtimeY, worldtimeWidth, worldtimeHeight);
            FindElement(mWtInfoView).Bounds = wtRect;

            Rectangle wtBgRect = new Rectangle(worldtimeX, worldtimeY, worldtimeWidth, worldtimeHeight);
            FindElement(mWtInfoViewBg).Bounds = wtBgRect;
            // The tap button shares the world-time background rectangle, so the whole panel area
            // receives the click.
            FindElement(mWorldtimeButton).Bounds = wtBgRect;

            // Hometime
            double hometimeX = worldtimeX;
            // Continuing the example, 139 + 120 + 10 = 269, so the home-time panel starts 5 below
            // the watch centre line.
            double hometimeY = wtRect.Y + wtRect.Height + worldtimeToHometimeGap;
            double hometimeWidth = HomeWorldtimeCityInfoViewQXGX7.INFO_AREA_WIDTH;
            double hometimeHeight = HomeWorldtimeCityInfoViewQXGX7.HT_HEIGHT;
            Rectangle htRect = new Rectangle(hometimeX, hometimeY, hometimeWidth, hometimeHeight);
            FindElement(mHtInfoView).Bounds = htRect;

            Rectangle htBgRect = new Rectangle(hometimeX, hometimeY, hometimeWidth, hometimeHeight);
            FindElement(mHtInfoViewBg).Bounds = htBgRect;

            // Both panels get the world-time width; the two share INFO_AREA_WIDTH, so the value is
            // the same for either.
            mHtInfoView.LayoutContents(wtRect.Width);
            mWtInfoView.LayoutContents(wtRect.Width);
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCard.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // Cities and clock registrations are refreshed before any transition animation uses
            // the panels.
            RefreshCityInfo();

            if (isPageTransition)
            {
                // OnTransitionAnimationFinished also switches the watch view to this mode after an
                // appear animation.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            IWatch watch = mWatchProvider.GetWatch();
            // Battery level is set to faint for any watch that is not a ConnectingWatch, including
            // a null watch.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Faint);
            }
        }

        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCard.OnAppearingFinished()");
            base.OnAppearingFinished();

            bool isConnected = (Watch is ConnectingWatch);
        }
        
        public override void OnDisappearingStarted(bool isPageTransition=false)
        {
            Log.Debug("", "HomeWorldtimeCard.OnDisappearingStarted()");
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCard.OnDisappearingFinished()");
            base.OnDisappearingFinished();
        }

        public override bool OnBackButtonPressed()
        {
            bool processed = false;
            if (!processed)
            {
                processed = base.OnBackButtonPressed();
            }
            return processed;
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCard.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            // Captured once, so the animation callbacks keep the watch state seen when the
            // animations were set up.
            bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);

            if (willAppear)
            {
                // Same 1100 as PageShowAnimDuration; 800/1100 ≈ 0.727 splits the range, so the
                // clock callback gets 0 to 0.727 and the city fade 0.727 to 1.
                double totalDuration = 1100;

                // Reset properties
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;

                // City infos fade in animation
                var fadeInCityInfo = new CardAnimation(800f/totalDuration, 1, 
                    (opacity) =>
                    {
                        // With a ConnectingWatch the text rises to full opacity and the
                        // backgrounds to half; otherwise everything tops out at half. At 0.6: text
                        // 0.6 and backgrounds 0.3, versus 0.3 for all.
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = opacity;
                            mHtInfoView.Opacity = opacity;

                            double bgOpacity = 0.5 * opacity;
                            mWtInfoViewBg.Opacity = bgOpacity;
                            mHtInfoViewBg.Opacity = bgOpacity;
                        } 
                        else
                        {
                            double cityOpacity = 0.5 * opacity;
                            mWtInfoView.Opacity = cityOpacity;
                            mHtInfoView.Opacity = cityOpacity;
                            mWtInfoViewBg.Opacity = cityOpacity;
                            mHtInfoViewBg.Opacity = cityOpacity;
                        }
                    });
                AddPageCardAnimation(fadeInCityInfo);

                // Analog clock fade/zoom out animation
                var zoomOutClock = new CardAnimation(0, 800f/totalDuration, 
                    (fade) =>
                    {
                        // Fade out
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, fade);
                        // Zoom out 
                        CardNavigation.WatchView.ZoomDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, fade);
                    }, 0, 1, Easing.Linear, 
                    () =>   // On init
                    {
                        // Runs before the fade/zoom callback so the watch view is prepared for the
                        // world-time transition.
                        CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                    }, () =>
                    {
                    });
                AddPageCardAnimation(zoomOutClock);
            }
            else
            {
                // Fade out animation
                var fadeOutCityInfo = new CardAnimation(0, 1, 
                    (opacity) =>
                    {
                        // Same opacity mapping as the fade-in; the trailing 1 and 0 sit where the
                        // clock animation passes 0 and 1.
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = opacity;
                            mHtInfoView.Opacity = opacity;

                            double bgOpacity = 0.5 * opacity;
                            mWtInfoViewBg.Opacity = bgOpacity;
                            mHtInfoViewBg.Opacity = bgOpacity;
                        } 
                        else
                        {
                            double cityOpacity = 0.5 * opacity;
                            mWtInfoView.Opacity = cityOpacity;
                            mHtInfoView.Opacity = cityOpacity;
                            mWtInfoViewBg.Opacity = cityOpacity;
                            mHtInfoViewBg.Opacity = cityOpacity;
                        }
                    }, 1, 0);
                AddPageCardAnimation(fadeOutCityInfo);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            // This card is moved in
            if (willAppear)
            {
                // Opacities are set to the fade-in's end values outright, so the card settles on
                // text at 1 or 0.5 and backgrounds at 0.5 whatever the last animation value was.
                bool isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

                // Make sure to set them in case it's connected
                if (isConnected)
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                }
                else
                {
                    mWtInfoView.Opacity = 0.5;
                    mHtInfoView.Opacity = 0.5;
                }
                mWtInfoViewBg.Opacity = 0.5;
                mHtInfoViewBg.Opacity = 0.5;

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }
        }

        /// <summary>
        /// Binds both panels to cities from the watch and re-registers them with the shared clock
        /// updater. A ConnectingWatch counts as connected, a RegisteredWatch supplies cities but
        /// stays unconnected, and any other or null watch supplies none.
        /// </summary>
        void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    ConnectingWatch cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }

            // The updater is stopped while registrations change and restarted at the end only if
            // it was running on entry, so a stopped updater stays stopped.
            bool restartClockUpdater = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            // Both panels are unregistered before they are registered again, since this runs on
            // every appearance.
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                // If either city is missing, both panels fall back to two fixed cities fetched
                // from CityData by id, so a half-known pair is never shown.
                City city1 = CityData.Instance.GetCity(281u);
                City city2 = CityData.Instance.GetCity(202u);

                mHtInfoView.SetCity(city1);
                mWtInfoView.SetCity(city2);
                CardNavigation.RegisterClock(mHtInfoView, city1);
                CardNavigation.RegisterClock(mWtInfoView, city2);
            }
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            // Worldtime button
            mWorldtimeButton.IsVisible = isConnected;
            // Hidden and input-transparent together, so an unconnected card neither shows the
            // button nor catches taps in the world-time area.
            mWorldtimeButton.InputTransparent = !isConnected;

            // Requires the card's WatchView to be a WatchViewQXGX7, else the cast throws. It gets
            // wtCity as read from the watch, which stays null when the watch supplied no world
            // city even though the panel shows a fallback.
            WatchViewQXGX7 wv = (WatchViewQXGX7)CardNavigation.WatchView;
            wv.AdjustWorldCity(wtCity);

            // Background transparency
            mHtInfoViewBg.Opacity = 0.5;
            // Backgrounds go back to half opacity, the resting value the transition code also ends
            // on.
            mWtInfoViewBg.Opacity = 0.5;

            if (restartClockUpdater)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        void MWorldtimeButton_Clicked(object sender, System.EventArgs e)
        {
            // Logs an analytics event with both displayed city names before any navigation, so the
            // tap is recorded even when no page opens.
            AdobeAnalytics.AdobeMobileAnalytics instance = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            instance.ActionStartWorldTimeSetting(mHtInfoView.CityNameLabel.Text, mWtInfoView.CityNameLabel.Text);

            // The page is pushed only for a ConnectingWatch; the watch is read again here instead
            // of relying on the button's visibility.
            if (Watch is ConnectingWatch)
            {
                var controller = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(controller, true);
            }
        }
    }
}
