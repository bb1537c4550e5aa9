/*
 * Shows the watch's timer setting as a card in the home card navigation, and opens a timer page
 * when the area beside the watch is tapped. When it appears with a ConnectingWatch, it subscribes
 * to OnUpdatedResponse and reads the timer characteristic. A successful response is parsed into
 * mTMRData, the state switches to TimerRead, which shows the formatted time, and the handler is
 * detached. Without a ConnectingWatch the card shows a no-data marker and disables the button.
 * InfoView spans the middle band behind the watch, the transparent button covers the part right of
 * the watch, and the transition animations fade and slide InfoView.
 */
using System;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System.Globalization;

namespace ObvaLix
{
	internal class HomeUtilityCardQXSH5 : CardItem
    {
        /// <summary>
        /// A fixed en-US culture keeps the time string's digits the same whatever the device
        /// culture is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
        /// <summary>
        /// Stays null until a read succeeds or the timer page calls back. UpdateTimerDescription
        /// leaves the text alone while it is null.
        /// </summary>
        private WatchSettingForTMRData mTMRData = null;

        private readonly IWatchProvider mWatchProvider;
        private InfoView mTimerInfoView;
        private DordarioCompoundControl mTimerButton;

        /// <summary>
        /// Only TimerRead makes the description visible. NoData and Error both hide it, Error
        /// through the default branch.
        /// </summary>
        private DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;
        private enum DataRetrievalState
        {
            NoData,
            TimerRead,
            Error,
        }

