/*
 * Shows a card with two city clock panels, world time above home time, and a transparent button
 * over the world-time panel. Each time the card starts to appear, RefreshCityInfo takes the cities
 * from the connected or registered watch, or a default pair. It then re-registers both panels with
 * the card navigation's clock updater and enables the button only for a connected watch. The
 * transition methods fade the panels to full opacity when connected and half otherwise, while the
 * watch view fades into its world-time menu mode. A tap pushes WorldtimePage while connected.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Home-screen world time card: the home-time and world-time cities of the watch with their
    /// clocks. While the watch is connected, a tap on the world-time panel opens WorldtimePage.
    /// </summary>
    internal class HomeWorldtimeCardQXGV1 : CardItem
    {
        private readonly IWatchProvider mWatchProvider;

        WorldtimeCityInfoView mHtInfoView;
        WorldtimeCityInfoView mWtInfoView;
        DordarioButton mWorldtimeButton;

        public HomeWorldtimeCardQXGV1(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            TabTitle = Resx.AppResources.world_time_big;
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1100;
            PageHideAnimDuration = 300;
            InitContent();
        }

        /// <summary>
        /// Null when there is no provider; it is read afresh on each use, so checks made at
        /// different moments can see different watches or states.
        /// </summary>
        public IWatch Watch => mWatchProvider?.GetWatch();

        void InitContent()
        {
            bool isChina = LocationManager.Instance.GetCountryCode() == CountryCode.CN;
            // Panels take the content width less 12 on each side, the same margins LayoutContents
            // gives them.
            double width = App.Model.Navigation.ContentsArea.Width - 24;

            mHtInfoView = new WorldtimeCityInfoView(width, isChina) { AutomationId = "ATView_HomeTime" };
            Elements.Add(new CardItemElement() { View = mHtInfoView });
            mWtInfoView = new WorldtimeCityInfoView(width, isChina) { AutomationId = "ATView_WorldTime" };
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            // The button lies over the world-time panel and takes its taps.
            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATButton_Worldtime",
                BackgroundColor = Color.Transparent
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;
            // The watch stands right of centre, its centre at 70% of the width and 45% of the
            // height.
            WatchBounds = new Rectangle(parentWidth * 0.7 - watchWidth / 2, parentHeight * 0.45 - watchHeight / 2, watchWidth, watchHeight);

            // World time above home time, both left-aligned under the navigation bar.
            double x = 12;
            double width = parentWidth - 24;
            double wtHeight = WorldtimeCityInfoView.GetViewHeight(WorldtimeCityInfoView.InfoViewType.Default);
            double htHeight = wtHeight;
            // The panels stack upward from the tab bar: home time ends 20 above it, with 10
            // between the panels. For example, with parentHeight 700, a tab height of 50 and
            // panels of 100: wtY = 700 - 50 - 20 - 100 - 10 - 100 = 420, and home time then runs
            // from 530 to 630, which is 20 above the tab bar at 650.
            double wtY = parentHeight - CardNavigationControl.TAB_HEIGHT - 20 - htHeight - 10 - wtHeight;
            Rectangle wtRect = new Rectangle(x, wtY, width, wtHeight);
            FindElement(mWtInfoView).Bounds = wtRect;
            // The button takes exactly the world-time panel's rectangle, so its taps cover that
            // panel and nothing else.
            FindElement(mWorldtimeButton).Bounds = wtRect;
            FindElement(mHtInfoView).Bounds = new Rectangle(x, wtRect.Bottom + 10, width, htHeight);
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // Cities and clocks are reloaded each time, as the watch or its cities may have changed
            // while the card was hidden.
            RefreshCityInfo();
            // The watch view is put straight into its world-time mode only on a page transition;
            // otherwise its mode is left as it is here.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // A connected watch gets full opacity; otherwise the panels are dimmed to half. Both
            // the show and the hide animations use this target.
            double opacity = (Watch is ConnectingWatch) ? 1.0 : 0.5;
            if (willAppear)
            {
                double totalDuration = PageShowAnimDuration;
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;

                // Start and end are fractions of PageShowAnimDuration. With 1100 ms, the watch
                // fades over the first 800 ms (0 to about 0.727) and the panels fade in over the
                // remaining 300 ms.
                var fadeInCityInfo = new CardAnimation(800.0 / totalDuration, 1, (o) =>
                {
                    mWtInfoView.Opacity = o;
                    mHtInfoView.Opacity = o;
                }, 0, opacity);
                AddPageCardAnimation(fadeInCityInfo);

                var watchAnimation = new CardAnimation(0, 800.0 / totalDuration, (fade) =>
                {
                    CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, fade);
                }, 0, 1, Easing.Linear, () =>
                {
                    CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                });
                AddPageCardAnimation(watchAnimation);
            }
            else
            {
                var fadeOutCityInfo = new CardAnimation(0, 1, (o) =>
                {
                    mWtInfoView.Opacity = o;
                    mHtInfoView.Opacity = o;
                }, opacity, 0);
                AddPageCardAnimation(fadeOutCityInfo);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Recomputed rather than reused, so the final opacity matches the connection as it
                // stands when the animation ends.
                double opacity = (Watch is ConnectingWatch) ? 1.0 : 0.5;
                mWtInfoView.Opacity = opacity;
                mHtInfoView.Opacity = opacity;
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }
        }

        /// <summary>
        /// Adds the card's show animation to the page's connected animation of aDuration ms.
        /// </summary>
        internal void AddConnectedAnimation(Animation aAnimation, uint aDuration)
        {
            // The card's show animations are built first. AnimatePageCard then spans the whole of
            // aAnimation, from 0 to 1, and its end calls OnTransitionAnimationFinished(true).
            InitTransitionAnimations(true, true);
            aAnimation.Add(0, 1, new Animation(AnimatePageCard, 0, 1, Easing.Linear, () => OnTransitionAnimationFinished(true)));
        }

        /// <summary>
        /// The page's connected animation stopped: the card is shown as it ends.
        /// </summary>
        internal void OnConnectedAnimationAborted()
        {
            // This is the same set-up as an animated show but with aAnimate false, followed at
            // once by the finish step, so the opacities and the watch mode land in their final
            // state.
            InitTransitionAnimations(true, false);
            OnTransitionAnimationFinished(true);
        }

        protected override void DisposeItem()
        {
            base.DisposeItem();
            // Undoes the subscription made in InitContent.
            mWorldtimeButton.Clicked -= MWorldtimeButton_Clicked;
        }

        void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;

            // Only a connected watch enables the button; a registered one lends its cities but
            // leaves the button off.
            if (Watch is ConnectingWatch cw)
            {
                isConnected = true;
                htCity = cw.HTCity;
                wtCity = cw.WTCity;
            }
            else if (Watch is RegisteredWatch rw)
            {
                htCity = rw.HTCity;
                wtCity = rw.WTCity;
            }
            // Without both cities of the watch, the default pair of cities is shown.
            if (htCity == null || wtCity == null)
            {
                htCity = CityData.Instance.GetCity(281u);
                wtCity = CityData.Instance.GetCity(202u);
            }

            // The updater is stopped while the clocks are swapped and restarted only if it ran.
            bool restartClockUpdater = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            // Each panel is unregistered before its City changes and registered again with the new
            // city, so the updater holds each panel under the city it now shows.
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);
            mHtInfoView.City = htCity;
            mWtInfoView.City = wtCity;
            CardNavigation.RegisterClock(mHtInfoView, htCity);
            CardNavigation.RegisterClock(mWtInfoView, wtCity);

            mWorldtimeButton.IsVisible = isConnected;
            // When not connected, the button is both hidden and input-transparent, so taps pass to
            // the panel beneath.
            mWorldtimeButton.InputTransparent = !isConnected;

            if (restartClockUpdater)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            // The tap is logged with both city names, read null-safely, before the connection is
            // checked, so it is recorded even when no page opens.
            AdobeAnalytics.AdobeMobileAnalytics.Instance.ActionStartWorldTimeSetting(mHtInfoView.City?.CityName, mWtInfoView.City?.CityName);

            // Checked again because the connection may have dropped since RefreshCityInfo enabled
            // the button.
            if (Watch is ConnectingWatch)
            {
                var page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page, true);
            }
        }
    }
}
