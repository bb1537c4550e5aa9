/*
 * Shows a scrollable list of watch models, grouped under heading images and separators, where
 * tapping a row switches the app theme to that model and pushes a Bluetooth guidance page for it.
 * The page's lifecycle hooks do the rest of the work. Each time the page appears, it can re-show a
 * Bluetooth-off popup, and when a home page exists it starts a single wait timer and turns
 * reconnection off. If that timer expires, the app goes back to the home page. Between
 * appearing-finished and disappearing-started, the page listens for BLE manager state changes. The
 * back button stops the timer, then either rebuilds or skips the previous home page, depending on
 * which watches are still registered.
 */
using System;
using System.Linq;

using Xamarin.Forms;

using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;

using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Content is built once in the constructor, and all behaviour after that hangs off the base
    /// page's appearing, disappearing and back-button hooks.
    /// </summary>
    internal class ModelSelectPage : GarrezoAppPage
    {
        /// <summary>
        /// Same singleton that OnBackButtonPressed reads through BLEManager.Instance, so both see
        /// one list of registered watches and one last-connected watch.
        /// </summary>
        private readonly BLEManager mBLEManager = BLEManager.Instance;
        /// <summary>
        /// Fixed at construction; when false the left navigation image is cleared on every
        /// appearing, not just the first.
        /// </summary>
        private readonly bool       mBackButtonVisible;

        /// <summary>
        /// Works with mIsShowBtOffOverlay so the Bluetooth-off popup is re-shown at most once per
        /// return to this page; OnDisappearingStarted sets it back to true.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// Starts false, so the first appearing after construction never shows the popup; it only
        /// becomes true if a Bluetooth-off popup was up when the page last disappeared.
        /// </summary>
        private bool mIsShowBtOffOverlay;

        /// <summary>
        /// Null whenever no countdown is running; StartConnectionWaitTimer only creates one while
        /// null, and StopConnectionWaitTimer sets it back to null.
        /// </summary>
        private AppModel.StoppableTimer mConnectionWaitTimer;

        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.sr_brand_model_select; }
        }

        /// <summary>
        /// Defaults to hiding the back image, as for the root-level instance that
        /// OnBackButtonPressed creates with no argument.
        /// </summary>
        public ModelSelectPage(bool aBackButtonVisible = false)
        {
            mBackButtonVisible = aBackButtonVisible;

            ExpandContentToNavigationBar = true;
            SettingsNavigationEnabled    = true;

            // InitContent also sets the navigation bar colour, so it runs here after the flags
            // above are set.
            Content = InitContent();
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            NavigationBar.SeparatorColor = Color.Transparent;

            if (!mBackButtonVisible)
            {
                NavigationBar.LeftImage = null;
            }

            // Example: the popup was up when leaving (flag true) and this is the first appearing
            // since (mIsFirstTime true), so it is shown once; a second appearing without a
            // disappearing in between skips it.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }

            // Only when a home page exists does this page act as a detour from it, so the timer
            // bounds how long the user can stay here. A re-appearing while the timer runs does not
            // restart it, because StartConnectionWaitTimer does nothing when a timer already
            // exists.
            if (App.Model.ExistsHomePage())
            {
                StartConnectionWaitTimer();
                App.Model.SetReconnectionEnabled(false);
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            Navigation.IsUserInteractionEnable = true;
            // Paired with the unsubscribe in OnDisappearingStarted, so the handler is attached
            // only while the page is fully shown.
            mBLEManager.OnBLEManagerStateUpdated += OnBLEManagerStateUpdated;

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.TrackState(AdobeAnalytics.AdobeTrackState.SETTING_TOP);
            App.Model.SetWatchSettingMode();
        }

        protected override void OnDisappearingStarted()
        {
            // Captured before the base disappearing logic runs, so the next OnAppearingStarted
            // knows whether to re-show the popup.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            mBLEManager.OnBLEManagerStateUpdated -= OnBLEManagerStateUpdated;

            base.OnDisappearingStarted();

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionApplicationAuthority(new AdobeAnalytics.ApplicationAuthority());
        }

        /// <summary>
        /// The event arguments are ignored; every state update just asks the model whether a reboot
        /// popup is needed.
        /// </summary>
        private void OnBLEManagerStateUpdated(object sender, BLEManagerStateUpdateEventArgs e)
        {
            App.Model.ShowBluetoothRebootPopupIfNeed();
        }

        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }

        /// <summary>
        /// Returns true only when this method already navigated to the root page; otherwise the
        /// base class handles the back press.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            bool res = false;

            // Stopped first on every path, so no timeout can fire and jump to the home page after
            // the user has left.
            StopConnectionWaitTimer();

            // With at least two pages, CountPages - 2 is a valid index for the page below this
            // one; for example, a stack of [HomePage, ModelSelectPage] gives index 0.
            if (Navigation.CountPages > 1)
            {
                var page = Navigation.PageAt(Navigation.CountPages - 2);

                if (page is HomePage)
                {
                    var watches = BLEManager.Instance.RegisteredWatches;

                    // Some watches are still registered, so the home page underneath may still be
                    // usable.
                    if (watches.Count > 0)
                    {
                        var pageHome = page as HomePage;
                        var watchId = pageHome.Watch.Identifier;
                        var dupIds = watches.Where(w => w.Identifier == watchId);

                        // No registered watch matches the home page's watch identifier. That home
                        // page is replaced in place by one built for the last connected watch, and
                        // res stays false so the base back action still pops to it.
                        if (dupIds.Count() <= 0)
                        {
                            // Taken before RemovePage, because the index is needed to put the new
                            // page back in the same slot.
                            var index = (uint)Navigation.PageIndex(pageHome);
                            Navigation.RemovePage(pageHome);
                            Navigation.InsertPage(HomePage.Create(mBLEManager.LastConnectedWatch, false), index, AppModel.CreateBackgroundView());
                        }
                    }
                    else
                    {
                        // No watches are registered at all, so instead of returning to a home page
                        // the stack is unwound to a model-select page at the root.
                        DordarioContentPage existingPageInRoot;

                        // Reuses a model-select page already at the root; otherwise a new one is
                        // inserted at index 0 so PopTo has a target.
                        if (Navigation.PageAt(0) is ModelSelectPage)
                        {
                            existingPageInRoot = Navigation.PageAt(0);
                        }
                        else
                        {
                            existingPageInRoot = new ModelSelectPage();
                            Navigation.InsertPage(existingPageInRoot, 0, AppModel.CreateBackgroundView());
                        }

                        Navigation.PopTo(existingPageInRoot, true);

                        // Navigation is already done here, so the base back action must not run as
                        // well.
                        res = true;
                    }
                }
                else
                {
                    var e = new Exception("origin: " + page.GetType().Name);
                }
            }

            if (!res)
            {
                res = base.OnBackButtonPressed();
            }

            return res;
        }

        /// <summary>
        /// Top margin of the first image: 45 on iOS and 25 on every other platform.
        /// </summary>
        private int MarginForPlatform()
        {
            return (Device.RuntimePlatform == Device.iOS) ? 45 : 25;
        }

        /// <summary>
        /// The outer StackLayout has Spacing 0, so every vertical gap comes from explicit BoxView
        /// heights (30 between sections, 10 under heading images). Grouped rows sit in inner styled
        /// StackLayouts, with full-width separators around each group and separators inset 60 from
        /// the left between rows.
        /// </summary>
        private ScrollView InitContent()
        {
            var theme = App.Model.AppTheme();

            NavigationBar.BackgroundColor = Color.Transparent;

            var casualImage = new DordarioImage
            {
                Margin = new Thickness(0d, MarginForPlatform(), 0d, 0d),
                HorizontalOptions = LayoutOptions.Center,
                Source = "cmn_figure_selectwatch_ver2"
            };

            var casualLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_SubText",
                Style = SettingsStyle.DescriptionTextStyle(),
                Margin = new Thickness(15,0,15,0),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = AppResources.please_select_the_model
            };

            var frogmanImage = new DordarioImage
            {
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0),
                Source = "cmn_figure_selectwatch_frogman"
            };

            var btFrogman = CreateModelLineButton(WatchConstants.WatchModel.FROGMAN5600);

            var gmImage = new DordarioImage
            {
                Source = "cmn_figure_selectwatch_gm",
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            var btGM5000  = CreateModelLineButton(WatchConstants.WatchModel.GM5000);
            var btGM6900  = CreateModelLineButton(WatchConstants.WatchModel.GM6900);
            var btGM7900  = CreateModelLineButton(WatchConstants.WatchModel.GM7900);
            var btGMWB530 = CreateModelLineButton(WatchConstants.WatchModel.GMWB530);

            var gSquad = new DordarioLabel
            {
                Text = "G-SQUAD",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE)
            };

            var btDW5600  = CreateModelLineButton(WatchConstants.WatchModel.DW5600);
            var btGW2500  = CreateModelLineButton(WatchConstants.WatchModel.GW2500);
            var btGPR200  = CreateModelLineButton(WatchConstants.WatchModel.GPR200);
            var btGPR260  = CreateModelLineButton(WatchConstants.WatchModel.GPR260);

            var gSteelImage = new DordarioImage
            {
                Source = "cmn_figure_selectwatch_gsteel",
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            var btGSteel5600  = CreateModelLineButton(WatchConstants.WatchModel.GSTEEL5600);
            var btGSteel7900  = CreateModelLineButton(WatchConstants.WatchModel.GSTEEL7900);
            var btGSteel8900  = CreateModelLineButton(WatchConstants.WatchModel.GSTEEL8900);
            var btGSteel9900  = CreateModelLineButton(WatchConstants.WatchModel.GSTEEL9900);

            var rangemanImage = new DordarioImage
            {
                Source = "cmn_figure_selectwatch_rangeman",
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            var btGST_B300 = CreateModelLineButton(WatchConstants.WatchModel.GST_B300);

            var mudmasterImage = new DordarioImage
            {
                Source = "cmn_figure_selectwatch_mudmaster",
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            var btGG1000 = CreateModelLineButton(WatchConstants.WatchModel.GG1000);

            // Has no Source, so it takes the heading-image slot of its section with a fixed height
            // of 8 instead of a picture.
            var dummyImage = new DordarioImage
            {
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0),
                HeightRequest = 8,
            };

            var btMRGG2000 = CreateModelLineButton(WatchConstants.WatchModel.MRGG2000);

            var btEpitemp  = CreateModelLineButton(WatchConstants.WatchModel.EPITEMP);

            var mtgImage = new DordarioImage
            {
                Source = "cmn_figure_selectwatch_mtg",
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            var btMTGB1000 = CreateModelLineButton(WatchConstants.WatchModel.MTGB1000);
            var btMTGB2000 = CreateModelLineButton(WatchConstants.WatchModel.MTGM900);

            // Child order is the on-screen order, so moving a variable here changes where its
            // section appears, not the order in which the variables were declared.
            var content = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    casualImage,
                    new BoxView
                    {
                        HeightRequest = 15
                    },
                    casualLabel,
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    frogmanImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    btFrogman,
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    gmImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(theme),

                        Children =
                        {
                            btGM5000,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGM6900,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGM7900,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGMWB530
                        }
                    },
                    new DordarioSeparator(),
                    gSquad,
                    new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(theme),

                        Children =
                        {
                            btDW5600,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGW2500,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGPR200,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btGPR260
                        }
                    },
                    new DordarioSeparator(),
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    gSteelImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(theme),

                        Children =
                        {
                        btGSteel5600,
                        new DordarioSeparator
                        {
                            Margin = new Thickness(60, 0, 0, 0)
                        },
                        btGSteel7900,
                        new DordarioSeparator
                        {
                            Margin = new Thickness(60, 0, 0, 0)
                        },
                        btGSteel8900,
                        new DordarioSeparator
                        {
                            Margin = new Thickness(60, 0, 0, 0)
                        },
                        btGSteel9900
                        }
                        
                    },
                    new DordarioSeparator(),
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    mtgImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(theme),

                        Children =
                        {
                            btMTGB1000,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btMTGB2000
                        }
                    },
                    new DordarioSeparator(),
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    mudmasterImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    btGG1000,
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    rangemanImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    btGST_B300,
                    new DordarioSeparator(),
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    dummyImage,
                    new BoxView
                    {
                        HeightRequest = 10
                    },
                    new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(theme),

                        Children =
                        {
                            btMRGG2000,
                            new DordarioSeparator
                            {
                                Margin = new Thickness(60, 0, 0, 0)
                            },
                            btEpitemp
                        }
                    },
                    new DordarioSeparator(),
                    new BoxView
                    {
                        HeightRequest = 30
                    },
                    new BoxView
                    {
                        HeightRequest = 8
                    }
                }
            };

            // The ScrollView is what lets the long list go past the screen height.
            return new ScrollView
            {
                Content = content
            };
        }

        /// <summary>
        /// Builds one row: model image, short model name, and an indicator image. The AutomationIds
        /// are "ATLabel_" and "ATButton_" plus the short name, so two models with the same short
        /// name would get the same IDs.
        /// </summary>
        private DordarioSettingLineButton CreateModelLineButton(WatchConstants.WatchModel aWatchModel)
        {
            var modelName = WatchUtils.GetShortModelName(aWatchModel);

            // カスタムControlを作成
            var content = new StackLayout
            {
                Orientation       = StackOrientation.Horizontal,
                VerticalOptions   = LayoutOptions.Center,
                Children =
                {
                    new DordarioImage
                    {
                        // The image is picked from the current theme and the model, so rows
                        // reflect the theme in effect when the content was built in the
                        // constructor.
                        Source = ImageOfWatchModel(App.Model.AppTheme(), aWatchModel),
                        Style  = SettingsStyle.SettingCellImageStyle()
                    },
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_" + modelName,
                        Text         = modelName,
                        Style        = SettingsStyle.SettingCellNameStyle(),
                        Margin       = new Thickness(5, 0, 0, 0),
                        HeightRequest = 15,
                    },
                    new DordarioImage
                    {
                        Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())
                    }
                }
            };

            // Flags All with bounds (0, 0, 1, 1) read as proportional values and size the row to
            // its parent's full width and height; these attached properties only apply when the
            // parent lays out children as an AbsoluteLayout.
            AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(content, new Rectangle(0, 0, 1, 1));

            // スタンスタイルを付与
            var control = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + modelName,
                Style        = SettingsStyle.SettingCellSingleStyle(),
                Children     =
                {
                    content
                }
            };

            // クリック時の動作を設定
            control.Clicked += (s, a) => ShowBtOnGuidancePage(aWatchModel);

            // Every row's Clicked handler captures its own model value, so each tap opens guidance
            // for that row's model.
            return control;
        }

        /// <summary>
        /// The theme is changed before BtOnGuidancePage.Create, so the guidance page is built after
        /// the switch to the tapped model's theme.
        /// </summary>
        private void ShowBtOnGuidancePage(WatchConstants.WatchModel aWatchModel)
        {
            App.Model.ChangeTheme(aWatchModel);

            var page = BtOnGuidancePage.Create(aWatchModel, BtOnGuidancePage.ShowType.Push);

            Navigation.Push(page, AppModel.CreateBackgroundView(), true, null);
        }

        /// <summary>
        /// Guarded by the null check so repeated appearings keep the first countdown rather than
        /// stacking timers. The period passed is 10 * 60 * 1000 = 600000.
        /// </summary>
        private void StartConnectionWaitTimer()
        {
            if (mConnectionWaitTimer == null)
            {
                mConnectionWaitTimer = new AppModel.StoppableTimer(10 * 60 * 1000);
                mConnectionWaitTimer.Handler += ConnectionWaitTimeoutEventHandler;
                mConnectionWaitTimer.Start();
            }
        }

        /// <summary>
        /// Detaches the handler before stopping and then clears the field, so a late tick cannot
        /// call the timeout handler and the next StartConnectionWaitTimer builds a fresh timer.
        /// </summary>
        private void StopConnectionWaitTimer()
        {
            if (mConnectionWaitTimer != null)
            {
                mConnectionWaitTimer.Handler -= ConnectionWaitTimeoutEventHandler;
                mConnectionWaitTimer.Stop();
                mConnectionWaitTimer = null;
            }
        }

        /// <summary>
        /// Stops and clears the timer before navigating, so a later StartConnectionWaitTimer on
        /// this page can create a new one. It then returns the app to the home page.
        /// </summary>
        private void ConnectionWaitTimeoutEventHandler(AppModel.StoppableTimer sender)
        {
            StopConnectionWaitTimer();
            App.Model.BackToHomePage();
        }
    }
}