        public HomeUtilityCardQXSH5(IWatchProvider watchProvider)
        {
            TabTitle = AppResources.utility_a;
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;
            mWatchProvider = watchProvider;

            // InfoView takes no input, so taps reach only the button element. The button is not
            // behind the watch, while InfoView is.
            mTimerInfoView = new InfoView
            {
                InputTransparent = true
            };
            mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
            mTimerInfoView.Caption.Text = AppResources.timer_b;

            Elements.Add(new CardItemElement()
            {
                View = mTimerInfoView,
                IsBehindWatch = true,
            });
            mTimerButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent,
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mTimerButton,
                IsBehindWatch = false,
            });
        }

        private void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            // mTMRData is passed even when it is still null, together with the callback that
            // returns the edited setting.
            var page = new UtilityTimerHMSPage(mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            var watch = mWatchProvider.GetWatch();
            // Only a ConnectingWatch can be read. Any other watch takes the no-data branch below.
            if (watch is ConnectingWatch)
            {
                var connectingWatch = watch as ConnectingWatch;
                mTimerInfoView.IsDisclosureIconVisible = true;
                mTimerInfoView.IsNoData = false;
                mTimerButton.IsEnabled = true;
                //TimerResultCallback may set valid value, skip reading characteristic in this case
                if(mDataRetrievalState != DataRetrievalState.TimerRead)
                {
                    // This hides the description while the read is pending. The result arrives in
                    // ConnectingWatch_OnUpdatedResponse.
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // The handler is detached after a successful timer read; after a failed read
                    // it stays subscribed, so it is removed first and never added twice.
                    connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR);
                }
                else {
                    // Re-applying TimerRead refreshes the description from mTMRData, including
                    // data stored by TimerResultCallback.
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                }
            }
            else
            {
                mTimerInfoView.IsDisclosureIconVisible = false;
                mTimerInfoView.IsNoData = true;
                mTimerButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Setting the state also sets the description's visibility, and TimerRead refreshes its
        /// text.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state){
            mDataRetrievalState = state;
            switch(mDataRetrievalState){
                case DataRetrievalState.NoData:
                    mTimerInfoView.Description.IsVisible = false;
                    break;
                case DataRetrievalState.TimerRead:
                    mTimerInfoView.Description.IsVisible = true;
                    UpdateTimerDescription();
                    break;
                default:
                    mTimerInfoView.Description.IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Only a successful response for the timer target is handled. Failures and other targets
        /// are ignored, the state is left unchanged, and the handler stays subscribed. The watch is
        /// taken from the provider rather than from sender.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            ConnectingWatch connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if(e.Result == WatchConstants.GattResult.Success &&
               e.Target == WatchConstants.GattTarget.WatchSettingForTMR) {
                mTMRData  = new WatchSettingForTMRData(e.Value);

                SetDataRetrievalState(DataRetrievalState.TimerRead);

                if (connectingWatch != null)
                {
                    connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                }
            }
        }

        /// <summary>
        /// This only stores the data. The text changes when SetDataRetrievalState(TimerRead) next
        /// runs.
        /// </summary>
        public void TimerResultCallback(WatchSettingForTMRData timerData){
            mTMRData = timerData;
        }

        private void UpdateTimerDescription()
        {
            if (mTMRData != null)
            {
                // After the text and font size are set, the description is laid out again because
                // its vertical position depends on FontSize.
                mTimerInfoView.Description.Text = CreateTimeString(mTMRData.Hour, mTMRData.Minute, mTMRData.Second);
                mTimerInfoView.Description.FontSize = 27;
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }

        /// <summary>
        /// Minutes and seconds are padded to two digits and the hour is not: (1, 5, 9) gives
        /// "1:05'09" and (12, 30, 0) gives "12:30'00".
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin, uint aSeconds)
        {
            return string.Format(CULTUREINFO_US, "{0}:{1:00}'{2:00}", aHour, aMin, aSeconds);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // The watch is centred at 15% of the width. With a width of 400 and a watch 200 wide,
            // it spans x = -40 to 160.
            WatchBounds = new Rectangle(parentWidth * 0.15 - watchWidth / 2,
                            (parentHeight - watchHeight) / 2, watchWidth, watchHeight);

            var middleHeight = parentHeight/2;
            // InfoView is 100 high, centred vertically and full width. The button shares that band
            // from the watch's right edge to the parent's edge; in the example above it starts at
            // x = 160 and is 240 wide.
            var timerBounds = new Rectangle(0, middleHeight - 50, parentWidth, 100);
            FindElement(mTimerInfoView).Bounds = timerBounds;
            mTimerInfoView.LayoutContent(timerBounds.Width, timerBounds.Height);

            var timerButtonBounds = new Rectangle(WatchBounds.Right, middleHeight - 50, parentWidth - WatchBounds.Right, 100);
            FindElement(mTimerButton).Bounds = timerButtonBounds;
        }

        #region Dispose

        protected override void DisposeItem()
        {
            // The handler is removed first because it reaches mTimerInfoView through
            // SetDataRetrievalState, and that field is nulled next.
            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            // destroy timer info view
            mTimerInfoView = null;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;

            base.DisposeItem();
        }

        #endregion


        /// <summary>
        /// Fractions are of PageShowAnimDuration (700). InfoView fades in over 200–600 ms while its
        /// background slides over 0–700 ms, and the watch's utility menu mode fades in from 400 ms.
        /// The background starts at position 0, off to the left and hidden.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                mTimerInfoView.Opacity = 0;
                mTimerButton.IsVisible = false;
                mTimerInfoView.SetBackgroundAnimationPosition(0);

                // Fade in InfoView
                var infoAnim = new CardAnimation(200d / PageShowAnimDuration, 600d / PageShowAnimDuration, (p) =>
                {
                    mTimerInfoView.Opacity = p;
                }, 0, 1, Easing.Linear, () =>
                {
                }, () =>
                {
                });
                AddPageCardAnimation(infoAnim);

                // Slide right InfoView background
                var hoverAnim = new CardAnimation(0, 700d / PageShowAnimDuration, (p) =>
                {
                    mTimerInfoView.SetBackgroundAnimationPosition(p);
                }, 0, 1, Easing.CubicInOut, () =>
                {
                }, () =>
                {
                });
                AddPageCardAnimation(hoverAnim);

                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);

                var watchAnim = new CardAnimation(400d / PageShowAnimDuration, 800d / PageShowAnimDuration, (o) =>
                {
                    CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, o);
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(watchAnim);
            }
            else
            {
                // When hiding, InfoView and its background fade together from 1 to 0 over the
                // whole span, with the background kept in place.
                var watchAnim = new CardAnimation(0, 1, (o) =>
                {
                    mTimerInfoView.Opacity = o;
                    mTimerInfoView.BackgroundView.Opacity = o;
                    mTimerInfoView.BackgroundView.TranslationX = 0;
                }, 1, 0);
                AddPageCardAnimation(watchAnim);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            // Pins the end values regardless of the last animation tick, then switches the watch
            // to the utility menu mode.
            if (willAppear)
            {
                mTimerInfoView.Opacity = 1;
                mTimerInfoView.BackgroundView.Opacity = 1;
                mTimerInfoView.BackgroundView.TranslationX = 0;
                mTimerInfoView.BackgroundView.IsVisible = true;

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        /// <summary>
        /// A right-aligned panel: the disclosure icon sits 20 from the right edge, the caption to
        /// its left, and the description and no-data bar along the bottom. A half-transparent black
        /// background slides in from the left.
        /// </summary>
        private class InfoView : AbsoluteLayout
        {
            bool mIsDisclosureIconVisible;
            double mWidth;

            public BoxView BackgroundView { get; private set; }
            public DordarioLabel Caption { get; private set; }
            public DordarioImage DisclosureIcon { get; private set; }
            public DordarioLabel Description { get; private set; }
            DordarioImage NoDataIcon { get; set; }

            bool mIsNoData = true;
            /// <summary>
            /// Changes only opacities: the caption is dimmed to half, and either the no-data bar or
            /// the description is shown.
            /// </summary>
            internal bool IsNoData
            {
                set
                {
                    mIsNoData = value;
                    Caption.Opacity = mIsNoData ? 0.5f : 1.0f;
                    NoDataIcon.Opacity = mIsNoData ? 1.0f : 0.0f;
                    Description.Opacity = mIsNoData ? 0.0f : 1.0f;
                }
            }

            /// <summary>
            /// Re-layout runs only on a real change, because the caption's position is computed
            /// from the icon's bounds.
            /// </summary>
            internal bool IsDisclosureIconVisible
            {
                set
                {
                    if (value != mIsDisclosureIconVisible)
                    {
                        mIsDisclosureIconVisible = value;
                        DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1.0f : 0.0f;
                        LayoutContent(Width, Height);
                    }
                }
            }

            public InfoView()
            {
                var theme = App.Model.AppTheme();

                var backgroundView = new BoxView()
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                    InputTransparent = true
                };
                BackgroundView = backgroundView;
                Children.Add(BackgroundView);
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel()
                {
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 17,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage()
                {
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel()
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Description);

                NoDataIcon = new DordarioImage()
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata",
                };
                Children.Add(NoDataIcon);
                // The setter touches Caption, NoDataIcon and Description, so it can only run after
                // all three exist.
                IsNoData = true;
            }

            /// <summary>
            /// For a width of 300, the visible icon is at x = 272 with width 8, and the hidden icon
            /// collapses to size 0 at x = 292. With a caption 50 wide, the caption lands at 272 -
            /// 12 - 50 = 210. The background fills the view but starts translated by -width, fully
            /// off to the left.
            /// </summary>
            internal void LayoutContent(double width, double height)
            {
                mWidth = width;

                AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                BackgroundView.TranslationX = -width;

                Rectangle disclosureIconBounds;
                if (mIsDisclosureIconVisible)
                {
                    disclosureIconBounds = new Rectangle(width - 20 - 8, 25, 8, 14);
                }
                else
                {
                    disclosureIconBounds = new Rectangle(width - 20 + 12, 25, 0, 0);
                }
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureIconBounds);

                var captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                
                var captionBounds = new Rectangle(disclosureIconBounds.X - 12 - captionWidth,
                                                 disclosureIconBounds.Y + 1,
                                                 AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutBounds(Caption, captionBounds);

                var noDataBounds = new Rectangle(width - 20 - 20, height - 30 - 3, 20, 3);
                AbsoluteLayout.SetLayoutBounds(NoDataIcon, noDataBounds);

                LayoutDescription(width, height);
            }

            internal void LayoutDescription(double width, double height)
            {
                // Leaving 20 on the right aligns the right-aligned text with the icon margin. For
                // height 100, font size 27 and descent 6, the top is 100 - 25 - 27 + 6 = 54, so
                // the baseline sits about 25 above the bottom.
                var descWidth = width - 20;
                var metricsDesent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
                var descBounds = new Rectangle(0, height - 25 - Description.FontSize + metricsDesent,
                                               descWidth, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutBounds(Description, descBounds);

                ForceLayout();
            }

            internal void SetBackgroundAnimationPosition(double position)
            {
                // mWidth comes from the last LayoutContent. Position 0 puts the background fully
                // off to the left and 1 puts it in place; with mWidth 300, position 0.5 gives
                // -150. At 0.2 or less the background stays hidden.
                BackgroundView.TranslationX = -mWidth * (1 - position);

                if (position <= 0.2)
                {
                    BackgroundView.IsVisible = false;
                }
                else
                {
                    BackgroundView.IsVisible = true;
                }
            }
        }
    }
}
