/*
 * Runs this watch model's home page, which builds four cards and keeps a reference to the activity
 * card so that it can drive a connected animation. When the page starts appearing, it may return
 * to the default card and, if the activity card is current and InnerUpdateView asks for it, build
 * a watch slide-in and background animation. When appearing finishes, the animation runs with the
 * clock updater stopped and input disabled. Its completion callback and the abort handler both
 * restore the watch layout, the clock and input. OnDisappearingStarted records the Bluetooth-off
 * popup state, and the next appearing shows the popup once.
 */
using System;
using Xamarin.Forms;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal sealed class HomePageQXGX7 : HomePage
    {
        /// <summary>
        /// Assigned in CreateCardItems and used by PrepareConnectedAnimation, so the cards must be
        /// created before any animation is prepared.
        /// </summary>
        public HomeActivityCardQXGX7 mActivityCard;
        /// <summary>
        /// Captured from IsBtOffPopup when the page starts disappearing and read on the next
        /// appearing.
        /// </summary>
        private bool mIsShowBtOffOverlay;
        public HomeActivityCardQXGX7 ActivityCard => mActivityCard;
        
        protected override string ScreenNameForAnalytics
        {
            get { return Resx.AppResources.sr_rangeman_home; }
        }
        
        protected override string BackgroundSourceName
        {
            get { return "qx_st8_bg"; }
        }
        
        protected override string TitleLogoSourceName
        {
            get { return "cmn_rangeman_title_logo"; }
        }
        
        protected override System.Collections.Generic.List<CardItem> CreateCardItems()
        {
            var items = new System.Collections.Generic.List<CardItem>();
            items.Add(new HomeGuideCardQXGX7(this, this));
            // The order of the list sets the card indices: guide 0, activity 1, world time 2,
            // utility 3.
            mActivityCard = new HomeActivityCardQXGX7(this, this);
            items.Add(mActivityCard);
            items.Add(new HomeWorldtimeCardQXGX7(this));
            items.Add(new HomeUtilityCardQXGX7(this));
            return items;
        }
        
        protected override CardNavigationControl CreateNavigationControl (
            GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, 
            System.Collections.Generic.IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXGX7(owner, watchProvider, cardItems, defaultItemIndex);
        }

        /// <summary>
        /// Limits the Bluetooth-off popup to one showing per appearing, and is reset to true in
        /// OnDisappearingStarted.
        /// </summary>
        private bool mIsFirstTime = true;
        public HomePageQXGX7 (IWatch watch, bool isNewWatch)
         : base(watch, isNewWatch)
        {
            EnableBatteryIndicator = false;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // When the page on top of the navigation stack is a ConnectingPage, the navigation
            // jumps back to the default card.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }
            
            // The return value of InnerUpdateView decides whether the appearing animation is
            // built.
            bool showAppearingAnimation = InnerUpdateView();
            CardNavigation.OnAppearingStarted();
            
            if (CardNavigation.CurrentCard is HomeActivityCardQXGX7)
            {
                if (showAppearingAnimation)
                {
                    // Any earlier appearing animation that is still running is stopped and
                    // forgotten before a new one is prepared.
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation (mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    // Input stays off until the animation's completion callback or
                    // OnAppearingAnimationAborted turns it back on.
                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
            }
            
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }
        
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();

            // This field is non-null only after PrepareConnectedAnimation has run, and the clock
            // updater is paused while the watch moves.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();
                // On completion, both animation fields are cleared, the watch returns to the
                // current card's bounds with no translation, and the clock updater and input
                // resume.
                mAppearingAnimName = StartAnimation (mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;
                    WatchView watchView = CardNavigation.WatchView;
                    AbsoluteLayout.SetLayoutBounds (watchView, CardNavigation.CurrentCard.WatchBounds);
                    watchView.TranslationX = 0.0;
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;
                }, 30);
            }
            else
            {
                CardNavigation.StartClockUpdater();
                Navigation.IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// Restores the same state as the completion callback, and also sets opacity to 1 because
        /// the fade may have stopped partway.
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;

                WatchView watchView = CardNavigation.WatchView;
                AbsoluteLayout.SetLayoutBounds(watchView, CardNavigation.CurrentCard.WatchBounds);
                watchView.TranslationX = 0.0;
                watchView.Opacity = 1.0;
                
                Navigation.IsUserInteractionEnable = true;
                
                if (CardNavigation.CurrentCard is HomeActivityCardQXGX7)
                {
                    HomeActivityCardQXGX7 card = CardNavigation.CurrentCard as HomeActivityCardQXGX7;
                    card.OnWatchAnimationAborted();
                }

                HomeBackgroundViewQXGX7 backgroundView = CardNavigation.BackgroundView as HomeBackgroundViewQXGX7;
                // With the activity card at index 1 this gives 2, which is the position the
                // background animation ends on.
                backgroundView.Position = (int)CardNavigation.CardIndex + 1;
            }
        }

        protected override void OnDisappearingStarted()
        {
            DORDARIO_Lib.Log.Debug("", "HomePageQXGX7.OnDisappearingStarted()", Array.Empty<object>());
            // Records whether the Bluetooth-off popup applies, so the next appearing can show it.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            base.OnDisappearingStarted();
        }
        
        /// <summary>
        /// The watch starts transparent with its bounds moved to X -270.5, and it fades and slides
        /// back while the card and background animate over the same duration of 1300.
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 1300;

            WatchView watchView = CardNavigation.WatchView;
            watchView.Opacity = 0.0;

            Rectangle watchRect = CardNavigation.CurrentCard.WatchBounds;
            double watchX = watchRect.X;
            // Rectangle is a struct, so changing this copy leaves the card's WatchBounds
            // untouched, and watchX keeps the original X.
            watchRect.X = -270.5;

            // The callback fires on every tick, so this flag applies the offset bounds only once,
            // within the first 10 of the 1300.
            bool watchLayedOut = false;

            mAppearingAnimation.Add (0.0, 0.007692307692307693, new Animation(p =>
            {
                if (!watchLayedOut)
                {
                    watchLayedOut = true;
                    AbsoluteLayout.SetLayoutBounds(watchView, watchRect);
                }
            }));
            
            // From 10 to 800 of the 1300, opacity follows p linearly while the slide is eased with
            // CubicOut.
            mAppearingAnimation.Add (0.007692307692307693, 0.6153846153846154, new Animation(p =>
            {
                watchView.Opacity = p;
                double ep = Easing.CubicOut.Ease (p);
                // The translation runs from 0 to watchX + 270.5, so for watchX 50 it ends at 320.5
                // and the watch lands back at X 50.
                watchView.TranslationX = (watchX - watchRect.X) * ep;
            }));

            mActivityCard.AddWatchAnimations (mAppearingAnimation, 1300);

            HomeBackgroundViewQXGX7 bgView = CardNavigation.BackgroundView as HomeBackgroundViewQXGX7;
            bgView.Position = 0;
            mAppearingAnimation.Add (0.0, 1.0, new Animation(p =>
            {
                // Over the whole duration the background moves from position 0 toward 2, and it is
                // set exactly to 2 when the animation finishes.
                bgView.AnimateTo (2, p);
            }, 0.0, 1.0, Easing.Linear, () =>
            {
                bgView.Position = 2;
            }));
        }
    }
}
