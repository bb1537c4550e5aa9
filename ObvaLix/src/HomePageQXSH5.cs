/*
 * Builds the home screen for one watch model on top of HomePage: it supplies the five cards shown
 * in the card navigation, the background and title image names, and the message shown after the
 * time is set, which gets a second line only when the platform reports location info is set.
 * Appearing runs in two phases. OnAppearingStarted decides whether an entry animation is needed
 * and builds it into mAppearingAnimation: a full connected animation for a new watch, or a shorter
 * watch-and-map animation when the mission stamp card's last point changed. OnAppearingFinished
 * plays it with user input disabled and restores input, the clock updater and the battery
 * animation when it ends. OnAppearingAnimationAborted undoes the same state if the animation is
 * cut short.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System.Text;

namespace ObvaLix
{
    internal sealed class HomePageQXSH5 : HomePage
    {
        protected override string ScreenNameForAnalytics => AppResources.sr_gravitymaster_home;
        protected override string GetTimeConnectPopupMessage
        {
            get
            {
                // AppendLine puts the optional second message on its own line under the
                // adjusted-time text, so with location info set the popup shows two lines.
                var response = new StringBuilder(AppResources.the_watch_time_has_been_adjusted);

                //Do not add "point_memory_performed" String for unsupported location device.
                var isSetLocationInfo = DependencyService.Get<IDependencyUtils>().IsSetLocationInfo();
                if(isSetLocationInfo)
                {
                    response.AppendLine();
                    response.Append(AppResources.point_memory_performed);
                }


                return response.ToString();
            }
        }

        protected override string BackgroundSourceName => "qx_sb1_bg";
        protected override string TitleLogoSourceName => "cmn_gm_title_logo";

        /// <summary>
        /// List order is the card index order, with the guide card first. The mission stamp card is
        /// also kept in mMissionStampCard because other members call it directly without a null
        /// check, so they depend on this method having run first.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            var cardItems = new List<CardItem>
            {
                new HomeGuideCardQXSH5(this, this) //this: CardNavigation.GshockAppPage(IWatchProvider)
            };

            mMissionStampCard = new HomeMissionStampCardQXSH5(this); //this: CardNavigation.GshockAppPage(IWatchProvider)
            cardItems.Add(mMissionStampCard);

            cardItems.Add(new HomeWorldtimeCardQXSH5(this)); //this: CardNavigation.GshockAppPage(IWatchProvider)

            cardItems.Add(new HomeCountdownAlarmCardQXSH5(this)); //this: CardNavigation.GshockAppPage(IWatchProvider)

            cardItems.Add(new HomeUtilityCardQXSH5(this)); //this: CardNavigation.GshockAppPage(IWatchProvider)

            return cardItems;
        }

        /// <summary>
        /// Passes every argument through unchanged so the base page gets the model-specific
        /// navigation control.
        /// </summary>
        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXSH5(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        /// <summary>
        /// mIsFirstTime and mIsShowBtOffOverlay are set together in OnDisappearingStarted. On the
        /// next appearing, the Bluetooth-off popup check runs only if that popup was up when the
        /// page left. mIsFirstTime is then cleared, so further appearings skip the check until the
        /// page disappears again.
        /// </summary>
        private bool mIsFirstTime = true;
        private HomeMissionStampCardQXSH5 mMissionStampCard;
        private readonly LocationManager mLocationManager = LocationManager.Instance;
        private bool mIsShowBtOffOverlay = false;

        public HomePageQXSH5(IWatch watch, bool isNewWatch)
            : base(watch, isNewWatch)
        {
        }

        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            base.InnerUpdateViewImpl(isConnectionStateChanged);

            // Only non-connection updates resume the pointer label, and only while the mission
            // stamp card is in front.
            if (!isConnectionStateChanged && CardNavigation.CurrentCard is HomeMissionStampCardQXSH5)
            {
                mMissionStampCard.ResumePointerLabelAnimationIfNecessary();
            }
        }

        protected override void OnAppearingStarted()
        {
            
            base.OnAppearingStarted();

            // PageAt(CountPages - 1) is the last page in the navigation stack. When that page is a
            // ConnectingPage, the card index is reset to DefaultCardIndex before the view is
            // updated.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            InnerUpdateView();
            CardNavigation.OnAppearingStarted();

            // Entry animations are prepared only while the mission stamp card is current. For a
            // new watch, IsNewWatch is cleared so the connected animation plays once. Any
            // appearing animation still running is aborted and its name dropped, so StartAnimation
            // in OnAppearingFinished does not overlap it. Input stays disabled until that
            // animation's completion callback.
            if (CardNavigation.CurrentCard is HomeMissionStampCardQXSH5)
            {
                if (IsNewWatch)
                {
                    IsNewWatch = false;
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
                else if (mMissionStampCard.IsLastPointChanged)
                {
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    Navigation.IsUserInteractionEnable = false;
                    mAppearingAnimDuration = 2800;
                    mAppearingAnimation = new Animation();
                    mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, false, 0, mAppearingAnimDuration);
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

            // A non-null mAppearingAnimation means OnAppearingStarted prepared one. The returned
            // name is stored so it can be aborted later. The completion clears both fields,
            // restarts the battery and clock updates, re-enables input, removes the watch mask and
            // then starts the pointer label animation with connectingAnimation set.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();

                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;
                    StartBatteryIndicatorAnimation();
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;

                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }

                    mMissionStampCard.PlayPointerLabelAnimationIfReady(connectingAnimation: true, verifyUnknownPoint: true);
                }, 30);
            }
            else
            {
                // With no entry animation, clock, battery and input are restored at once.
                CardNavigation.StartClockUpdater();
                StartBatteryIndicatorAnimation();
                Navigation.IsUserInteractionEnable = true;

                if (CardNavigation.CurrentCard is HomeMissionStampCardQXSH5)
                {
                    // Map の Pointer アニメの復帰
                    // 地図のPointerのアニメーションは、watch and map animation の完了後に入る
                    mMissionStampCard.PlayPointerLabelAnimationIfReady(connectingAnimation: false, verifyUnknownPoint: true);
                }
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXSH5.OnDisappearingStarted()");


            // Records whether the Bluetooth-off popup is up as the page leaves, and re-arms
            // mIsFirstTime so the check can run once on the next appearing.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;

            base.OnDisappearingStarted();
        }

        /// <summary>
        /// Acts only when an entry animation was pending. It restores what the animation would have
        /// restored: it removes the mask, sets the watch back to full opacity
        /// (PrepareConnectedAnimation sets it to 0) and re-enables input.
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;
                mMissionStampCard.OnWatchAndMapAnimationAborted();

                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }

                CardNavigation.WatchView.Opacity = 1;

                Navigation.IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// Child animations are placed by fractions of the 4100 ms total. For example, 200f/4100 ≈
        /// 0.049, 700f/4100 ≈ 0.171 and 1300f/4100 ≈ 0.317, so the mask phase covers 200–1300 ms
        /// and the card's animations follow from 1300 ms.
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 4100;

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // The mask is the size of the watch body and centred in the contents area like the
            // watch. The watch itself is hidden at Opacity 0 until the first tick.
            mWatchMask = new DordarioAnimatableImage(watchWidth, watchHeight)
            {
                Source = "qx_sh5_watch_bg",
                ClippingRadius = 0.1,
            };
            var watchMaskBounds = new Rectangle((Navigation.ContentsArea.Width - watchWidth) / 2,
                (Navigation.ContentsArea.Height - watchHeight) / 2, watchWidth, watchHeight);
            AbsoluteLayout.SetLayoutBounds(mWatchMask, watchMaskBounds);

            var layout = Content as AbsoluteLayout;
            layout.Children.Add(mWatchMask);

            var watchView = CardNavigation.WatchView;
            watchView.Opacity = 0;

            // The first slice, 10/4100 ≈ 0.0024 of the timeline, may tick more than once. The flag
            // makes it show and centre the watch only once, behind the mask.
            bool isWatchLayedOut = false;

            mAppearingAnimation.Add(0, 10f / mAppearingAnimDuration, new Animation(p =>
             {
                 if (!isWatchLayedOut)
                 {
                     isWatchLayedOut = true;

                     watchView.Opacity = 1;

                     var width = Navigation.ContentsArea.Width;
                     var height = Navigation.ContentsArea.Height;
                     AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle((width - watchWidth) / 2,
                        (height - watchHeight) / 2, watchWidth, watchHeight));
                 }
             }, 0d, 1d));

            // The clipping radius grows from 0.1 to 100 over 200–700 ms, then to half the body
            // height over 700–1300 ms, so a body 300 high ends at 150. Meanwhile the mask fades
            // from 1 to 0 and is hidden when the fade completes.
            var maxClippingRadius = 100d;
            mAppearingAnimation.Add(200f / mAppearingAnimDuration, 700f / mAppearingAnimDuration, new Animation(r =>
              {
                  mWatchMask.ClippingRadius = r;
              }, 0.1, maxClippingRadius, Easing.CubicOut));

            mAppearingAnimation.Add(700f / mAppearingAnimDuration, 1300f / mAppearingAnimDuration, new Animation(r =>
             {
                 mWatchMask.ClippingRadius = r;
             }, maxClippingRadius, watchHeight / 2, Easing.CubicInOut));


            mAppearingAnimation.Add(200f / mAppearingAnimDuration, 1300f / mAppearingAnimDuration, new Animation(o =>
              {
                  mWatchMask.Opacity = o;
              }, 1d, 0d, null, () =>
              {
                  mWatchMask.IsVisible = false;
              }));

            
            // The map clipping animation is added first, then the watch-and-map animations are
            // placed from 1300 ms, after the mask has gone.
            mMissionStampCard.AddMapClippingAnimation(mAppearingAnimation, mAppearingAnimDuration);
            mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, true, 1300, mAppearingAnimDuration);
        }

    }
}
