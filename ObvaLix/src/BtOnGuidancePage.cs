/*
 * Drives a guidance screen that asks the user to turn Bluetooth on for a given watch model while
 * it scans for nearby watches. A static factory picks a model-specific subclass, which supplies
 * the guide title, message and fonts through virtual properties. Appearing builds the layout and a
 * clock updater, then starts the balloon and connect animations, Bluetooth event subscriptions and
 * a scan. Disappearing undoes those steps in reverse. When a scan finds an unregistered watch, a
 * detect popup offers to connect to it, and its OK and Cancel handlers share the pending watch
 * held in mDetectWatch.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace ObvaLix
{
    internal abstract class BtOnGuidancePage : GarrezoAppPage, IWatchProvider
    {
        private readonly int CONNECTION_WAIT_TIMER = 600000;

        /// <summary>
        /// Set from the Bluetooth manager each time the page starts appearing.
        /// </summary>
        private ConnectionState mConnectionState;
        private readonly BLEManager mBLEManager = BLEManager.Instance;

        /// <summary>
        /// Chooses both the navigation bar style set in the constructor and the pop animation used
        /// when leaving.
        /// </summary>
        internal enum ShowType
        {
            ModalSlideUp,
            Push,
        }

        protected WatchView mWatchView;
        protected DordarioLabel mWatchNameLabel;
        protected DordarioBalloonView mBalloonView;
        protected ShowType mShowType;
        /// <summary>
        /// Optional watch passed in by the caller; it may stay null.
        /// </summary>
        protected IWatch mWatch = null;
        /// <summary>
        /// Watch shown in the current detect popup; null means no popup is pending, so the next
        /// discovered unregistered watch may open one.
        /// </summary>
        private IWatch mDetectWatch = null;
        private DetectWatchPopup mDetectWatchPopup = null;
        /// <summary>
        /// Y position of the watch view, computed in InitContentLayout and reused by InitAnimation
        /// to place the balloon below it.
        /// </summary>
        protected double mWatchTop;
        private DordarioLabel mGuideLabel;
        private DordarioImage mIndicator;
        protected DordarioCompoundControl mGuideButton;

        /// <summary>
        /// Built fresh by InitContentLayout on every appearance and cleared in
        /// OnDisappearingFinished via Content = null.
        /// </summary>
        protected AbsoluteLayout RootLayout { get; set; }
        /// <summary>
        /// Null once its animation has been aborted, so the guide button and disappearing code only
        /// abort it once.
        /// </summary>
        protected AnimConnectGuideView AnimConnectGuideView { get; set; }

        /// <summary>
        /// Created in OnAppearingStarted, so OnAppearingFinished and the disappearing handlers rely
        /// on that having run first.
        /// </summary>
        public DordarioClockUpdater ClockUpdater { get; private set; }
        protected virtual WatchConstants.WatchModel WatchModel => WatchConstants.WatchModel.Unknown;
        protected virtual WatchView.WatchMode WatchMode => WatchView.WatchMode.BtOnGuidance;

        protected virtual string GuideTitle => string.Empty;

        protected virtual DordarioLabel.DordarioLabelFontFamily GuideTitleNonJapaneseFontFamily => DordarioLabel.DordarioLabelFontFamily.NONE;

        protected virtual string GuideMessage => string.Empty;

        protected virtual DordarioLabel.DordarioLabelFontFamily GuideMessageNonJapaneseFontFamily => DordarioLabel.DordarioLabelFontFamily.NONE;
        protected virtual string AlternativeMessage => null;

        private bool mIsFirstTime = true;

        /// <summary>
        /// Modal pages get a close image on the left button and no settings button; pushed pages
        /// keep settings and hide the bar separator.
        /// </summary>
        protected BtOnGuidancePage(ShowType show_type, IWatch watch = null)
        {
            DordarioTheme theme = App.Model.AppTheme();

            mShowType = show_type;
            mWatch = watch;

            this.ExpandContentToNavigationBar = true;

            if (mShowType == ShowType.ModalSlideUp)
            {
                this.NavigationBar.LeftImage = theme.GetImageString(AppTheme.IMAGE_BARBUTTON_CLOSE);
                SettingsNavigationEnabled = false;
            }
            else
            {
                SettingsNavigationEnabled = true;
                this.NavigationBar.SeparatorColor = Color.Transparent;
            }

            this.NavigationBar.LeftButtonTapped += NavigationBar_LeftButtonTapped;
        }

        /// <summary>
        /// Any model not listed, including Unknown, falls back to the QXMZ1 page rather than
        /// failing.
        /// </summary>
        public static BtOnGuidancePage Create(WatchConstants.WatchModel aWatchModel, ShowType aShowType, IWatch aWatch = null)
        {
            switch (aWatchModel)
            {
                case WatchConstants.WatchModel.QXSB1: return new BtOnGuidancePageQXSB1(aShowType, aWatch);
                case WatchConstants.WatchModel.QXST8: return new BtOnGuidancePageQXST8(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSA8: return new BtOnGuidancePageQXSA8(aShowType, aWatch);
                case WatchConstants.WatchModel.QXGX7: return new BtOnGuidancePageQXGX7(aShowType, aWatch);
                case WatchConstants.WatchModel.QXGV1: return new BtOnGuidancePageQXGV1(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSV3: return new BtOnGuidancePageQXSV3(aShowType, aWatch);
                case WatchConstants.WatchModel.QXUS9: return new BtOnGuidancePageQXUS9(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSH5: return new BtOnGuidancePageQXSH5(aShowType, aWatch);
                case WatchConstants.WatchModel.QXGY8: return new BtOnGuidancePageQXGY8(aShowType, aWatch);
                case WatchConstants.WatchModel.QXGV3: return new BtOnGuidancePageQXGV3(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSQ9: return new BtOnGuidancePageQXSQ9(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSL9: return new BtOnGuidancePageQXSL9(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSD9: return new BtOnGuidancePageQXSD9(aShowType, aWatch);
                case WatchConstants.WatchModel.QXUN5: return new BtOnGuidancePageQXUN5(aShowType, aWatch);
                case WatchConstants.WatchModel.QXSN8: return new BtOnGuidancePageQXSN8(aShowType, aWatch);
                case WatchConstants.WatchModel.QXGN4: return new BtOnGuidancePageQXGN4(aShowType, aWatch);
                case WatchConstants.WatchModel.QXMZ1: return new BtOnGuidancePageQXMZ1(aShowType, aWatch);
                case WatchConstants.WatchModel.QXTF6: return new BtOnGuidancePageQXTF6(aShowType, aWatch);
                case WatchConstants.WatchModel.QXTF7: return new BtOnGuidancePageQXTF7(aShowType, aWatch);
                default: return new BtOnGuidancePageQXMZ1(aShowType, aWatch);
            }
        }

        void NavigationBar_LeftButtonTapped(object sender, EventArgs e)
        {
            OnBackButtonPressed();
        }

        /// <summary>
        /// Detaches the tap handler before popping, so the page stops reacting to further
        /// left-button taps while it leaves; returning true marks the back press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            this.NavigationBar.LeftButtonTapped -= NavigationBar_LeftButtonTapped;
            if (mShowType == ShowType.ModalSlideUp)
            {
                // Slides down, matching the slide-up animation used to show the page modally.
                Navigation.Pop(true, PageSlideDownAnimation);
            }
            else
            {
                Navigation.Pop();
            }
            return true;
        }

        /// <summary>
        /// Positions every control absolutely inside RootLayout and returns it to become the page
        /// Content.
        /// </summary>
        protected virtual Layout InitContentLayout()
        {
            DordarioTheme theme = App.Model.AppTheme();

            double page_width = App.Model.Navigation.ContentsArea.Width;
            double letterSpacing = 3.0;
            // Subtracts the iOS margin, so the name label starts at 92 on Android and at 72 on
            // iOS.
            double guideTop = 92.0 - this.PlatformMargin;
            double defaultPadding = 20.0;

            RootLayout = new AbsoluteLayout()
            {
                WidthRequest = App.Model.Navigation.ContentsArea.Width,
                HeightRequest = App.Model.Navigation.ContentsArea.Height,
            };

            // Only the modal variant gets its own full-size background view, stretched
            // proportionally over the whole layout.
            if (mShowType == ShowType.ModalSlideUp)
            {
                var background = AppModel.CreateBackgroundView();

                AbsoluteLayout.SetLayoutFlags(background, AbsoluteLayoutFlags.SizeProportional);
                AbsoluteLayout.SetLayoutBounds(background, new Rectangle(0, 0, 1.0, 1.0));

                RootLayout.Children.Add(background);
            }

            mWatchView = WatchView.Create(WatchModel, WatchMode);
            var watch_width = mWatchView.BODY_WIDTH * 1.0;
            var watch_height = mWatchView.BODY_HEIGHT * 1.0;
            // Centers the watch body at 44% of the content height: a 600-high area and a 200-high
            // body give 264 - 100 = 164.
            mWatchTop = (App.Model.Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2.0) * 1.0;

            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle((page_width - watch_width) / 2.0, mWatchTop, watch_width, watch_height));
            RootLayout.Children.Add(mWatchView);

            mWatchNameLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_ModelName",
                Margin = new Thickness(defaultPadding, guideTop, defaultPadding, 0),
                Text = DORDARIO_Lib.WatchUtils.GetShortModelName(WatchModel),
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 14.0,
                LineSpacingExtra = letterSpacing
            };
            AbsoluteLayout.SetLayoutFlags(mWatchNameLabel, AbsoluteLayoutFlags.PositionProportional);
            // PositionProportional with x 0.5 centers the auto-sized label horizontally; its top
            // Margin pushes it down by guideTop.
            AbsoluteLayout.SetLayoutBounds(mWatchNameLabel, new Rectangle(0.5, 0.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mWatchNameLabel);

            this.mGuideButton = new DordarioCompoundControl()
            {
                AutomationId = "ATCompoundControl_Guide",
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(5, 5),
            };

            // Stops the connect animation and nulls the reference before leaving, reports a
            // show-guide action to analytics, then pushes the guide category page for the same
            // model modally.
            this.mGuideButton.Clicked += (sender, e) =>
            {
                if (this.AnimConnectGuideView != null)
                {
                    this.AnimConnectGuideView.AbortAnimation();
                    this.AnimConnectGuideView = null;
                }
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionShowGuide();
                Navigation.Push(GuideCategoryPage.Create(WatchModel, GuideCategoryPage.ShowType.ModalSlideUp), true, GarrezoAppPage.SlideUpAnimation);
            };

            mGuideLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Guide",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Resx.AppResources.view_guide,
                FontSize = 13,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
            };
            mGuideButton.Children.Add(mGuideLabel);

            this.mIndicator = new DordarioImage()
            {
                Source = theme.GetImageString(AppTheme.IMAGE_SETTING_INDICATOR),
                WidthRequest = 10,
                HeightRequest = 15
            };
            mGuideButton.Children.Add(mIndicator);
            // 16:9 screens lift the guide button 40 above the tab area, others only 10; both also
            // subtract 13.
            bool isScreenType16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;
            double guideButtonTop;
            if (isScreenType16_9)
            {
                guideButtonTop = App.Model.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - 40.0 - 13.0;
            }
            else
            {
                guideButtonTop = App.Model.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - 10.0 - 13.0;
            }
            // Measures the rendered label text, because the button width below is built from it.
            double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mGuideLabel);

            double curveRadius = 5.0;
            double indicatorPadding = 10.0;
            double separatorPadding = 10.0;
            double separatorWidth = 5.0;
            // Width is label width plus 30 of fixed padding: a 70-wide label gives a 100-wide
            // button, centered at (375 - 100) / 2 = 137.5 on a 375-wide area.
            double autoSize = (curveRadius + labelWidth + indicatorPadding + separatorPadding + separatorWidth);

            AbsoluteLayout.SetLayoutFlags(mGuideLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mGuideLabel, new Rectangle(0.0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(mIndicator, AbsoluteLayoutFlags.YProportional);
            // Places the indicator just past the label (70 + 10 = 80 in the example) and centers
            // it vertically with a proportional Y of 0.5.
            AbsoluteLayout.SetLayoutBounds(mIndicator, new Rectangle(labelWidth + indicatorPadding, 0.5, 10, 15));

            AbsoluteLayout.SetLayoutBounds(mGuideButton, new Rectangle((App.Model.Navigation.ContentsArea.Width - autoSize) / 2.0, guideButtonTop, autoSize, 25));

            RootLayout.Children.Add(mGuideButton);

            return RootLayout;
        }

        /// <summary>
        /// Extra top margin subtracted from guideTop; 20 on iOS and 0 on Android and every other
        /// platform.
        /// </summary>
        protected double PlatformMargin
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.Android: return 0.0;
                    case Device.iOS: return 20.0;
                    default: return 0.0;
                }
            }
        }

        /// <summary>
        /// Builds the balloon from the subclass texts, then stacks the connect animation view
        /// directly on top of it.
        /// </summary>
        protected virtual void InitAnimation()
        {
            mBalloonView = new DordarioBalloonView()
            {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
                AlternativeMessage = AlternativeMessage
            };
            // Called before the balloon's WidthRequest is read further down to compute
            // balloonLeft.
            mBalloonView.UpdateLayout();

            // Puts the balloon 116 below the watch center: with the 164 top and a 200-high body,
            // 164 + 100 + 116 = 380.
            double balloonTop = mWatchTop + mWatchView.BODY_HEIGHT / 2.0 + 116;

            AbsoluteLayout.SetLayoutFlags(mBalloonView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mBalloonView, new Rectangle(0.5, balloonTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mBalloonView);

            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);

            // Left edge of a horizontally centered balloon, so the animation view lines up with
            // the balloon's left side.
            double balloonLeft = (App.Model.Navigation.ContentsArea.Width / 2.0) - (mBalloonView.WidthRequest / 2.0);

            // Bottom of the animation view meets the top of the balloon.
            var connectAnimationTop = balloonTop - AnimConnectGuideView.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(balloonLeft, connectAnimationTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(AnimConnectGuideView);
            // The balloon is handed to the animation so the two run together.
            AnimConnectGuideView.StartAnimation(mBalloonView);
        }

        /// <summary>
        /// Takes a snapshot of the connection state and switches the app theme to this model before
        /// building the layout, so the layout is created with that theme's colors and images.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            mConnectionState = mBLEManager.ConnectionState;
            App.Model.ChangeTheme(WatchModel);
            this.NavigationBar.BackgroundColor = Color.Transparent;
            if (mShowType == ShowType.Push)
            {
                this.NavigationBar.SeparatorColor = Color.Transparent;
            }
            // Rebuilt here because OnDisappearingFinished sets Content to null.
            Content = InitContentLayout();

            var htProvider = new HTProvider();
            var wtProvider = new WTProvider();
            // The two time providers feed the updater, which drives the hands of the registered
            // watch view; UpdateClocks sets the starting time before the updater is started in
            // OnAppearingFinished.
            ClockUpdater = new DordarioClockUpdater(htProvider, wtProvider);
            ClockUpdater.RegisterWatch(mWatchView);
            ClockUpdater.UpdateClocks();
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // Reports the page-state event with the model name label text as the watch model
            // value.
            if (mIsFirstTime == true)
            {
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                var data = new System.Collections.Generic.Dictionary<string, string>();
                data.Add("App_watch_model", this.mWatchNameLabel.Text);
                analytics.TrackState(AdobeAnalytics.AdobeTrackState.AdobePageNameConnectGuideTop, data);
            }
            // Runs after the layout exists, since it reads mWatchTop, mWatchView and RootLayout.
            InitAnimation();

            // Handlers are attached before the scan request so discovery results raised by it
            // reach this page; they are detached in OnDisappearingStarted.
            mBLEManager.OnBLEManagerStateUpdated += OnBLEManagerStateUpdated;
            mBLEManager.OnWatchDiscovered += OnWatchDiscovered;
            mBLEManager.RequestScanWatches();

            App.Model.ShowBluetoothRebootPopupIfNeed();

            ClockUpdater.Start();
            mBalloonView?.StartAnimationIfNecessary();
            CheckLocationPermission();
        }

        /// <summary>
        /// Reverses OnAppearingFinished: stops the animations and the clock and detaches the
        /// Bluetooth handlers so a hidden page no longer reacts to scans.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            if (this.AnimConnectGuideView != null)
            {
                this.AnimConnectGuideView.AbortAnimation();
                this.AnimConnectGuideView = null;
            }
            mBalloonView?.StopAnimation();
            ClockUpdater.Stop();
            mBLEManager.OnBLEManagerStateUpdated -= OnBLEManagerStateUpdated;
            mBLEManager.OnWatchDiscovered -= OnWatchDiscovered;
            base.OnDisappearingStarted();
            HideLocationPermission();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();

            // Unregisters the watch view before disposing the updater, which is recreated on the
            // next appearance.
            ClockUpdater.UnregisterWatch(mWatchView);
            ClockUpdater.Dispose();

            Content = null;
            mIsFirstTime = true;
        }

        private void OnBLEManagerStateUpdated(object sender, BLEManagerStateUpdateEventArgs e)
        {
            App.Model.ShowBluetoothRebootPopupIfNeed();
        }

        /// <summary>
        /// Keeps an open popup while its watch is still in range, otherwise offers the first
        /// unregistered watch found; an empty result closes the popup.
        /// </summary>
        private void OnWatchDiscovered(object sender, WatchDiscoveredEventArgs e)
        {
            Log.Debug(string.Empty, "BtOnGuidancePage.OnWatchDiscovered| e.Watches.Count={0}", e.Watches.Count);
            if (e.Watches.Count > 0)
            {
                if (mDetectWatch != null)
                {
                    // The popup's watch is still among the results, so the popup stays as it is.
                    if (e.Watches.Find((w) => w.Identifier == mDetectWatch.Identifier) != null)
                    {
                        // DetectWatch available.
                        return;
                    }
                }

                foreach (IWatch watch in e.Watches)
                {
                    // A null result means the watch has never been registered, which is what
                    // triggers the popup; registered watches are skipped.
                    RegisteredWatch registerdWatch = mBLEManager.GetRegisteredWatch(watch.Identifier);
                    Log.Debug(string.Empty, "BtOnGuidancePage.OnWatchDiscovered| watch.Identifier={0}, registerd={1}", watch.Identifier, registerdWatch != null);
                    if (registerdWatch == null)
                    {
                        // Detect new Unregisterd Watch.
                        ShowDetectWatchPopup(watch);
                        // Only one popup at a time: the first unregistered watch wins and the rest
                        // of the list is ignored. If every watch is registered, nothing changes.
                        return;
                    }
                }
            }
            else
            {
                HideDetectWatchPopup();
            }
        }

        protected override void OnSettingsNavigationClicked()
        {
            var page = new SettingsPage();
            Navigation.Push(page);
        }

        /// <summary>
        /// Closing the page overlay means closing the detect popup.
        /// </summary>
        public override void HideOverlay()
        {
            HideDetectWatchPopup();
        }

        /// <summary>
        /// Closes any previous popup first, so handlers and mDetectWatch never belong to two popups
        /// at once.
        /// </summary>
        public void ShowDetectWatchPopup(IWatch watch)
        {
            HideDetectWatchPopup();

            // The popup is built under the QXSB1 theme, and the saved theme is restored after the
            // overlay is shown so the page keeps its own look.
            var saveTheme = App.Model.AppTheme();
            App.Model.ChangeTheme(WatchConstants.WatchModel.QXSB1);

            mDetectWatch = watch;

            mDetectWatchPopup = DetectWatchPopup.Create(watch.WatchModel);

            mDetectWatchPopup.ShowEvent = DetectWatchPopupShowEvent;
            mDetectWatchPopup.HideEvent = DetectWatchPopupHideEvent;
            mDetectWatchPopup.OnOK += DetectWatchPopup_OnOK;
            mDetectWatchPopup.OnCancel += DetectWatchPopup_OnCancel;
            Navigation.ShowOverlay(mDetectWatchPopup);
            App.Model.ChangeTheme(saveTheme);
        }

        /// <summary>
        /// Hides the page content behind the popup once it is shown.
        /// </summary>
        public void DetectWatchPopupShowEvent(object sender, EventArgs e)
        {
            mDetectWatchPopup.OnShowOverlay -= this.DetectWatchPopupShowEvent;
            this.IsVisiblePageContent = false;
        }

        /// <summary>
        /// Brings the page content back and drops the popup reference once the overlay has hidden.
        /// </summary>
        public void DetectWatchPopupHideEvent(object sender, EventArgs e)
        {
            mDetectWatchPopup.OnHideOverlay -= this.DetectWatchPopupHideEvent;
            this.IsVisiblePageContent = true;
            this.mDetectWatchPopup = null;
        }

        /// <summary>
        /// Detaches both handlers so a later tap cannot connect twice, then publishes the chosen
        /// watch on the app model and asks the Bluetooth manager to connect to it by identifier.
        /// </summary>
        private void DetectWatchPopup_OnOK(object sender, EventArgs e)
        {
            mDetectWatchPopup.OnOK -= DetectWatchPopup_OnOK;
            mDetectWatchPopup.OnCancel -= DetectWatchPopup_OnCancel;
            App.Model.DetectWatch = mDetectWatch;
            mBLEManager.ConnectWatch(mDetectWatch.Identifier);
        }

        /// <summary>
        /// Clearing mDetectWatch lets a later scan that still sees the same unregistered watch open
        /// the popup again.
        /// </summary>
        private void DetectWatchPopup_OnCancel(object sender, EventArgs e)
        {
            mDetectWatchPopup.OnOK -= DetectWatchPopup_OnOK;
            mDetectWatchPopup.OnCancel -= DetectWatchPopup_OnCancel;
            mDetectWatch = null;
        }

        /// <summary>
        /// Runs even with no popup open: it always clears the pending watch and makes the
        /// navigation bar and page content visible.
        /// </summary>
        public void HideDetectWatchPopup()
        {
            mDetectWatch = null;
            if (mDetectWatchPopup != null)
            {
                mDetectWatchPopup.OnOK -= DetectWatchPopup_OnOK;
                mDetectWatchPopup.OnCancel -= DetectWatchPopup_OnCancel;
                Navigation.HideOverlay(mDetectWatchPopup);
                mDetectWatchPopup = null;
            }
            this.NavigationBar.Content.IsVisible = true;
            this.IsVisiblePageContent = true;
        }

        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }

        /// <summary>
        /// Prefers the watch currently connecting, falls back to the last connected one, and
        /// returns null when neither exists.
        /// </summary>
        public IWatch GetWatch()
        {
            IWatch watch = BLEManager.Instance.ConnectingWatch;
            if (watch == null)
            {
                watch = BLEManager.Instance.LastConnectedWatch;
            }
            return watch;
        }

        /// <summary>
        /// Supplies the current date-time of the city held in CityData's HTCity.
        /// </summary>
        private sealed class HTProvider : IDordarioTimeProvider
        {
            public DateTime GetTime()
            {
                var cityData = CityData.Instance;
                City city = cityData.HTCity;
                return city.CityTimeInfo.DateTime;
            }
        }

        /// <summary>
        /// Supplies the current date-time of the city at index 0 of CityData.
        /// </summary>
        private sealed class WTProvider : IDordarioTimeProvider
        {
            public DateTime GetTime()
            {
                var cityData = CityData.Instance;
                City city = cityData.GetCity(0);
                return city.CityTimeInfo.DateTime;
            }
        }
    }
}
