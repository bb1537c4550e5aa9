/*
 * Shows a home-time city and a world-time city side by side under a watch view, and runs the
 * animated flow that swaps the two cities on a connected watch. InitContent builds every view
 * once, and LayoutContents places them. The appearing, disappearing and transition callbacks
 * refresh the cities from the current watch and reset opacity and visibility. The swap button
 * starts a long timeline that fills three view lists and holds the two cities. From there the send
 * button writes the swap to the watch and the write response plays the finish or cancel animation,
 * while the cancel button and the back key play the cancel animation. Every path ends by clearing
 * the lists, and RevertViewsAfterSwapAnimation can undo a swap from any point, so a non-empty
 * mFadedInViews is what marks the card as mid-swap.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Diagnostics;

using Xamarin.Forms;

using BraroVex;
using DORDARIO_Lib;

using Log = DORDARIO_Lib.Log;

namespace ObvaLix
{
    /// <summary>
    /// A card item for the home/world time page. Its swap state lives in the three view lists, the
    /// two swap cities, the saved watch offset and the two animation names, and all of these are
    /// shared by the swap, finish, cancel and revert methods.
    /// </summary>
    public class HomeWorldtimeCardQXUN5 : CardItem
    {
        /// <summary>
        /// Becomes true when ExecuteSwapHtWtAnimation fills mFadedInViews. It becomes false again
        /// when the finish animation completes, when the cancel animation's first frame runs with a
        /// connected watch, or when RevertViewsAfterSwapAnimation runs, since each of these clears
        /// the list.
        /// </summary>
        private bool IsInSwapCity { get { return mFadedInViews.Count > 0; } }

        /// <summary>
        /// The 24x14 icon is padded out to a 44-point square touch target: horizontal padding (44 -
        /// 24) / 2 = 10 and vertical padding (44 - 14) / 2 = 15.
        /// </summary>
        private static readonly double SWAP_BUTTON_ICON_WIDTH = 24;
        private static readonly double SWAP_BUTTON_ICON_HEIGHT = 14;
        private static readonly double SWAP_BUTTON_SIZE = 44;

        private static readonly double SEND_BUTTON_TEXT_SIZE = 14;
        private static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        /// <summary>
        /// Also used in LayoutContents to place the cancel button's text relative to the status
        /// bar.
        /// </summary>
        private static readonly double CANCEL_BUTTON_HEIGHT = 65;

        /// <summary>
        /// Read again on each use through GetWatch, so every check sees whichever watch is current
        /// at that moment: connecting, registered or none.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// The world-time info view and the home-time info view further down get the same bounds,
        /// which span both halves. Each background image covers only its own half.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXUN5 mWtInfoView;
        private DordarioImage mWtInfoViewBg;

        private HomeWorldtimeCityInfoViewQXUN5 mHtInfoView;
        private DordarioImage mHtInfoViewBg;

        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;

        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;

        private BoxView mMaskView;

        private DordarioImage mCancelView;

        private LoadingOverlay mOverlay;

        /// <summary>
        /// Taken from the connected watch when a swap starts. They drive the hand targets, and the
        /// finish and revert steps give them to the opposite info view.
        /// </summary>
        private City mWtCityForSwap;
        private City mHtCityForSwap;
        /// <summary>
        /// Names returned by StartAnimation. OnAnimationAborted compares against them. The finish
        /// and cancel animations both store their name in mSwapFinishAnimName.
        /// </summary>
        private string mSwapAnimName;
        private string mSwapFinishAnimName;
        /// <summary>
        /// The watch view's TranslationY before the swap moved it. Finish, cancel and revert all
        /// put the watch back to this value.
        /// </summary>
        private double mWatchTransYBeforeSwap;

        /// <summary>
        /// Views faded to 0 during a swap, which are brought back to opacity 1 afterwards.
        /// </summary>
        private List<View> mFadedOutViews = new List<View>();
        /// <summary>
        /// Views faded in during a swap (mask, cancel button, guide label). Whether this list is
        /// empty is what IsInSwapCity reports.
        /// </summary>
        private List<View> mFadedInViews = new List<View>();
        /// <summary>
        /// Views moved during a swap. This list is filled and cleared alongside the other two
        /// lists.
        /// </summary>
        private List<View> mTranslatedViews = new List<View>();

        private CardNavigationControl mCardNavigation;
        /// <summary>
        /// The setter dereferences both info views, so it can only run after InitContent has
        /// created them.
        /// </summary>
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }
            set
            {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Null when no provider was given. Otherwise it is whatever the provider returns at the
        /// moment of the call.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                return mWatchProvider != null ? mWatchProvider.GetWatch() : null;
            }
        }

        /// <summary>
        /// Only the provider is stored. Construction ends by building every view through
        /// InitContent.
        /// </summary>
        public HomeWorldtimeCardQXUN5(IWatchProvider watchProvider, GarrezoAppPage owner)
        {
            mWatchProvider = watchProvider;

            TabTitle = Resx.AppResources.world_time_big;

            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            InitContent();
        }

        /// <summary>
        /// Each view is wrapped in a CardItemElement and added to Elements. LayoutContents later
        /// finds the elements again by view through FindElement.
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            // A black full-card mask. Layout places it just below the card, and the swap animation
            // lifts it over the card and fades it in. It is input transparent so touches pass
            // through it.
            mMaskView = new BoxView()
            {
                BackgroundColor = Color.Black,
                InputTransparent = true,
            };
            // Flagged as behind the watch, so the mask dims the page without covering the watch
            // view.
            Elements.Add(new CardItemElement()
            {
                View = mMaskView,
                IsBehindWatch = true,
            });

            // Unlike the home-time background, this one is not input transparent. The world-time
            // button is laid over the same bounds.
            mWtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_worldtime",
            };
            Elements.Add(new CardItemElement()
            {
                View = mWtInfoViewBg,
            });

            mHtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_hometime",
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement()
            {
                View = mHtInfoViewBg,
            });

            // Built with true for the home-time view and false for the world-time view. It is
            // input transparent, so taps in its area fall through.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXUN5(mCardNavigation, true)
            {
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement()
            {
                View = mHtInfoView,
            });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXUN5(mCardNavigation, false);
            Elements.Add(new CardItemElement()
            {
                View = mWtInfoView,
            });

            // An invisible button over the world-time half that opens the world-time settings
            // page. RefreshCityInfo hides and disables it when no watch is connected.
            mWorldtimeButton = new DordarioButton()
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mWorldtimeButton,
            });

            // Laid out just below the card's bottom edge. The swap timeline slides it up by its
            // own height so it appears only during a swap.
            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = theme.GetImageString(AppTheme.IMAGE_SEND_WATCH_ANALOG),
                Text = Resx.AppResources.send_setting_to_watch,
            };
            
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mSendButton,
            });

            // The height is a fixed 65 and the text is anchored top-left. LayoutContents uses both
            // values to compute the button's Y.
            mCancelButton = new DordarioButton()
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = Resx.AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = CANCEL_BUTTON_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = CANCEL_BUTTON_HEIGHT,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mCancelButton,
            });
            
            // A guide text shown only during a swap. It is faded in together with the cancel
            // button.
            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Guide",
                Text = Resx.AppResources.switch_between_main_time_and_world_time,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement()
            {
                View = mMessageLabel,
            });

            // The padding set here is what grows the small icon into a SWAP_BUTTON_SIZE square
            // touch area.
            mSwapButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mSwapButton,
            });

            // Starts hidden and empty. The cancel animation loads a screen capture into it and
            // shows it over the whole card.
            mCancelView = new DordarioImage()
            {
                Opacity = 0,
                IsVisible = false,
            };
            Elements.Add(new CardItemElement()
            {
                View = mCancelView,
            });
        }

        /// <summary>
        /// Positions every element from the parent size. The two info halves are each
        /// INFO_AREA_WIDTH wide with an 8-point gap centred on the card. For a width W they span
        /// [centre - 4 - W, centre - 4] and [centre + 4, centre + 4 + W].
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            // The watch's vertical position is taken from the navigation's contents area rather
            // than from parentHeight.
            double height = App.Model.Navigation.ContentsArea.Height;
            
            Log.Debug("", "HomeWorldtimeCardQXUN5.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // The watch is centred horizontally, with its middle at 33% of the contents height.
            // The swap animation later measures its move from this WatchBounds.Y.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                                        (height * 0.33f) - (CardNavigation.WATCH_HEIGHT / 2),
                                        CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            // The info row sits 62 points plus its own height above the bottom of the card.
            double baseY = parentHeight - 62 - HomeWorldtimeCityInfoViewQXUN5.HEIGHT;

            double centerX = parentWidth / 2;
            double infoAreaWidth = HomeWorldtimeCityInfoViewQXUN5.INFO_AREA_WIDTH;
            double infoAreaHeight = HomeWorldtimeCityInfoViewQXUN5.HEIGHT;

            double infoAreaX = centerX - 4 - infoAreaWidth; 

            // The info views span both halves plus the gap (2W + 8) so their labels can slide from
            // one half into the other.
            var wtInfoViewBounds = new Rectangle(infoAreaX, baseY, (infoAreaWidth * 2) + 8, infoAreaHeight);            
            FindElement(mWtInfoView).Bounds = wtInfoViewBounds;
            
            var wtInfoViewBgBounds = new Rectangle(infoAreaX, baseY, infoAreaWidth, infoAreaHeight);
            FindElement(mWtInfoViewBg).Bounds = wtInfoViewBgBounds;
            // The world-time button takes the world background's bounds, so it covers only the
            // left half.
            FindElement(mWorldtimeButton).Bounds = wtInfoViewBgBounds;

            // The swap button is centred in the gap between the halves and vertically centred in
            // the info row.
            var swapButtonBounds = new Rectangle((parentWidth - SWAP_BUTTON_SIZE) / 2,
                                                 baseY + (HomeWorldtimeCityInfoViewQXUN5.HEIGHT - SWAP_BUTTON_SIZE) / 2,
                                                 SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);

            FindElement(mSwapButton).Bounds = swapButtonBounds;

            FindElement(mHtInfoView).Bounds = wtInfoViewBounds;
            // The home background is the world background moved right by W + 8, which is the same
            // distance the swap animation moves the labels.
            FindElement(mHtInfoViewBg).Bounds = wtInfoViewBgBounds.Offset(infoAreaWidth + 8, 0);
            // Both info views lay out their children against the full two-half width.
            mHtInfoView.LayoutContents(wtInfoViewBounds.Width);
            mWtInfoView.LayoutContents(wtInfoViewBounds.Width);

            // Placed at y = parentHeight, so it starts just off the bottom of the card.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;
            // With the constants this is 39 - (65 - 13) / 2 - 13 = 39 - 26 - 13 = 0, so the
            // button's top equals the status bar height.
            double cancelButtonY = 39
                                   - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2
                                   - CANCEL_BUTTON_TEXT_SIZE + statusBarHeight;
            FindElement(mCancelButton).Bounds = new Rectangle(15, cancelButtonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            // The label sits 80 points below the status bar, or 50 points on 4:3 screens.
            double messageLabelY = 80 + statusBarHeight;

            if( App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageLabelY -= 30;
            }

            FindElement(mMessageLabel).Bounds = new Rectangle(15, messageLabelY, parentWidth - 30, AbsoluteLayout.AutoSize);

            // Full card size, but placed one card height down. ExecuteSwapHtWtAnimation sets
            // TranslationY to -Height to bring it over the card.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);

            // Covers the whole card so the captured screenshot can stand in for the card during
            // the cancel animation.
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }
        
        /// <summary>
        /// A swap left over from before is reverted first, and then the cities are reloaded from
        /// the current watch. The swap-only views go back to transparent and the screenshot view is
        /// hidden.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.OnAppearingStarted({0})", isPageTransition);
            
            base.OnAppearingStarted(isPageTransition);

            if (IsInSwapCity)
            {
                // Restores the views, clocks and watch position that a swap moved, because the
                // page may have been left in the middle of one.
                RevertViewsAfterSwapAnimation();
            }

            RefreshCityInfo();
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;

            if (isPageTransition)
            {
                // The watch face mode is changed only when a page transition brings the card in.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            IWatch watch = mWatchProvider.GetWatch();
            // `is` binds tighter than `==`, so this reads "watch is not a ConnectingWatch". In
            // that case the battery indicator is set to 0.
            if (watch is ConnectingWatch == false)
            {
                CardNavigation.WatchView.AdjustBatteryLevel(0);
            }
        }

        /// <summary>
        /// Hides the swap-only views once the card is shown. The swap button is visible only for a
        /// connecting watch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.OnAppearingFinished()");

            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            bool isVisible = (Watch is ConnectingWatch) ? true : false;
            mSwapButton.IsVisible = isVisible;
        }

        /// <summary>
        /// Detaches the write-response handler and removes any loading overlay. A response that
        /// arrives after the card starts leaving then triggers no finish or cancel animation.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.OnDisappearingStarted()");
            
            base.OnDisappearingStarted(isPageTransition);

            ConnectingWatch watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        /// <summary>
        /// Undoes a swap that is still showing once the card has fully disappeared.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// The back key is consumed only when this card is current and a swap is showing. It then
        /// acts as the cancel button. Otherwise the base class decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool ret = false;
            if ((CardNavigation.CurrentCard == this) && IsInSwapCity)
            {
                // The handler ignores its sender and event arguments, so passing nulls is enough.
                MCancelButton_Clicked(null, null);
                ret = true;
            }

            if (!ret)
            {
                ret = base.OnBackButtonPressed();
            }

            return ret;
        }

        /// <summary>
        /// When the card will appear, it builds a fade-in for the info views, backgrounds, swap
        /// button and watch. When it will disappear, those views are simply set to 0.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.InitTransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            // Read once here and captured by every callback below. The fade follows the connection
            // state as it was when the animation was built.
            bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch) ? true : false;

            if (willAppear)
            {
                // Prepares the watch view for the world-time face before its opacity starts
                // animating.
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
                mCardNavigation.WatchView.Opacity = 0;

                // For a connected watch, everything fades from 0 to 1. Without a connection, the
                // info views fade to at most half opacity while the backgrounds and swap button
                // stay at 0. One of the later callbacks resets these views to 0 and the other sets
                // their final values.
                var animation = new CardAnimation(0, 1,
                                                  (double obj) => {
                                                      if (isConnected)
                                                      {
                                                          mWtInfoView.Opacity = obj;
                                                          mHtInfoView.Opacity = obj;
                                                          mWtInfoViewBg.Opacity = obj;
                                                          mHtInfoViewBg.Opacity = obj;
                                                          mSwapButton.Opacity = obj;
                                                      }
                                                      else
                                                      {
                                                          // Without a connection the info views reach only
                                                          // half opacity. For example, obj = 0.6 gives 0.3.
                                                          double col = 0.5 * obj;
                                                          mWtInfoView.Opacity = col;
                                                          mHtInfoView.Opacity = col;
                                                          mWtInfoViewBg.Opacity = 0;
                                                          mHtInfoViewBg.Opacity = 0;
                                                          mSwapButton.Opacity = 0;
                                                      }

                                                      mCardNavigation.WatchView.Opacity = obj;
                                                      // The watch face mode fades in step with the same
                                                      // progress value.
                                                      mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, obj);
                                                  },
                                                  0, 1,
                                                  null,
                                                  () => {
                                                      if (isConnected)
                                                      {
                                                          mWtInfoView.Opacity = 0;
                                                          mHtInfoView.Opacity = 0;
                                                          mWtInfoViewBg.Opacity = 0;
                                                          mHtInfoViewBg.Opacity = 0;
                                                          mSwapButton.Opacity = 0;
                                                      }
                                                      else
                                                      {
                                                          double col = 0;
                                                          mWtInfoView.Opacity = col;
                                                          mHtInfoView.Opacity = col;
                                                          mWtInfoViewBg.Opacity = 0;
                                                          mHtInfoViewBg.Opacity = 0;
                                                          mSwapButton.Opacity = 0;
                                                      }
                                                      mCardNavigation.WatchView.Opacity = 0;
                                                  },
                                                  () => {
                                                      if (isConnected)
                                                      {
                                                          mWtInfoView.Opacity = 1;
                                                          mHtInfoView.Opacity = 1;
                                                          mWtInfoViewBg.Opacity = 1;
                                                          mHtInfoViewBg.Opacity = 1;
                                                          mSwapButton.Opacity = 1;
                                                      } else
                                                      {
                                                          double col = 0.5;
                                                          mWtInfoView.Opacity = col;
                                                          mHtInfoView.Opacity = col;
                                                          mWtInfoViewBg.Opacity = 0;
                                                          mHtInfoViewBg.Opacity = 0;
                                                          mSwapButton.Opacity = 0;
                                                      }

                                                      mCardNavigation.WatchView.Opacity = 1;
                                                      mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                                                  },
                                                  false);

                // The animation is handed to the base card, which runs it as part of the page
                // transition.
                AddPageCardAnimation(animation);
            }
            else
            {
                // On disappearing, the views are hidden at once with no animation.
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
                mCardNavigation.WatchView.Opacity = 0;
            }
        }

        /// <summary>
        /// Sets the final opacities after the transition. The connection is read again here, so the
        /// end state follows the watch as it is now.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;

                bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch) ? true : false;

                if (isConnected)
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }
                else
                {
                    // When not connected, only the info views are set, to half opacity. The
                    // backgrounds and swap button keep the 0 that RefreshCityInfo gave them.
                    double opacity = 0.5;
                    mWtInfoView.Opacity = opacity;
                    mHtInfoView.Opacity = opacity;
                }

                mCardNavigation.WatchView.Opacity = 1;
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Loads the home and world cities from a connecting or registered watch and re-registers
        /// both info views with the clock updater. It also shows or hides the swap controls
        /// depending on whether the watch is connecting.
        /// </summary>
        private void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            // Only a ConnectingWatch counts as connected. A registered watch supplies its cities
            // but leaves the card in its dimmed, non-interactive state.
            bool isConnected = false;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    ConnectingWatch wt = Watch as ConnectingWatch;
                    htCity = wt.HTCity;
                    wtCity = wt.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch wt = Watch as RegisteredWatch;
                    htCity = wt.HTCity;
                    wtCity = wt.WTCity;
                }
            }

            // The updater is stopped during re-registration and restarted only if it was already
            // running before this call.
            var isRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities are needed. If either one is missing, both views fall back to two fixed
            // CityData entries.
            if ((htCity != null) && (wtCity != null))
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);

                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                var ht = CityData.Instance.GetCity(281);
                var wt = CityData.Instance.GetCity(202);

                mHtInfoView.SetCity(ht);
                mWtInfoView.SetCity(wt);

                CardNavigation.RegisterClock(mHtInfoView, ht);
                CardNavigation.RegisterClock(mWtInfoView, wt);
            }

            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);


            // Without a connection, the swap button and both backgrounds are hidden, and the
            // world-time button is hidden and stops taking touches.
            mSwapButton.Opacity = isConnected ? 1 : 0;
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isRunning)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// Reports the tap to analytics with the current city names. It opens the world-time page
        /// only when a watch is connected and no swap is showing.
        /// </summary>
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    ConnectingWatch wt = Watch as ConnectingWatch;
                    htCity = wt.HTCity;
                    wtCity = wt.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch wt = Watch as RegisteredWatch;
                    htCity = wt.HTCity;
                    wtCity = wt.WTCity;
                }
            }
            // Both cities are null when no watch is present, and then null names are sent.
            AdobeAnalytics.AdobeMobileAnalytics.Instance.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if ((IsInSwapCity == false) && (Watch is ConnectingWatch))
            {
                WorldtimePage page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        /// <summary>
        /// Reports the tap, then works only with a connecting watch. If swapping is disabled it
        /// shows an alert. Otherwise it starts the swap, unless one is already showing. A
        /// registered watch or no watch does nothing after the report.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
			City htCity = null;
			City wtCity = null;
			if (Watch != null)
			{
				if (Watch is ConnectingWatch)
				{
					ConnectingWatch wt = Watch as ConnectingWatch;
					htCity = wt.HTCity;
					wtCity = wt.WTCity;
				}
				else if (Watch is RegisteredWatch)
				{
					RegisteredWatch wt = Watch as RegisteredWatch;
					htCity = wt.HTCity;
					wtCity = wt.WTCity;
				}
			}
            // Like the worldtime button, a missing city is sent as a null name.
            AdobeAnalytics.AdobeMobileAnalytics.Instance.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                if (watch.EnabledSwapHTWTCity == false)
                {
                    await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
                }
                else
                {
                    if (IsInSwapCity == false)
                    {
                        ExecuteSwapHtWtAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// Shows a loading overlay and asks the connected watch to write the city swap. The result
        /// arrives later through Watch_OnWriteResponse.
        /// </summary>
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                // The handler is subscribed before the write is issued, so it is already attached
                // when the write is started.
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                // Logs the start of the watch communication under the swap reason.
                AdobeAnalytics.AdobeMobileAnalytics.Instance.ActionStartBLECommunication(watch.ModelName,
                                                                                         AdobeAnalytics.ReasonOfConnection.SwapHTWTCity,
                                                                                         "event108");
            }
        }

        /// <summary>
        /// Reacts only to responses for the swap write. It detaches itself, plays the finish or
        /// cancel animation through the overlay, and reports success with the watch's new cities,
        /// or reports failure.
        /// </summary>
        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    // Detaching keeps a later swap write from reaching this handler twice.
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    // The success flag is also passed to RequestHide along with the callback.
                    bool isSuccess = (e.Result == WatchConstants.GattResult.Success);
                    // The finish animation runs only after the overlay is hidden, and only on
                    // success. A failure runs the cancel animation instead.
                    mOverlay.RequestHide(() =>
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;
                        if (isSuccess)
                        {
                            ExecuteSwapHtWtFinishAnimation();
                        }
                        else
                        {
                            ExecuteSwapHtWtCancelAnimation();
                        }
                    }, isSuccess);
                }

				// Analytics are reported even when the overlay is already gone and no animation
				// runs.
				var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    Dictionary<string, string> imagesList = new Dictionary<string, string>();
                    // The city names are read after a successful write, so they are the cities the
                    // watch now holds.
                    imagesList.Add("after_ht_city", watch.HTCity.CityName);
                    imagesList.Add("after_wt_city", watch.WTCity.CityName);

                    adobe.ActionSuccessBLECommunication(null, "event118");
                    adobe.TrackState(AdobeAnalytics.AdobeTrackState.DoneChangeHTWTCity, imagesList);
                }
                else
                {
                    adobe.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Does nothing unless a swap is showing. It is also used by OnBackButtonPressed.
        /// </summary>
        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// If the swap, finish or cancel animation is aborted (the last two share
        /// mSwapFinishAnimName), the views are restored at once so nothing is left half-moved.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            if ((name == mSwapAnimName) || (name == mSwapFinishAnimName))
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Plays the 700 ms return to normal after the watch accepted the swap. If the card is no
        /// longer current it only reverts.
        /// </summary>
        private void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.ExecuteSwapHtWtFinishAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }
            // Input stays disabled until the completion callback below.
            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The labels jump back to their own halves with their normal colours, and the world
            // view now shows the former home city. Together with the home view this matches the
            // swap the watch now holds.
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            var homePage = CardNavigation.Owner as HomePage;

            Animation animation = new Animation();

            // Every part below runs from 0 to 700/700 = 1, so all of them span the whole animation
            // at once.
            uint duration = 700;

            // The send button slides from its raised position back down off the card.
            animation.Add(0, 700f / duration, new Animation((double y) =>
            {
                mSendButton.TranslationY = y;
            }, mSendButton.TranslationY, 0, Easing.CubicOut));
            // The top bar is moved back into place before it fades in, because the swap animation
            // had pushed it up by its bar height.
            homePage.CurrentHomeTopBar.TranslationY = 0;
            animation.Add(0, 700f / duration, new Animation((double o) =>
            {
                foreach (var v in mFadedOutViews)
                {
                    // Math.Max keeps a view from being dimmed while it fades back in. The watch
                    // body left at 0.5 stays at 0.5 while o is 0.3, and only rises once o passes
                    // 0.5.
                    v.Opacity = Math.Max(v.Opacity, o);
                }
                homePage.CurrentHomeTopBar.Opacity = o;

                foreach (var v in mFadedInViews)
                {
                    v.Opacity = 1 - o;
                }

                CardNavigation.ChangeTabOpacity(o);
            }, 0, 1));
            // The centred caption slides back to its resting position.
            animation.Add(0, 700f / duration, new Animation((double x) =>
            {
                mWtInfoView.Caption.TranslationX = x;
            }, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;

            var watchView = CardNavigation.WatchView;
            // The watch returns from its centred swap position to the offset it had before the
            // swap.
            animation.Add(0, 700f / duration, new Animation((double y) =>
            {
                watchView.TranslationY = y;
            }, watchView.TranslationY, mWatchTransYBeforeSwap, Easing.CubicOut));
            // The name is stored so that an abort reaches RevertViewsAfterSwapAnimation. The
            // completion clears the lists, which ends IsInSwapCity.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null, () =>
            {
                mSwapFinishAnimName = null;
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();
                // The state is only fully restored when the watch is still connected. Otherwise,
                // only input and flicking are turned back on.
                if (watch != null)
                {
                    // The watch's cities are the swapped ones by now, so the watch view and both
                    // clocks are registered against them before the updater restarts.
                    CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                    CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);

                    CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                    CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);

                    CardNavigation.StartClockUpdater();

                    mHtCityForSwap = null;
                    mWtCityForSwap = null;

                    mMaskView.IsVisible = false;
                    mCancelButton.IsVisible = false;
                    mMessageLabel.IsVisible = false;
                    mMaskView.TranslationY = 0;
                }
                // Input, flicking and the watch move timer are restored even when the watch has
                // disconnected, because ExecuteSwapHtWtAnimation turned them off.
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30);
        }

        /// <summary>
        /// Plays the cancel animation. It captures the screen, shows the capture over the card,
        /// restores the pre-swap state underneath it, and fades the capture out. It only reverts if
        /// the card is no longer current.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.ExecuteSwapHtWtCancelAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture is started here on the calling thread. It is only awaited on a pool
            // thread, and the views are touched again only on the main thread.
            var task = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                // Measures how long the capture took, so that the time can be taken out of the
                // animation.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // A failed capture is only logged. What happens next depends on the task's status.
                try
                {
                    await task;
                }
                catch (Exception ex)
                {
                    Log.Debug("", "HomeWorldtimeCardQXUN5.CaptureScreen failed: {0}", ex.Message);
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The path is read only from a task that completed. A faulted or cancelled
                    // capture gives null and takes the revert branch.
                    var path = (task.Status == TaskStatus.RanToCompletion) ? task.Result : null;
                    // If capture fails, the views are restored at once and user interaction is
                    // enabled again.
                    if (path != null)
                    {
                        sw.Stop();
                        // With the clamp, capture time is at most 700, so remainDuration is at
                        // least 1000 and 1000 - captureTime stays positive in uint arithmetic. For
                        // example, a 250 ms capture gives remainDuration 1450 and a fade argument
                        // of 750.
                        uint captureTime = Math.Min((uint)sw.ElapsedMilliseconds, 700);
                        uint remainDuration = 1700 - captureTime;

                        var homePage = CardNavigation.Owner as HomePage;
                        Animation animation = new Animation();
                        
                        // The screenshot is shown fully opaque over the card, so the snap back to
                        // pre-swap positions happens out of sight.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = path;
                        mCancelView.IsVisible = true;
                        // The restore work runs only on the first frame. The flag is cleared
                        // before the connection check, so a disconnected watch skips the restore
                        // for the rest of this animation.
                        bool first = true;
                        Action<double> action = (v) =>
                        {
                            if (first)
                            {
                                first = false;
                                var w = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (w == null)
                                {
                                    return;
                                }

                                mWtInfoView.CityNameLabel.TranslationX = 0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0;
                                mWtInfoView.ClockView.TranslationX = 0;

                                mHtInfoView.CityNameLabel.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0;
                                mHtInfoView.ClockView.TranslationX = 0;

                                mSendButton.TranslationY = 0;

                                foreach (var vi in mFadedOutViews)
                                {
                                    // The top bar and title image are left out here because
                                    // fadeInOut sets their opacity.
                                    if ((vi != homePage.CurrentHomeTopBar) && (vi != homePage.TitleImage))
                                    {
                                        vi.Opacity = 1;
                                    }
                                }
                                foreach (var vi in mFadedInViews)
                                {
                                    vi.Opacity = 0;
                                }
                                CardNavigation.ChangeTabOpacity(1);
                                mWtInfoView.Caption.TranslationX = 0;
                                // The watch view and both clocks go back to the watch's current
                                // cities, which the swap never changed.
                                CardNavigation.WatchView.AdjustHomeCity(w.HTCity);
                                CardNavigation.WatchView.AdjustWorldCity(w.WTCity);
                                CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

                                mFadedInViews.Clear();
                                mFadedOutViews.Clear();
                                mTranslatedViews.Clear();

                                CardNavigation.RegisterClock(mHtInfoView, w.HTCity);
                                CardNavigation.RegisterClock(mWtInfoView, w.WTCity);

                                CardNavigation.StartClockUpdater();

                                mHtCityForSwap = null;
                                mWtCityForSwap = null;

                                mMaskView.IsVisible = false;
                                mCancelButton.IsVisible = false;
                                mMaskView.TranslationY = 0;
                            }
                        };
                        // Adds the one-time restore action to the timeline that lasts
                        // remainDuration.
                        AnimUtils.AddAnimation(animation, action, remainDuration, 200, 100, 0, 1, Easing.Linear);

                        homePage.CurrentHomeTopBar.TranslationY = 0;
                        // Top bar and title opacity always equal 1 minus the screenshot's opacity,
                        // so one cross-fades with the other.
                        Action<double> fadeInOut = (v) =>
                        {
                            homePage.CurrentHomeTopBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;
                            mCancelView.Opacity = v;
                        };
                        // The fade argument plus its 700 length equals remainDuration: 1000 -
                        // captureTime + 700 = 1700 - captureTime.
                        AnimUtils.AddAnimation(animation, fadeInOut, remainDuration, 1000 - captureTime, 700, 1, 0, Easing.Linear);
                        // The name is stored in the same field as the finish animation, so an
                        // abort also reverts. The completion clears the screenshot and turns input
                        // and flicking back on.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, remainDuration, null, () =>
                        {
                            mSwapFinishAnimName = null;
                            mCancelView.Source = null;

                            CardNavigation.Owner.IsUserInteractionEnable = true;
                            mCancelView.IsVisible = false;
                            CardNavigation.IsFlickEnable = true;
                            CardNavigation.StartWatchMoveAnimationTimer();
                        }, 20);
                    }
                    else
                    {
                        // Without a capture, the views are restored at once and input is turned
                        // back on.
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });
            });
        }

        /// <summary>
        /// Runs the 6500 ms swap preview. Each part is added with begin and end times as fractions
        /// of the duration. The timeline ticks the live clock (0-3500 ms), fades out the page
        /// chrome (200-800), centres the watch and caption (500-1500), crosses the labels
        /// (1800-2700), spins the hands (3500-4500), flashes the face (4800-5400) and raises the
        /// send button (5800-6500). It is only reached from MSwapButton_Clicked with a connected
        /// watch.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.ExecuteSwapHtWtAnimation()");
            
            var watchView = CardNavigation.WatchView;
            // The watch move timer and flicking stay off until finish, cancel or revert turns them
            // back on.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // Moves the mask up from below the card by its own height so it covers the card before
            // it fades in.
            mMaskView.TranslationY = -mMaskView.Height;

            // The clock updater is stopped so this timeline alone drives the info views and hands.
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            var homePage = CardNavigation.Owner as HomePage;
            // Each list is cleared before it is filled. Filling mFadedInViews is what makes
            // IsInSwapCity true.
            mFadedOutViews.Clear();
            mFadedOutViews.Add(homePage.CurrentHomeTopBar);
            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add(CardNavigation.LeftBorder);
            mFadedOutViews.Add(CardNavigation.RightBorder);
            mFadedOutViews.Add(CardNavigation.CenterBorder);
            mFadedOutViews.Add(CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(CardNavigation.TabRightEdge);
            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
            mFadedOutViews.Add(homePage.TitleImage);
			mFadedOutViews.Add(mHtInfoView.BackgroundView);
			mFadedOutViews.Add(mWtInfoView.BackgroundView);
            mFadedOutViews.Add(watchView.BodyImage);

            mFadedInViews.Clear();
            mFadedInViews.Add(mMaskView);
            mFadedInViews.Add(mCancelButton);
            mFadedInViews.Add(mMessageLabel);

            mTranslatedViews.Clear();
            mTranslatedViews.Add(CardNavigation.WatchView);
            mTranslatedViews.Add(mHtInfoView.CityNameLabel);
            mTranslatedViews.Add(mHtInfoView.DateView);
            mTranslatedViews.Add(mHtInfoView.ClockView);
            mTranslatedViews.Add(mWtInfoView.CityNameLabel);
            mTranslatedViews.Add(mWtInfoView.DateView);
            mTranslatedViews.Add(mWtInfoView.ClockView);
            mTranslatedViews.Add(mWtInfoView.Caption);
            mTranslatedViews.Add(mSendButton);

            uint duration = 6500;
            Animation animation = new Animation();

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            // The swap cities are taken from the connected watch. The hand targets and the finish
            // and revert steps read them.
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;
            double pauseTime = 3500.0;
            // Holds the last second drawn. Starting at -1 forces an update on the first frame, and
            // after that the views redraw only when the second changes.
            int sec = -1;
            animation.Add(0f / duration, pauseTime / duration,
                          new Animation((double v) =>
                          {
                              int h = watch.HTCityTimeInfo.DateTime.Second;
                              if (sec != h)
                              {
                                  mHtInfoView.Update(watch.HTCityTimeInfo.DateTime);
                                  mWtInfoView.Update(watch.WTCityTimeInfo.DateTime);
                                  sec = h;
                                  // The home second hand is given degrees: 15 s gives 90°. The
                                  // world Minute, Hour and Second hands below are given plain
                                  // clock values.
                                  watchView.AdjustHand(HandType.HomeSecond, sec * 6.0);

                                  DateTime wtTime = watch.WTCityTimeInfo.DateTime;
                                  watchView.AdjustHand(HandType.Minute, wtTime.Minute);
                                  HandType type = watchView.Is24HourClock ? HandType.Hour24 : HandType.Hour12;
                                  watchView.AdjustHand(type, wtTime.Hour);
                                  watchView.AdjustHand(HandType.Second, wtTime.Second);

                                  watchView.AdjustWorldCity(watch.WTCity);
                              }
                          }, 0, 1));

            // Fades the page chrome from 1 to 0 and the mask from 0 to 1 between 200 and 800 ms.
            // Its end callback lifts the top bar by its own height.
            animation.Add(200f / duration, 800f / duration,
                              new Animation((double o) =>
                              {
                                  homePage.CurrentHomeTopBar.Opacity = o;
                                  homePage.TitleImage.Opacity = o;

                                  mSwapButton.Opacity = o;
                                  mHtInfoViewBg.Opacity = o;
                                  mWtInfoViewBg.Opacity = o;
                                  mHtInfoView.BackgroundView.Opacity = o;
                                  mWtInfoView.BackgroundView.Opacity = o;

                                  mMaskView.Opacity = 1 - o;

                                  CardNavigation.LeftBorder.Opacity = o;
                                  CardNavigation.RightBorder.Opacity = o;
                                  CardNavigation.CenterBorder.Opacity = o;
                                  CardNavigation.TabLeftEdge.Opacity = o;
                                  CardNavigation.TabRightEdge.Opacity = o;

                                  CardNavigation.ChangeTabOpacity(o);
                              }, 1, 0, null,
                              () =>
                              {
                                  homePage.CurrentHomeTopBar.TranslationY = -homePage.CurrentHomeTopBar.BarHeight;
                              }));
            // The watch body only dims to 0.5. The finish animation's Math.Max relies on this.
            animation.Add(200f / duration, 800f / duration,
                          new Animation((double o) =>
                          {
                              watchView.BodyImage.Opacity = o;
                          }, 1, 0.5));
            mWatchTransYBeforeSwap = watchView.TranslationY;
            // The watch's target top is 42% of the navigation height minus half the watch height.
            // If that height and the contents height were both 600, this is 252 - h/2 against
            // WatchBounds.Y = 198 - h/2, a move of 54 down.
            double original = CardNavigation.Height * 0.42f - CardNavigation.WATCH_HEIGHT / 2;
            double moveYToCenter = original - WatchBounds.Y;
            animation.Add(500f / duration, 1500f / duration,
                          new Animation((double y) =>
                          {
                              watchView.TranslationY = mWatchTransYBeforeSwap + y;
                          }, 0, moveYToCenter, Easing.CubicOut));
            double areaWidth = HomeWorldtimeCityInfoViewQXUN5.INFO_AREA_WIDTH;
            // Centres the caption within one info area and moves it by the difference from its
            // current X.
            double captionX = (areaWidth - mWtInfoView.Caption.Width) / 2;
            double captionMoveX = captionX - mWtInfoView.Caption.X;
            animation.Add(500f / duration, 1500f / duration,
                          new Animation((double x) =>
                          {
                              mWtInfoView.Caption.TranslationX = x;
                          }, 0, captionMoveX, Easing.CubicOut));

            // The cancel button and guide label fade in while the disclosure icon fades out.
            animation.Add(500f / duration, 1500f / duration,
                          new Animation((double o) =>
                          {
                              mCancelButton.Opacity = o;
                              mMessageLabel.Opacity = o;
                              mWtInfoView.DisclosureIcon.Opacity = 1 - o;
                          }, 0, 1));
            // W + 8 is exactly the distance from one half's start to the other's, so each label
            // lands on the opposite half.
            double cityNameMoveX = areaWidth + 8;
            animation.Add(1800f / duration, 2500f / duration,
                          new Animation((double x) =>
                          {
                              mWtInfoView.CityNameLabel.TranslationX = x;
                              mHtInfoView.CityNameLabel.TranslationX = -x;
                          }, 0, cityNameMoveX, Easing.CubicOut));
            animation.Add(1800f / duration, 2500f / duration,
                          new Animation((double v) =>
                          {
                              // The world name's colour goes from (227, 11, 32) to white while the
                              // home name's goes from white to (227, 11, 32). At v = 0.5 the casts
                              // truncate toward zero, giving (241, 133, 143) and (241, 133, 144).
                              const int wtColR = 227, wtColG = 11, wtColB = 32;

                              int r = Math.Min(255, wtColR + (int)((255 - wtColR) * v));
                              int g = Math.Min(255, wtColG + (int)((255 - wtColG) * v));
                              int b = Math.Min(255, wtColB + (int)((255 - wtColB) * v));

                              int invR = Math.Min(255, 255 + (int)((wtColR - 255) * v));
                              int invG = Math.Min(255, 255 + (int)((wtColG - 255) * v));
                              int invB = Math.Min(255, 255 + (int)((wtColB - 255) * v));

                              mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);
                              mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(invR, invG, invB);
                          }, 0, 1, Easing.CubicOut));
            animation.Add(2000f / duration, 2700f / duration,
                          new Animation((double x) =>
                          {
                              mWtInfoView.DateView.TranslationX = x;
                              mWtInfoView.ClockView.TranslationX = x;
                              mHtInfoView.DateView.TranslationX = -x;
                              mHtInfoView.ClockView.TranslationX = -x;
                          }, 0, cityNameMoveX, Easing.CubicOut));
            // Both target times are taken at the 3500 ms mark, where the spin begins.
            DateTime htTime = mHtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(pauseTime);
            DateTime wtTime = mWtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(pauseTime);
            const int extraSec = 6;

            // These are seconds since midnight plus 6. For example, 10:00:00 gives 36006 and
            // 08:30:00 gives 30606.
            int htSeconds = ((htTime.Hour * 60) + htTime.Minute) * 60 + htTime.Second + extraSec;
            int wtSeconds = ((wtTime.Hour * 60) + wtTime.Minute) * 60 + wtTime.Second + extraSec;

            // The home hands travel forward to the world time, wrapping past midnight. With the
            // example, 30606 - 36006 = -5400, which becomes 81000 seconds.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 60 * 60 * 24;
            }
            const int maxMovingSeconds = 180;
            // Second-hand travel is capped at 180 plus the remainder past a whole minute. For
            // 81000 this is 180 + 0 = 180, three turns. For 5430 it is 180 + 30 = 210.
            double htSecondHandMoving = Math.Min(maxMovingSeconds, htMovingSeconds) + (htMovingSeconds % 60);

            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 60 * 60 * 24;
            }

            double wtFunc = watchView.GetFuncDiskAngle(wtTime);
            double funcDiskDiff = watchView.GetFuncDiskAngle(htTime) - wtFunc;
            if (funcDiskDiff < 0)
            {
                funcDiskDiff += 360;
            }

            double wtDateWheel = watchView.GetDateWheelAngle(htTime.Day);
            double dateWheelDiff = watchView.GetDateWheelAngle(wtTime.Day) - wtDateWheel;
            if (dateWheelDiff < 0)
            {
                dateWheelDiff += 360;
            }

            double wtWeek = watchView.GetCalendarAngle(htTime.DayOfWeek);
            double weekDiff = watchView.GetCalendarAngle(wtTime.DayOfWeek) - wtWeek;
            if (weekDiff < 0)
            {
                weekDiff += 360;
            }
            // Between 3500 and 4500 ms both hand sets move with CubicInOut easing. The end
            // callback swaps the watch's cities and sets both views to the target times.
            animation.Add(3500f / duration, 4500f / duration,
                          new Animation((double v) =>
                          {
                              // Home hands are computed in degrees from seconds of day. At 36006
                              // the minute hand is (600.1 % 60) × 6 = 0.6° and the hour hand is
                              // (10.0017 % 12) × 30 ≈ 300.05°.
                              double htSec = (htSeconds + (htMovingSeconds * v)) % (24 * 3600);
                              // The second indicator moves by the capped travel rather than the
                              // full distance, so it makes a few turns instead of thousands.
                              double htSecHandIndicator = (htSeconds + (htSecondHandMoving * v)) % 60 * 6;
                              double htMinHand = ((htSec / 60) % 60) * 6;
                              double htHourHand = ((htSec / 60) / 60) % 12 * 30;
                              watchView.AdjustHand(HandType.HomeSecond, htSecHandIndicator);
                              watchView.AdjustHand(HandType.HomeMinute, htMinHand);
                              watchView.AdjustHand(HandType.HomeHour, htHourHand);

                              // The world hands run the other way by wtMovingSeconds (5400 in the
                              // example) and are floored to whole minutes and hours.
                              double wtSec = (wtSeconds + (wtMovingSeconds * v)) % (24 * 3600);
                              double wtMin = Math.Floor((wtSec / 60) % 60);
                              double wtHour = Math.Floor((wtSec / 60) / 60);
                              watchView.AdjustHand(HandType.Minute, wtMin);
                              HandType type = watchView.Is24HourClock ? HandType.Hour24 : HandType.Hour12;
                              watchView.AdjustHand(type, wtHour);
                              watchView.AdjustHand(HandType.Second, wtSec % 60);
                          }, 0, 1, Easing.CubicInOut, () =>
                          {
                              watchView.AdjustHomeCity(mWtCityForSwap);
                              watchView.AdjustWorldCity(mHtCityForSwap);
                              mHtInfoView.Update(htTime);
                              mWtInfoView.Update(wtTime);
                          }));

            animation.Add(4800f / duration, 5400f / duration,
                          new Animation((double t) =>
                          {
                              // (1 - cos 2πt) / 2 rises from 0 to 1 at t = 0.5 and falls back to
                              // 0. At t = 0.25 it is 0.5. The end callback forces the flash back
                              // to 0.
                              double v = (1 - Math.Cos(2 * Math.PI * t)) / 2;
                              watchView.FlashHands(v);
                              watchView.FlashFace(v);
                          }, 0, 1, null, () =>
                          {
                              watchView.FlashHands(0);
                              watchView.FlashFace(0);
                          }));
            // Slides the send button up by its height, from its resting place just below the card
            // into view.
            animation.Add(5800f / duration, 6500f / duration,
                          new Animation((double y) =>
                          {
                              mSendButton.TranslationY = y;
                          }, 0, -mSendButton.Height, Easing.CubicOut));

            // On completion, input is turned back on but flicking stays off, so the user stays on
            // this card until they send or cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null,
                                                                () =>
                                                                {
                                                                    mSwapAnimName = null;
                                                                    CardNavigation.Owner.IsUserInteractionEnable = true;
                                                                    CardNavigation.IsFlickEnable = false;
                                                                }, 30);
        }

        /// <summary>
        /// Puts every view a swap touched back to its resting state, from any point in the swap,
        /// finish or cancel animations. It is used when the card is left, an animation aborts, a
        /// capture fails, or the card is not current.
        /// </summary>
        private void RevertViewsAfterSwapAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXUN5.RevertViewsAfterSwapAnimation()");

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // When a connecting watch is present, the SetCity calls further down replace these
            // with the watch's current cities.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUN5.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            mSendButton.TranslationY = 0;

            // Every faded-out view, the watch body included, returns to full opacity.
            foreach (var v in mFadedOutViews)
            {
                v.Opacity = 1;
            }

            var homePage = CardNavigation.Owner as HomePage;
            // Undoes the lift applied at the end of the chrome fade.
            homePage.CurrentHomeTopBar.TranslationY = 0;
            homePage.CurrentHomeTopBar.Opacity = 1;

            foreach (var v in mFadedInViews)
            {
                v.Opacity = 0;
            }

            var watchView = CardNavigation.WatchView;
            // Clears any flash left by an interrupted 4800-5400 ms segment.
            watchView.FlashHands(0);
            watchView.FlashFace(0);

            CardNavigation.ChangeTabOpacity(1);
            mWtInfoView.Caption.TranslationX = 0;
            CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

            // Clearing the lists ends IsInSwapCity.
            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                // A connected watch gets its cities back on the watch view, the info views and the
                // clock updater, and the updater restarts.
                CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);

                mHtInfoView.SetCity(watch.HTCity);
                mWtInfoView.SetCity(watch.WTCity);
                CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);

                CardNavigation.StartClockUpdater();
            }
            else
            {
                // A registered watch only has its cities set on the watch view. The clock updater
                // is left stopped.
                var regw = mWatchProvider.GetWatch() as RegisteredWatch;
                if (regw != null)
                {
                    CardNavigation.WatchView.AdjustHomeCity(regw.HTCity);
                    CardNavigation.WatchView.AdjustWorldCity(regw.WTCity);
                }
            }

            mHtCityForSwap = null;
            mWtCityForSwap = null;

            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.TranslationY = 0;

            // Clears the stored animation name and the screenshot the cancel animation may have
            // loaded.
            mSwapFinishAnimName = null;
            mCancelView.Source = null;

            mCancelView.IsVisible = false;
            // Turns flicking and the watch move timer back on, undoing what
            // ExecuteSwapHtWtAnimation turned off.
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }
    }
}
