/*
 * Builds the activity home card: background images, four tappable areas (route setting, all
 * activity, GPS mode, log import) and a country notice, all placed around the watch image.
 * InitContent creates the views once, LayoutContents positions them from the card size, and
 * OnAppearingStarted wires the tap handlers, reads the GPS mode characteristic from a connected
 * watch and refreshes the last import time. A log import goes from a confirmation dialog to a
 * LogImportingOverlay, then either through RangemanIF transfer events or through a 100 ms timer
 * chain that fabricates the same events in demo mode or with local test data. Shared flags
 * (mIsChina, mIsCanceledLogImport, mIsSendHomeMenuData) gate the handlers, and three view lists
 * let aborted fade and slide animations put their views back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.Rangeman;
using SyvoVik.Rangeman.Native;
using ObvaLix.Resx;
using Xamarin.Forms;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;
using LogData = SyvoVik.Rangeman.Native.LogData;
using PointMemoryData = SyvoVik.Rangeman.Native.PointMemoryData;

namespace ObvaLix
{
    // QX-GX7 Home メニューカード
    public class HomeActivityCardQXGX7 : CardItem
    {
        //-------------------------------------------------------------------
        // Inner Classes
        //-------------------------------------------------------------------

        /// <summary>
        /// "ルート設定" かんたんボタン
        /// </summary>
        private class SimpleButton : DordarioCompoundControl
        {
            /// <summary>
            /// Caption wraps to the button width minus its margins, and ArrowImage is pinned near
            /// the bottom right. Both get bounds only from LayoutContent, so the button has no
            /// sized content until the card calls it.
            /// </summary>
            private DordarioLabel Caption;
            private DordarioImage ArrowImage;

            //-------------------------------------------------------------------
            /// <summary>
            /// コンストラクタ
            /// </summary>
            //-------------------------------------------------------------------
            public SimpleButton(string aText, string aAutoID)
            {
                // The theme supplies the caption color, the same guide text color the other
                // buttons on this card use.
                DordarioTheme theme = App.Model.AppTheme();

                this.BackgroundColor = Color.Transparent;
                // The aAutoID suffix is shared by the button and its label, giving matching
                // ATButton_ and ATLabel_ ids; InitContent passes RouteSetting and AllActivity.
                this.AutomationId = "ATButton_" + aAutoID;

                Caption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 19,
                    LineSpacingExtra = 6,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                    Text = aText
                };
                this.Children.Add(Caption);

                ArrowImage = new DordarioImage()
                {
                    Source = "qx_gx7_red_arrow"
                };
                // Added after the caption, so in the absolute layout the arrow is drawn over the
                // label if they ever overlap.
                this.Children.Add(ArrowImage);
            }

            //-------------------------------------------------------------------
            /// <summary>
            /// コンテンツをレイアウトする
            /// </summary>
            //-------------------------------------------------------------------
            public void LayoutContent(double width, double height)
            {           
                // The label width leaves 5 on each side plus 8 for the arrow column. For the
                // 123-wide buttons set in LayoutContents that gives 123 - 18 = 105.
                double labelWidth = width - 8 - 5 - 5;
                // The height is measured for that width through the platform service, so a caption
                // that wraps to two lines gets a taller box and is not clipped; the height
                // parameter itself is never read.
                double labelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Caption, labelWidth);
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(5, 5, labelWidth, labelHeight));
                           
                // The 8-wide arrow ends 5 from the right edge: x = 123 - 13 = 110 for the card's
                // buttons, directly after the label's right end at 5 + 105 = 110.
                double ARROW_RIGHT = width - 5 - 8;
                // The arrow is tied to the label's bottom rather than to the button height: it
                // starts 16 above the label bottom (5 + labelHeight) and is 11 tall. With a
                // 40-high label it sits at y = 29 and ends at 40, 5 above the text bottom.
                double ARROW_BOTTOM = 5 + labelHeight - 16;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(ARROW_RIGHT, ARROW_BOTTOM, 8, 11));
            }
            
        }

        /// <summary>
        /// ナビゲーション開始ガイド表示
        /// </summary>
        private class GPSNaviView : AbsoluteLayout
        {
            /// <summary>
            /// Display only: no tap handler is attached to this view anywhere in the card, it just
            /// shows a heading, an arrow and a hold instruction.
            /// </summary>
            private DordarioLabel Navi;        // ナビゲーション開始:
            private DordarioImage ArrowImage;  // 右三角
            private DordarioLabel Guide;       // 2.0秒長押し

            //-------------------------------------------------------------------
            /// <summary>
            /// コンストラクタ
            /// </summary>
            //-------------------------------------------------------------------
            public GPSNaviView()
            {
                this.BackgroundColor = Color.Transparent;

                // No TextColor is set on Navi or Guide, so they keep DordarioLabel's default
                // color, unlike the buttons, which take the theme guide color.
                Navi = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Navigation",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 11,
                    LineSpacingExtra = 3,
                    Text = AppResources.navigation_start
                };
                this.Children.Add(Navi);

                ArrowImage = new DordarioImage()
                {
                    Source = "qx_gx7_white_arrow"
                };
                this.Children.Add(ArrowImage);

                Guide = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Hold",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 13,
                    Text = AppResources.hold_2_0_s
                };
                this.Children.Add(Guide);
            }

            //-------------------------------------------------------------------
            /// <summary>
            /// コンテンツをレイアウトする
            /// </summary>
            //-------------------------------------------------------------------
            public void LayoutContent(double width, double height)
            {
                // Both labels start at x = 10, leaving a column for the arrow at the left; width
                // minus 17 gives 84 for the 101-wide view that LayoutContents hands it.
                double w = width - 17;
                double h = 25;
                AbsoluteLayout.SetLayoutBounds(Navi, new Rectangle(10, 0, w, h));

                // The 8-high arrow at y 33.5 has its center at 37.5, close to the center of the
                // 13-high Guide line at y 32 (38.5), so it points at the hold instruction rather
                // than the heading.
                double top = 33.5;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(0, top, 6, 8));

                // The height parameter is ignored; the view relies on LayoutContents giving it 48,
                // enough for Navi's 25 and for Guide ending at 45.
                h = 13;
                AbsoluteLayout.SetLayoutBounds(Guide, new Rectangle(10, 32, w, h));
            }
        }

        /// <summary>
        /// "GPSモード" かんたんボタン
        /// </summary>
        private class GPSModeButton : DordarioCompoundControl
        {
            private DordarioLabel Caption;
            private DordarioImage ModeImage;
            private DordarioImage ArrowImage;

            /// <summary>
            /// Only written; IsConnected has no getter, so the state shows only through opacity and
            /// arrow visibility.
            /// </summary>
            private bool mIsConnected;

            public bool IsConnected
            {
                set
                {
                    mIsConnected = value;
                    // When not connected, the caption and mode image drop to half opacity and the
                    // arrow hides. Taps are blocked separately, by the card removing the Clicked
                    // handler.
                    Caption.Opacity = mIsConnected ? 1f : 0.5f;
                    ModeImage.Opacity = mIsConnected ? 1f : 0.5f;
                    ArrowImage.IsVisible = mIsConnected;
                }
            }

            public bool IsHighRate
            {
                get { return mIsHighRate; }
                set
                {
                    mIsHighRate = value;
                    // Switches between the two image assets; the card sets this from the watch's
                    // sensor data in UpdateGPSMode.
                    ModeImage.Source = mIsHighRate ? "qx_gx7_gps_high" : "qx_gx7_gps_normal";
                }
            }

            /// <summary>
            /// Defaults to true, so until sensor data arrives the button shows the high-rate image
            /// and OnAppearingFinished reports HIGHT for a connected watch.
            /// </summary>
            private bool mIsHighRate = true;

            //-------------------------------------------------------------------
            /// <summary>
            /// コンストラクタ
            /// </summary>
            //-------------------------------------------------------------------
            public GPSModeButton()
            {
                DordarioTheme theme = App.Model.AppTheme();

                this.AutomationId = "ATButton_GPSMode";
                this.BackgroundColor = Color.Transparent;

                Caption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_GPSMode",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                    FontSize = 13,
                    Text = AppResources.gps_mode
                };
                this.Children.Add(Caption);

                ModeImage = new DordarioImage()
                {
                    Source = mIsHighRate ? "qx_gx7_gps_high" : "qx_gx7_gps_normal"
                };
                this.Children.Add(ModeImage);

                ArrowImage = new DordarioImage()
                {
                    Source = "qx_gx7_red_arrow"
                };
                this.Children.Add(ArrowImage);
            }

            //-------------------------------------------------------------------
            /// <summary>
            /// コンテンツをレイアウトする
            /// </summary>
            //-------------------------------------------------------------------
            public void LayoutContent(double width, double height)
            {
                // The caption gets its measured single-line width and a fixed height of 13, so a
                // long text is not wrapped.
                double w = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                double h = 13;
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(5, 5, w, h));

                // The mode image sits 5 from the bottom: for the 45-high button from
                // LayoutContents, top = 45 - 21 = 24, covering 24 to 40.
                double top = height - 16 - 5;
                AbsoluteLayout.SetLayoutBounds(ModeImage, new Rectangle(5, top, 74, 16));

                // The arrow is placed at x = 102 - 13 = 89 for the 102-wide button, at a fixed y
                // of 16 that does not depend on the height.
                double right = width - 5 - 8;
                top = 16;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(right, top, 8, 11));
            }
        }

        /// <summary>
        /// "ログインポート" かんたんボタン
        /// </summary>
        private class LogImportButton : DordarioCompoundControl
        {
            /// <summary>
            /// A fixed en-US culture keeps the month abbreviation in the import time in English
            /// whatever the device language is.
            /// </summary>
            private readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

            private DordarioImage ImportImage;
            private DordarioLabel Caption;
            private DordarioLabel NoLogCaption;
            private DordarioLabel LogInfo;

            /// <summary>
            /// The heading shown above the timestamp; it is also LogInfo's initial text before any
            /// import time is set.
            /// </summary>
            private readonly string LAST_IMPORT = AppResources.last_import;
            /// <summary>
            /// MinValue stands for no recorded import; the ImportTime setter treats that value as
            /// no log and leaves this field unchanged.
            /// </summary>
            private System.DateTime mImportTime = System.DateTime.MinValue;

            /// <summary>
            /// IsNoLog shows either Caption together with LogInfo, or NoLogCaption alone. Both
            /// captions carry the same resource text; they differ in position, the no-log one being
            /// vertically centered.
            /// </summary>
            public bool IsNoLog
            {
                get { return mIsNoLog; }
                set
                {
                    mIsNoLog = value;

                    Caption.IsVisible = !mIsNoLog;
                    NoLogCaption.IsVisible = mIsNoLog;
                    LogInfo.IsVisible = !mIsNoLog;
                }
            }

            //-------------------------------------------------------------------
            /// <summary>
            /// session(watch)のインポート時間
            /// </summary>
            //-------------------------------------------------------------------
            public DateTime ImportTime
            {
                set
                {
                    // MinValue switches to the no-log look without touching LogInfo or laying out
                    // again, so the previous timestamp text stays in the hidden LogInfo.
                    if (value.Equals(DateTime.MinValue))
                    {
                        IsNoLog = true;
                    }
                    else
                    {
                        mImportTime = value;
                        // Two lines: the heading, then the time as abbreviated month, dot,
                        // two-digit day, dot, four-digit year and 24-hour hours and minutes.
                        LogInfo.Text = LAST_IMPORT + "\r\n" + mImportTime.ToString("MMM.dd.yyyy HH:mm", CULTUREINFO_US);
                        IsNoLog = false;
                        // Layout runs again only once the control has a real size; before the
                        // first layout pass Width and Height are not positive, and LayoutContents
                        // places it later using the current IsNoLog.
                        if (this.Width > 0 && this.Height > 0)
                        {
                            // IsNoLog is false at this point, so this call re-measures LogInfo for
                            // its new two-line text and shows the caption pair.
                            LayoutContent(IsNoLog, Width, Height);
                        }

                    }
                }
            }

            /// <summary>
            /// Backing field for IsNoLog; it starts false, so the caption and log info are the ones
            /// shown until an import time is set.
            /// </summary>
            private bool mIsNoLog;

            //-------------------------------------------------------------------
            /// <summary>
            /// コンストラクタ
            /// </summary>
            //-------------------------------------------------------------------
            public LogImportButton()
            {
                DordarioTheme theme = App.Model.AppTheme();

                this.AutomationId = "ATButton_LogImport";
                this.BackgroundColor = Color.Transparent;

                ImportImage = new DordarioImage()
                {
                    Source = "qx_gx7_icon_logimport"
                };
                this.Children.Add(ImportImage);

                Caption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_LogImportCaption",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                    FontSize = 13,
                    Text = AppResources.gx7_log_import
                };
                this.Children.Add(Caption);

                // LogInfo uses a smaller 9-point font and a different typeface from the captions,
                // with extra line spacing for its two lines.
                LogInfo = new DordarioLabel()
                {
                    AutomationId = "ATLable_LogImportText",
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    FontSize = 9,
                    LineSpacingExtra = 2,
                    Text = LAST_IMPORT
                };
                this.Children.Add(LogInfo);

                NoLogCaption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_NoLogCaption",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                    FontSize = 13,
                    Text = AppResources.gx7_log_import
                };
                this.Children.Add(NoLogCaption);
            }

            //-------------------------------------------------------------------
            /// <summary>
            /// コンテンツをレイアウトする
            /// </summary>
            //-------------------------------------------------------------------
            public void LayoutContent(bool aIsNoLog, double width, double height)
            {
                // Bounds are recomputed first, then visibility is applied from aIsNoLog, mirroring
                // the IsNoLog setter without changing mIsNoLog.
                LayoutContent(width, height);

                if (aIsNoLog)
                {
                    Caption.IsVisible = false;
                    NoLogCaption.IsVisible = true;
                    LogInfo.IsVisible = false;
                }
                else
                {
                    Caption.IsVisible = true;
                    NoLogCaption.IsVisible = false;
                    LogInfo.IsVisible = true;
                }
            }

            /// <summary>
            /// Assumes the 160 by 59 box from LayoutContents: the icon at the left and the labels
            /// in a 103-wide column starting at x 57; width and height are not read.
            /// </summary>
            private void LayoutContent(double width, double height)
            {
                // YProportional makes y = 0.5 a fraction of the free space, so the 20-high icon is
                // centered vertically: (59 - 20) * 0.5 = 19.5.
                AbsoluteLayout.SetLayoutFlags(ImportImage, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ImportImage, new Rectangle(15, 0.5, 27, 20));

                double LBL_WIDTH = 103;
                double CPT_X = 57;
                double CPT_Y = 10;
                // One extra unit is added to the measured caption height so its bottom line has
                // room.
                double CPT_HIGHT = DependencyService.Get<IDependencyUtils>().GetHeight2(Caption, LBL_WIDTH) + 1;
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(CPT_X, CPT_Y, LBL_WIDTH, CPT_HIGHT));

                double LGI_X = CPT_X;
                // LogInfo starts 21 below the caption top, at y 31 (30 on iOS after the adjustment
                // below), placing it under a one-line caption.
                double LGI_Y = CPT_Y + 11 + 10;

                if (Device.RuntimePlatform == "iOS")
                {
                    LGI_Y -= 1;
                }
             
                // Rounded up after adding 1 so the two-line label gets a whole-unit height that
                // still fits both lines.
                double LGI_HIGHT = Math.Ceiling(DependencyService.Get<IDependencyUtils>().GetHeight2(LogInfo, LBL_WIDTH) + 1);
                AbsoluteLayout.SetLayoutBounds(LogInfo, new Rectangle(LGI_X, LGI_Y, LBL_WIDTH, LGI_HIGHT));

                // NoLogCaption stands alone when there is no log, so it is centered vertically in
                // the box, reusing the caption's measured height.
                AbsoluteLayout.SetLayoutFlags(NoLogCaption, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(NoLogCaption, new Rectangle(CPT_X, 0.5, LBL_WIDTH, CPT_HIGHT));
            }

        }
        //-------------------------------------------------------------------
        // Fields
        //-------------------------------------------------------------------

        WatchSettingForSensorData mSensorData = null;

        /// <summary>
        /// The host page: it supplies the home city time info used for import times and app data,
        /// and its alerts are dismissed before the walk-through.
        /// </summary>
        HomePage mHomePage = null;

        /// <summary>
        /// Returns the current watch on each call; its runtime type (RegisteredWatch or
        /// ConnectingWatch) decides what the log import and GPS mode areas do.
        /// </summary>
        readonly IWatchProvider mWatchProvider;

        // Route設定
        DordarioImage mRouteSettingBg;
        SimpleButton mRouteSettingButton;
        // 全アクティビティ
        DordarioImage mAllActivityBg;
        SimpleButton mAllActivityButton;
        // GPSモード
        DordarioImage mGPSModeBg;
        /// <summary>
        /// A flat dark strip continuing the GPS mode background towards the right; it is
        /// input-transparent, so taps pass through it.
        /// </summary>
        BoxView mGPSModeBgSub;
        GPSNaviView mGPSModeNaviView;
        GPSModeButton mGPSModeButton;

        // ログインポート
        DordarioShapeView mLogImportBg;
        LogImportButton mLogImportButton;

        /// <summary>
        /// The import time read from settings in UpdataLastImportTime, before the time zone offset
        /// is added.
        /// </summary>
        DateTime mLastTime;
        /// <summary>
        /// Exists only while a log import runs: created on confirmation and cleared in
        /// LoadingOverlay_OnFinished; the transfer handlers check it for null.
        /// </summary>
        LogImportingOverlay mLoadingOverlay;

        // China 非サポートのInfo.
        DordarioShapeView mInfoChinaBg;
        DordarioLabel mInfoChina;

        /// <summary>
        /// Set by the overlay's cancel button and reset at the start of each import; it makes the
        /// transfer ask handler decline and the demo chain jump to completion.
        /// </summary>
        bool mIsCanceledLogImport = false;

        /// <summary>
        /// True while the import confirmation dialog is open, so a finishing overlay knows to
        /// dismiss it.
        /// </summary>
        bool mIsShowingPopup = false;
        
        /// <summary>
        /// Stages of the demo timer chain in OnTimerElapsed4Demo; in Initial a tick does nothing.
        /// </summary>
        private enum Phse4Demo { Initial, Query, Progress, Complete }
        private Phse4Demo mPhase4Demo = Phse4Demo.Initial;
        /// <summary>
        /// Fake progress value, reported from 0 up to 100 during the Progress stage.
        /// </summary>
        private uint mProgression;

        /// <summary>
        /// Tracks the GPS mode read; once it is GPSModeRead, later appearances reuse the stored
        /// data instead of reading the characteristic again.
        /// </summary>
        private enum DataRetrievalState { NoData, GPSModeRead, Error };
        private DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;

        /// <summary>
        /// Remembered from OnAppearingStarted so that OnAppearingFinished sends home menu data only
        /// after arriving through a page transition.
        /// </summary>
        private bool mIsPageTransition = false;

        private CardNavigationControl mCardNavigation = null;


        /// <summary>
        /// Library singleton used for home menu data, the unregistered data fix, geocoding results
        /// and latest activity data.
        /// </summary>
        private SyvoVik.Rangeman.Rangeman mExtLibrary = SyvoVik.Rangeman.Rangeman.Instance;
        private readonly RangemanIF mRangemanIF = RangemanIF.Instance;

        private readonly LocationManager mLocationManager = LocationManager.Instance;

        /// <summary>
        /// Guards SendHomeMenuData: true from the moment unregistered data is reported until the
        /// user declines or the geocoding result arrives, so the prompt is not repeated meanwhile.
        /// </summary>
        private bool mIsSendHomeMenuData = false;
        /// <summary>
        /// Overlay shown while the unregistered data fix runs; OnGeocodingResult hides it and sets
        /// it back to null.
        /// </summary>
        private LoadingOverlay mUnknownDatafixLoadingOverlay;
        /// <summary>
        /// Views touched by transition animations, kept so OnAnimationAborted can restore their
        /// opacity and translation; the lists are cleared when an animation completes.
        /// </summary>
        private List<View> mFadedOutViews = new List<View>();
        private List<View> mFadedInViews = new List<View>();
        private List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// Makes the demo import time be taken from the first city only once per card instance.
        /// </summary>
        private bool mIsFirstForDemoMode = false;
        private DateTime mDateTimeForDemoMode = DateTime.MinValue;

        /// <summary>
        /// Limits the activity screen analytics state to one send per card instance.
        /// </summary>
        private bool mIsFirstVisit = true;
        /// <summary>
        /// Recomputed on each appearance from the country code (CN or TW). When true, the tap
        /// handlers do nothing, the areas are dimmed to 0.3 and the info message is shown.
        /// </summary>
        private bool mIsChina = false;

        //-------------------------------------------------------------------
        // Constructors
        //-------------------------------------------------------------------

        public HomeActivityCardQXGX7(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;
            TabTitle = AppResources.activity;
            mHomePage = homePage;
            // Subscribed on the page passed in here; DisposeItem removes it through
            // CardNavigation.Owner instead.
            homePage.OnConnectionStateChanged +=HomePage_OnConnectionStateChanged;

            // Durations in milliseconds; PageShowAnimDuration matches the 1300 used as the
            // timeline length in InitTransitionAnimations.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1300;
            PageHideAnimDuration = 300;

            // The views must exist before anything lays them out or attaches handlers to them, so
            // InitContent runs before the event subscriptions.
            InitContent();

            // The latest activity result and the four transfer events stay subscribed for the
            // whole life of the card, until DisposeItem removes them.
            SyvoVik.Rangeman.Rangeman.Instance.OnLatestActivityResult += Instance_OnLatestActivityResult;

            mRangemanIF.OnWatchDataTransmitAsked += Rangeman_OnWatchDataTransmitAsked;
            mRangemanIF.OnWatchDataTransmitCompleted += Rangeman_OnWatchDataTransmitCompleted;
            mRangemanIF.OnWatchDataTransmitNoData += Rangeman_OnWatchDataTransmitNoData;
            mRangemanIF.OnWatchDataTransmitProgressUpdated += Rangeman_OnWatchDataTransmitProgressUpdated;

            mIsSendHomeMenuData = false;
        }

        /// <summary>
        /// Set by the card host after construction; most handlers reach the owner page and the
        /// watch view through it, so it has to be set before the card appears.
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
            }
        }

        /// <summary>
        /// Null when no provider was given; the other members call mWatchProvider directly instead
        /// of using this property.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                return (mWatchProvider != null) ? mWatchProvider.GetWatch() : null;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// コンテンツを初期化する
        /// </summary>
        //-------------------------------------------------------------------
        void InitContent()
        {
            // Each view is wrapped in a CardItemElement and added to Elements; LayoutContents
            // later finds each one by its view through FindElement to set bounds. The three image
            // backgrounds and the strip are marked IsBehindWatch, every other element is not.
            Log.Debug("", "HomeActivityCardQXGX7.InitContent()");
            DordarioTheme theme = App.Model.AppTheme();

            //
            // ルート設定
            //
            mRouteSettingBg = new DordarioImage()
            {
                Source = "qx_gx7_routesetting_base"
            };
            Elements.Add(new CardItemElement
            {
                View = mRouteSettingBg,
                IsBehindWatch = true
            });

            //
            // 全アクティビティ
            //
            mAllActivityBg = new DordarioImage()
            {
                Source = "qx_gx7_allactivity_base"
            };
            Elements.Add(new CardItemElement
            {
                View = mAllActivityBg,
                IsBehindWatch = true
            });

            //
            // GPSモード
            //
            mGPSModeBg = new DordarioImage()
            {
                Source = "qx_gx7_gpsmode_base"
            };
            Elements.Add(new CardItemElement
            {
                View = mGPSModeBg,
                IsBehindWatch = true
            });

            // A BoxView with a fixed near-black color; its bounds come from LayoutContents, next
            // to the GPS mode background.
            mGPSModeBgSub = new BoxView()
            {
                InputTransparent = true,
                BackgroundColor = Color.FromRgb(20, 20, 20)
            };
            Elements.Add(new CardItemElement
            {
                View = mGPSModeBgSub,
                IsBehindWatch = true
            });

            //
            // ログインポート
            //
            mLogImportBg = new DordarioShapeView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                BorderWidth = 0.5,
                BorderRadius = 0,
            };
            // Unlike the image backgrounds, the log import box is not behind the watch; it shares
            // its bounds with the log import button.
            Elements.Add(new CardItemElement
            {
                View = mLogImportBg,
                IsBehindWatch = false
            });

            // The Clicked handlers for this button and the next two are not attached here;
            // OnAppearingStarted attaches them each time the card appears.
            mRouteSettingButton = new SimpleButton(AppResources.route_setting, "RouteSetting");
            Elements.Add(new CardItemElement
            {
                View = mRouteSettingButton,
                IsBehindWatch = false
            });

            mAllActivityButton = new SimpleButton(AppResources.gx7_all_activity, "AllActivity");
            Elements.Add(new CardItemElement
            {
                View = mAllActivityButton,
                IsBehindWatch = false
            });

            mGPSModeNaviView = new GPSNaviView();
            Elements.Add(new CardItemElement
            {
                View = mGPSModeNaviView,
                IsBehindWatch = false
            });

            mGPSModeButton = new GPSModeButton();
            Elements.Add(new CardItemElement
            {
                View = mGPSModeButton,
                IsBehindWatch = false
            });
            mLogImportButton = new LogImportButton();
            // The log import handler is attached once here and removed only in DisposeItem, so it
            // stays attached while the card is hidden.
            mLogImportButton.Clicked += MLogImportButtonn_Clicked;
            Elements.Add(new CardItemElement
            {
                View = mLogImportButton,
                IsBehindWatch = false
            });

            //
            // China 非サポートのInfo.
            //
            mInfoChinaBg = new DordarioShapeView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                BorderWidth = 0.5,
                BorderRadius = 0,
            };
            Elements.Add(new CardItemElement
            {
                View = mInfoChinaBg,
                IsBehindWatch = false
            });
            // Its visibility is driven only by opacity, which is 1 when mIsChina is true and 0
            // otherwise.
            mInfoChina = new DordarioLabel()
            {
                AutomationId = "ATLabel_ChinaDescription",
                TextColor = Color.White,
                FontSize = 11,
                Text = AppResources.this_function_cannot_be_used_in_china
            };
            Elements.Add(new CardItemElement
            {
                View = mInfoChina,
                IsBehindWatch = false
            });

        }

        //-------------------------------------------------------------------
        /// <summary>
        /// "ルート設定" かんたんボタンがタップされた時
        /// </summary>
        //-------------------------------------------------------------------
        private void MRouteSettingButton_Clicked(object sender, EventArgs e)
        {
            // Dimmed areas still receive taps, so mIsChina turns the handler into a no-op.
            // Otherwise the action is logged, the return flag is cleared and the route setting
            // screen opens for the current watch identifier.
            if (!mIsChina)
            {
                AdobeMobileAnalytics adobeAnalytics = AdobeMobileAnalytics.Instance;
                adobeAnalytics.ActionRouteSetting();
                App.Model.IsShouldReturnHomeFromTF = false;
                CardNavigation.Owner.ShowRouteSettingQXGX7(mWatchProvider.GetWatch().Identifier);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// "全アクティビティ" かんたんボタンがタップされた時
        /// </summary>
        //-------------------------------------------------------------------
        private void MAllActivityButton_Clicked(object sender, EventArgs e)
        {
            // Same gate and sequence as route setting, opening the all activity screen for the
            // current watch.
            if (!mIsChina)
            {
                AdobeMobileAnalytics adobeAnalytics = AdobeMobileAnalytics.Instance;
                adobeAnalytics.ActionAllActivity();
                App.Model.IsShouldReturnHomeFromTF = false;
                CardNavigation.Owner.ShowAllActivityQXGX7(mWatchProvider.GetWatch().Identifier);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// "GPSモード" かんたんボタンがタップされた時
        /// </summary>
        //-------------------------------------------------------------------
        void MGPSModeButton_Clicked(object sender, EventArgs e)
        {
            // Reached only while the handler is attached, which OnAppearingStarted and
            // SetDataRetrievalState restrict to a connected watch without a read error; the
            // settings page receives the stored sensor data.
            if (!mIsChina)
            {
                AdobeMobileAnalytics adobeAnalytics = AdobeMobileAnalytics.Instance;
                adobeAnalytics.ActionGPSMode();
                SettingsGPSMIPage page = new SettingsGPSMIPage(mSensorData);
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// "ログインポート" かんたんボタンがタップされた時
        /// </summary>
        //-------------------------------------------------------------------
        private async void MLogImportButtonn_Clicked(object sender, EventArgs e)
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.MLogImportButtonn_Clicked()");

            if (!mIsChina)
            {
                AdobeMobileAnalytics adobeAnalytics = AdobeMobileAnalytics.Instance;
                adobeAnalytics.ActionLogImport();

                // The watch is read once and passed on, so the branch taken depends on its type at
                // the moment of the tap.
                var watch = mWatchProvider.GetWatch();
                var loader = new ActivityLogTestDataLoader();
                // Local test data switches the import to the loader: either file existing is
                // enough, and it takes precedence over the watch state.
                bool useTestData = loader.LogDataExists() || loader.PointMemoryDataExists();

                // A registered but not connected watch leads to BtOnGuidancePage instead of an
                // import; a watch of any other type with no test data makes the tap do nothing.
                if (watch is RegisteredWatch && !useTestData)
                {
                    BtOnGuidancePage page = BtOnGuidancePage.Create(watch.WatchModel, BtOnGuidancePage.ShowType.ModalSlideUp, watch);
                    CardNavigation.Owner.Navigation.Push(page, true, GarrezoAppPage.SlideUpAnimation);
                }
                else if (watch is ConnectingWatch || useTestData)
                {
                    // Set before awaiting, so LoadingOverlay_OnFinished knows a dialog is open
                    // while the user decides.
                    mIsShowingPopup = true;
                    string languageMsg = AppResources.do_you_want_to_retrieve_the_dataregistration_may_take_some_time;

                    // Awaiting hands control back to the UI until the user answers; true means
                    // yes.
                    if (await CardNavigation.Owner.DisplayAlert(AppResources.gx7_log_import, languageMsg, AppResources.yes, AppResources.no))
                    {
                        mIsShowingPopup = false;

                        // A fresh overlay for each import; both of its events are removed again in
                        // LoadingOverlay_OnFinished.
                        mLoadingOverlay = new LogImportingOverlay();
                        mLoadingOverlay.OnCancelClicked += LoadingOverlay_OnCancelClicked;
                        mLoadingOverlay.OnFinished += LoadingOverlay_OnFinished;
                        CardNavigation.Owner.Navigation.ShowOverlay(mLoadingOverlay);

                        // Reset before starting, so a cancel from an earlier import does not make
                        // this one decline.
                        mIsCanceledLogImport = false;

                        // Demo mode and test data both use the 100 ms timer chain to fake the ask,
                        // progress and complete events; with test data the logs are also pushed to
                        // the library right away by LoadLogTestData.
                        if (App.Model.IsDemoMode || useTestData)
                        {
                            mPhase4Demo = Phse4Demo.Query;
                            Device.StartTimer(TimeSpan.FromMilliseconds(100), OnTimerElapsed4Demo);

                            if (useTestData) LoadLogTestData(watch);
                        }
                        else
                        {
                            // A real import starts by requesting log group headers; the transfer
                            // events handled below follow from the library.
                            mRangemanIF.GetLogGroupHeaderData();
                        }
                    }
                    else
                    {
                        mIsShowingPopup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Feeds test log and point memory data to Rangeman.Instance.OnLogDataResults, split into
        /// groups by LogHeaderDate, each call marked as a success for the given watch identifier.
        /// </summary>
        private void LoadLogTestData(IWatch connectingWatch)
        {
            var loader = new ActivityLogTestDataLoader();

            List<LogData> logDatas = new List<LogData>();
            List<PointMemoryData> pointMemory = new List<PointMemoryData>();

            // A loader failure shows the exception text in an alert and sends nothing.
            try
            {
                if (loader.LogDataExists() )
                {
                    logDatas = loader.GetLogDatas();
                }

                if (loader.PointMemoryDataExists())
                {
                    pointMemory = loader.GetPointMemoryDatas();
                }
            }
            catch (Exception ex)
            {
                mCardNavigation.Owner.DisplayAlert("Test data load failed.", ex.ToString(), "OK");
                return;
            }
            
            int totalDataCnt = logDatas.Count;
            int totalPointCnt = pointMemory.Count;
            int totalGrpCnt = 0;

            List<LogData> currentLogDatas = new List<LogData>();
            // Starting marker for grouping; the first entry with any other header date opens the
            // first group.
            DateTime currentGrpDate = new DateTime(2000, 1, 1, 0, 0, 0);

            foreach (var data in logDatas)
            {
                // Groups are runs of consecutive entries with equal header dates; the entries are
                // not sorted here, so a date that reappears later starts another group.
                if (data.LogHeaderDate != currentGrpDate)
                {
                    ++totalGrpCnt;
                    // When a new date begins, the previous run is sent, even if empty, as long as
                    // point memory remains; point memory goes only with the first call because it
                    // is cleared afterwards. Example: dates A, A, B with 3 points sends an empty
                    // log list with 3 points, then A, A with none, then B at the end.
                    if (currentLogDatas.Count > 0 || pointMemory.Count > 0)
                    {
                        Rangeman.Instance.OnLogDataResults(
                            true,
                            currentLogDatas,
                            pointMemory,
                            connectingWatch.Identifier
                        );
                    }

                    currentLogDatas.Clear();
                    pointMemory.Clear();
                    currentGrpDate = data.LogHeaderDate;
                }

                currentLogDatas.Add(data);
            }
        
            // Sends the final run, or the point memory on its own when there were no log entries
            // at all.
            if (currentLogDatas.Count > 0 || pointMemory.Count > 0)
            {
                Rangeman.Instance.OnLogDataResults(
                    true,
                    currentLogDatas,
                    pointMemory,
                    connectingWatch.Identifier
                );
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// コンテンツをレイアウトする
        /// </summary>
        //-------------------------------------------------------------------

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeActivityCardQXGX7.LayoutContents({0}, {1})", parentWidth, parentHeight);
            // The base layout runs first; then the watch is placed and each area is positioned
            // from the card size with fixed offsets, and inner controls are laid out with the
            // bounds just set.
            base.LayoutContents(parentWidth, parentHeight);

            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            double watchBodyWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchBodyHeight = CardNavigation.WatchView.BODY_HEIGHT;
            
            // The watch center is at 20% of the width and 45% of the height, and WatchBounds
            // centers the body size on it. Example: 375 by 667 puts the center at (75, 300.15).
            double watchOffsetX = parentWidth * 0.2;
            double watchOffsetY = parentHeight * 0.45;
            WatchBounds = new Rectangle(
                watchOffsetX - watchBodyWidth / 2,
                watchOffsetY - watchBodyHeight / 2,
                watchBodyWidth,
                watchBodyHeight
            );

            //
            // ルート設定
            //
             
            double RTS_WIDTH = 311;
            double RTS_HIGHT = 117;
            // The 311-wide route background is right-aligned and ends 35 above the 45% line. With
            // height 667: 300.15 - 35 - 117 = 148.15.
            double RTS_X = parentWidth - RTS_WIDTH;
            double RTS_Y = parentHeight * 0.45F - 35 - RTS_HIGHT;
            Rectangle rect = new Rectangle(RTS_X, RTS_Y, RTS_WIDTH, RTS_HIGHT);
            FindElement(mRouteSettingBg).Bounds = rect;

            //かんたんボタン
            double RS_W = 123;
            double RS_H = 45;
            // The button starts 135 from the right edge and 24 below the background top.
            double RS_X = parentWidth - 130 - 5;
            double RS_Y = RTS_Y + 30 - 6;
            rect = new Rectangle(RS_X, RS_Y, RS_W, RS_H);
            FindElement(mRouteSettingButton).Bounds = rect;
            mRouteSettingButton.LayoutContent(rect.Width, rect.Height);


            //
            // 全アクティビティ
            //
            double ACT_WIDTH = 311;
            double ACT_HIGHT = 117;
            double ACT_X = RTS_X;
            // The all activity background starts 70 below the route background's bottom, 187 below
            // its top; its rectangle uses the RTS sizes, which equal the ACT ones.
            double ACT_Y = RTS_Y + RTS_HIGHT + 70;
            rect = new Rectangle(ACT_X, ACT_Y, RTS_WIDTH, RTS_HIGHT);
            FindElement(mAllActivityBg).Bounds = rect;

            //かんたんボタン
            double AA_W = 123;
            double AA_X = RS_X;
            // ACT_Y + 87 - 45 + 5 = ACT_Y + 47, so the 45-high button ends at ACT_Y + 92, 25 above
            // the background's bottom.
            double AA_Y = ACT_Y + (ACT_HIGHT - 30) - RS_H + 5;  // home_card.pngの影を確かめて位置調整
            rect = new Rectangle(AA_X, AA_Y, AA_W, RS_H);
            FindElement(mAllActivityButton).Bounds = rect;
            mAllActivityButton.LayoutContent(rect.Width, rect.Height);

            //
            // GPSモード
            //
            double GPS_WIDTH = 158;
            double GPS_HIGHT = 128;
            // The GPS area starts 40 left of the watch's right edge and is centered on the 45%
            // line: GPS_Y = 0.45 * height - 64.
            double GPS_X = WatchBounds.Right - 40;
            double GPS_Y = parentHeight * 0.45F - GPS_HIGHT / 2;
            rect = new Rectangle(GPS_X, GPS_Y, GPS_WIDTH, GPS_HIGHT);
            FindElement(mGPSModeBg).Bounds = rect;

            // The strip starts 1 before the GPS background's right edge so no gap shows between
            // them; its width, width - Right + 119, carries it past the right edge of the card.
            double GPSSUB_WIDTH = parentWidth - WatchBounds.Right - 40 + GPS_WIDTH + 1;
            double GPSSUB_X = WatchBounds.Right - 40 + GPS_WIDTH - 1;
            rect = new Rectangle(GPSSUB_X, GPS_Y, GPSSUB_WIDTH, GPS_HIGHT);
            FindElement(mGPSModeBgSub).Bounds = rect;

            // The navi view and the GPS button both start at the watch's right edge, inside the
            // GPS background.
            double NV_X = WatchBounds.Right;
            double NV_Y = GPS_Y + 13;
            double NV_W = 101;
            double NV_H = 48;
            rect = new Rectangle(NV_X, NV_Y, NV_W, NV_H);
            FindElement(mGPSModeNaviView).Bounds = rect;
            mGPSModeNaviView.LayoutContent(rect.Width, rect.Height);

            //かんたんボタン
            double GM_W = 102;
            double GM_H = 45;
            double GM_X = WatchBounds.Right;
            // GPS_Y + 128 - 53 = GPS_Y + 75, so the 45-high button ends 8 above the background's
            // bottom.
            double GM_Y = GPS_Y + GPS_HIGHT - 13 - 35 - 5;
            rect = new Rectangle(GM_X, GM_Y, GM_W, GM_H);
            FindElement(mGPSModeButton).Bounds = rect;
            mGPSModeButton.LayoutContent(rect.Width, rect.Height);
                      
            double LIB_WIDTH = 160;
            double LIB_HEIGHT = 59;
            // The log import box is right-aligned 17 from the edge and starts 28 below the all
            // activity background; background and button share this one rectangle.
            double LIB_X = parentWidth -  17 - LIB_WIDTH;
            double LIB_Y = ACT_Y + ACT_HIGHT + 28;
            rect = new Rectangle(LIB_X, LIB_Y, LIB_WIDTH, LIB_HEIGHT);
            FindElement(mLogImportBg).Bounds = rect;
            FindElement(mLogImportButton).Bounds = rect;
            // Passes the current IsNoLog so laying out again keeps the visibility chosen from the
            // last import time.
            mLogImportButton.LayoutContent(mLogImportButton.IsNoLog, rect.Width, rect.Height);

            //
            // China 非サポートのInfo.
            //
            double CIB_WIDTH = 260;
            double CIB_HIGHT = 42;
            // The info box is centered horizontally with its bottom at 83% of the height.
            double CIB_X = (parentWidth - CIB_WIDTH) / 2;
            double CIB_Y = parentHeight * 0.83 - CIB_HIGHT;
            rect = new Rectangle(CIB_X, CIB_Y, CIB_WIDTH, CIB_HIGHT);
            FindElement(mInfoChinaBg).Bounds = rect;

            double INFO_WIDTH = CIB_WIDTH - 15 * 2;
            // The single-line text width, capped at the 230 available (260 minus 15 on each side),
            // gives the centering offset x, while the label itself stays 230 wide with an
            // automatic height.
            double measureText = Math.Min(DependencyService.Get<IDependencyUtils>().GetMeasureText(mInfoChina), INFO_WIDTH);
            double height = DependencyService.Get<IDependencyUtils>().GetHeight2(mInfoChina, INFO_WIDTH);
            double x = (parentWidth - measureText) / 2;
            // Centers the measured wrapped height inside the 42-high box.
            var top = CIB_Y + (CIB_HIGHT - height) / 2;
            Rectangle re = new Rectangle(x, top,
                                         INFO_WIDTH, AbsoluteLayout.AutoSize);
           
            FindElement(mInfoChina).Bounds = re;
        }

        //-------------------------------------------------------------------
        // Public Methods
        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        /// <summary>
        /// 画面が表示され始める時
        /// </summary>
        //-------------------------------------------------------------------
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            // The country is checked again on every appearance, so the dimmed state follows
            // location changes between visits.
            mIsChina = mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.TW;
            var watch = mWatchProvider.GetWatch();

            // Saved for OnAppearingFinished, which sends home menu data only for a transition.
            mIsPageTransition = isPageTransition;

            // ホームから受けてきた時
            if (isPageTransition)
            {
                // アクティビティデータ送信
                if (mIsSendHomeMenuData == false)
                {
                    // Skipped while an unregistered data prompt or fix is pending; otherwise app
                    // data and the latest activity data are sent for this watch.
                    SendAppData();
                    SyvoVik.Rangeman.Rangeman.Instance.SendLatestActivityData(Watch.Identifier);              
                }

                // On a transition the watch drawing switches to the activity top menu right away.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_ActivityTop);
            }

            // Refreshes the log import text from stored settings on every appearance; in demo mode
            // the branch further down overwrites it.
            UpdataLastImportTime();

            // Only a watch that is not connected gets its battery display set to LEVEL1.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.LEVEL1);
            }

            // Removing each handler before adding it keeps exactly one subscription across
            // repeated appearances; removing a delegate that is not attached has no effect.
            mExtLibrary.OnGeocodingResult -= OnGeocodingResult;
            mRouteSettingButton.Clicked -= MRouteSettingButton_Clicked;
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mGPSModeButton.Clicked -= MGPSModeButton_Clicked;

            mExtLibrary.OnGeocodingResult += OnGeocodingResult;
            mRouteSettingButton.Clicked += MRouteSettingButton_Clicked;
            mAllActivityButton.Clicked += MAllActivityButton_Clicked;
            mGPSModeButton.Clicked += MGPSModeButton_Clicked;
             
            //--------------------------
            // GPS MODE
            if (watch is ConnectingWatch)
            {
                // For a connected watch the GPS button looks enabled, and the sensor data
                // characteristic is read unless an earlier read already succeeded.
                var connectingWatch = watch as ConnectingWatch;

                mGPSModeButton.IsConnected = true;
                // Until GPSModeRead, NoData shows the button as disconnected while the read is
                // pending; the response handler enables it later.
                if (mDataRetrievalState != DataRetrievalState.GPSModeRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    // The response arrives in ConnectingWatch_OnUpdatedResponse, which detaches
                    // itself once sensor data is stored.
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.SensorData, -1);
                }
                else
                {
                    // Already read: applies the stored mode to the button again without another
                    // read.
                    SetDataRetrievalState(DataRetrievalState.GPSModeRead);
                }
            }
            else
            {
                // Not connected: the button is dimmed and its handler, attached just above, is
                // removed again.
                mGPSModeButton.IsConnected = false;
                mGPSModeButton.Clicked -= MGPSModeButton_Clicked;
            }

            #region first_time_walk_through
            // The walk-through runs only outside demo mode and only while the per-watch setting is
            // set; home page alerts are dismissed first, and the setting is then cleared so later
            // appearances skip it.
            if (!App.Model.IsDemoMode)
            {
                if (AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
                {
                    mHomePage.DismissGlobalAlert();
                    mHomePage.DismissAlert();
                    App.Model.IsShouldReturnHomeFromTF = false;
                    CardNavigation.Owner.ShowWalkThroughQXGX7(true);
                    AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
                }
            }
            #endregion

            else
            {
                // This else belongs to the demo mode check above: the demo time is taken once from
                // the first city, then shifted by the home city's time zone on every appearance.
                if (mIsFirstForDemoMode == false)
                {
                    mIsFirstForDemoMode = true;
                    GetLastImportForDemoMode();
                }
                UpdataLastImportTimeForDemoMode();
            }

            // o1 dims the route, activity and log import areas and the GPS button when mIsChina;
            // o2 shows the info message only then. The GPS backgrounds and the navi view keep
            // their opacity.
            double o1 = mIsChina ? 0.3 : 1;
            double o2 = mIsChina ? 1 : 0;
            this.mRouteSettingButton.Opacity = o1;
            this.mAllActivityButton.Opacity = o1;
            this.mGPSModeButton.Opacity = o1;
            this.mRouteSettingBg.Opacity = o1;
            this.mAllActivityBg.Opacity = o1;
            this.mLogImportBg.Opacity = o1;
            this.mLogImportButton.Opacity = o1;
            this.mInfoChinaBg.Opacity = o2;
            this.mInfoChina.Opacity = o2;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 画面が表示し終わった時
        /// </summary>
        //-------------------------------------------------------------------

        public override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // The analytics state is skipped while the last connection kind is Router and sent on
            // the first appearance that is not, after which mIsFirstVisit stops further sends.
            if (mIsFirstVisit && App.Model.LastKindOfConnection != KindOfConnection.Router)
            {
                AdobeMobileAnalytics adobeAnalytics = AdobeMobileAnalytics.Instance;
                Dictionary<string, string> additionalData = null;

                // The GPS rate is attached only for a connected watch; IsHighRate may still be the
                // default true if the sensor read has not completed.
                if (mWatchProvider.GetWatch() is ConnectingWatch)
                {
                    additionalData = new Dictionary<string, string>();
                    additionalData.Add("GSP_INFO", mGPSModeButton.IsHighRate ? "HIGHT" : "NORMAL");
                }

                adobeAnalytics.TrackState(AdobeTrackState.GX7_Top_Activity, additionalData);
                mIsFirstVisit = false;
            }

            // Home menu data goes out after the appearance only when the card arrived through a
            // page transition.
            if (mIsPageTransition)
            {
                SendHomeMenuData();
            }       
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// BLE にアプリデータを送信する
        /// </summary>
        //-------------------------------------------------------------------

        public void SendAppData()
        {
            // Passes the home city time info obtained from the home page back to its SendAppDate.
            mHomePage.SendAppDate(mHomePage.HTCityTimeInfo());
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// BLE にホームメニューデータを送信する
        /// </summary>
        //-------------------------------------------------------------------

        public async void SendHomeMenuData()
        {
            // Returns at once while a prompt or fix is pending, so a completed transfer and a page
            // transition cannot both show the dialog.
            if (mIsSendHomeMenuData == false)
            {
                // The library returns a count; one or more means unregistered activity data exists
                // and the user is asked whether to fix it.
                int noRoute = mExtLibrary.SendHomeMenuData(Watch.Identifier);
                if (noRoute >= 1)
                {
                    // Set before the dialog is awaited, so calls arriving meanwhile do not prompt
                    // a second time.
                    mIsSendHomeMenuData = true;
                    string languageMsg = AppResources.there_is_unregistered_activity_data;

                    if (await mCardNavigation.Owner.DisplayAlert(null, languageMsg,
                        AppResources.yes, AppResources.no))
                    {
                        // On yes the overlay stays up and the flag stays set until
                        // OnGeocodingResult hides it and clears the flag.
                        mUnknownDatafixLoadingOverlay = new LoadingOverlay();
                        CardNavigation.Owner.Navigation.ShowOverlay(mUnknownDatafixLoadingOverlay);
                        SyvoVik.Rangeman.Rangeman.Instance.UnknownDatafix(Watch.Identifier);
                    }
                    else
                    {
                        // Declining clears the flag, so the next appearance or completed import
                        // asks again.
                        mIsSendHomeMenuData = false;
                    }
                }
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 地理座標変換完了イベントを受け取った時
        /// </summary>
        //-------------------------------------------------------------------
        private void OnGeocodingResult(object aSender, OnGeocodingResultEventArgs aArg)
        {
            // Waits one second off the main thread, then returns to the main thread because hiding
            // overlays and showing alerts are UI work.
            Task.Run(async () =>
            {
                // 1秒待つ
                await Task.Delay(1000);
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (mUnknownDatafixLoadingOverlay != null)
                    {
                        // The field is checked again inside the hide callback because it can
                        // change between the request and the callback.
                        mUnknownDatafixLoadingOverlay.RequestHide(() =>
                        {
                            if (mUnknownDatafixLoadingOverlay != null)
                            {
                                mCardNavigation.Owner.Navigation.HideOverlay(mUnknownDatafixLoadingOverlay);
                                mUnknownDatafixLoadingOverlay = null;
                            }
                        }, true);
                    }
                    // A failure shows a message; in every case the flag is then cleared so
                    // SendHomeMenuData can run again.
                    if (!aArg.Success)
                    {
                        string languageMsg = AppResources.data_cannot_be_acquired_because_there_is;
                        await mCardNavigation.Owner.DisplayAlert(null, languageMsg, AppResources.yes);
                    }
                    mIsSendHomeMenuData = false;
                });
            });
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 時計データ転送がリクエストされた時、低エネルギー
        /// </summary>
        //-------------------------------------------------------------------
        private void Rangeman_OnWatchDataTransmitAsked(object sender, OnWatchDataTransmitAskedEventArgs args)
        {
            // Answers the transfer request: accept unless the user has cancelled. The demo chain
            // calls this same handler with a fabricated request, so both paths share the rule.
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.Rangeman_OnWatchDataTransmitAsked()");

            var value = true;

            value = !mIsCanceledLogImport;

            Log.Debug("", "HomeActivityCardQXGX7.SetWatchDataTransmitAskResult({0}, WatchData.LogAndPointMemory, {1})", args.Watch.Identifier, value);
            mRangemanIF.SetWatchDataTransmitAskResult(args.Watch.Identifier, WatchData.LogAndPointMemory, value);
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 時計データ転送が完了した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        //-------------------------------------------------------------------
        private void Rangeman_OnWatchDataTransmitCompleted(object sender, OnWatchDataTransmitCompletedEventArgs args)
        {
            // The overlay finish type is Complete on success, Fail when the transfer failed
            // without a cancel, and Cancel after a user cancel; RequestHide gets false only for
            // Cancel.
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.Rangeman_OnWatchDataTransmitCompleted() : ShowPopup={0}, Success={1}, Reason={2}", args.ShowPopup, args.Success, args.Reason);
            if (mLoadingOverlay != null)
            {
                if (args.Success)
                {
                    mLoadingOverlay.RequestHide(true, LogImportingOverlay.FinishType.Complete);
                }
                else
                {
                    if (!mIsCanceledLogImport)
                    {
                        mLoadingOverlay.RequestHide(true, LogImportingOverlay.FinishType.Fail);
                    }
                    else
                    {
                        mLoadingOverlay.RequestHide(false, LogImportingOverlay.FinishType.Cancel);
                    }
                }
            }

            // Demo mode refreshes nothing else; otherwise app data, latest activity data, the last
            // import time and the unregistered data check follow, in that order.
            if (App.Model.IsDemoMode) return;

            SendAppData();
            SyvoVik.Rangeman.Rangeman.Instance.SendLatestActivityData(Watch.Identifier);
            UpdataLastImportTime();
            SendHomeMenuData();
        }

        private void Rangeman_OnWatchDataTransmitNoData(object sender, OnWatchDataTransmitNoDataEventArgs args)
        {
            // Logs only; this event changes nothing on the card.
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.Rangeman_OnWatchDataTransmitNoData()");
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 時計データ転送の進捗が通知された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        //-------------------------------------------------------------------
        private void Rangeman_OnWatchDataTransmitProgressUpdated(object sender, OnWatchDataTransmitProgressUpdatedEventArgs args)
        {
            // Progress is forwarded only while an overlay exists; values arriving after it has
            // closed are dropped.
            if (mLoadingOverlay != null)
            {
                mLoadingOverlay.Progress = args.Progress;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 0.1秒ごとに起動されるタイマー。
        /// デモモード用、BLE上では進捗が通知され続ける。
        /// </summary>
        /// <returns>true:タイマーを継続する場合, false:タイマーをストップさせる場合</returns>
        //-------------------------------------------------------------------
        private bool OnTimerElapsed4Demo()
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.OnTimerElapsed4Demo()");
            // One stage per call; every branch returns false, so each continuing stage starts a
            // new 100 ms timer. Progress reports 0 through 100, so an uncancelled run takes 103
            // ticks, about 10.3 s counting the first delay from the tap.
            switch (mPhase4Demo)
            {
                case Phse4Demo.Query:
                    var queryEventArgs = new OnWatchDataTransmitAskedEventArgs()
                    {
                        Watch = mWatchProvider.GetWatch(),
                        WatchData = WatchData.LogAndPointMemory,
                    };
                    // Calls the real ask handler, so the answer follows mIsCanceledLogImport
                    // exactly as in a real transfer.
                    Rangeman_OnWatchDataTransmitAsked(mRangemanIF, queryEventArgs);
                    if (mIsCanceledLogImport)
                    {
                        mPhase4Demo = Phse4Demo.Complete;
                    }
                    else
                    {
                        mPhase4Demo = Phse4Demo.Progress;
                        mProgression = 0;
                    }
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), OnTimerElapsed4Demo);
                    break;
                case Phse4Demo.Progress:
                    // A cancel during progress skips straight to Complete on the next tick.
                    if (mIsCanceledLogImport)
                    {
                        mPhase4Demo = Phse4Demo.Complete;
                    }
                    else
                    {
                        var progressUpdatedEventArgs = new OnWatchDataTransmitProgressUpdatedEventArgs()
                        {
                            ProgressState = WatchDataTransmitProgressState.Receiving,
                            Progress = mProgression,
                            Watch = mWatchProvider.GetWatch(),
                            WatchData = WatchData.LogAndPointMemory,
                        };
                        Rangeman_OnWatchDataTransmitProgressUpdated(mRangemanIF, progressUpdatedEventArgs);
                        // After 100 is reported the counter becomes 101, which moves the chain to
                        // Complete on the next tick.
                        if (++mProgression > 100)
                        {
                            mPhase4Demo = Phse4Demo.Complete;
                        }
                    }
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), OnTimerElapsed4Demo);
                    break;
                // Success is false after a cancel, so the complete handler closes the overlay with
                // Cancel; no timer is started and the phase returns to Initial, ending the chain.
                case Phse4Demo.Complete:
                    var completedEventArgs = new OnWatchDataTransmitCompletedEventArgs()
                    {
                        Success = !mIsCanceledLogImport,
                        ShowPopup = true,
                        Watch = mWatchProvider.GetWatch(),
                        WatchData = WatchData.LogAndPointMemory,
                    };
                    Rangeman_OnWatchDataTransmitCompleted(mRangemanIF, completedEventArgs);
                    mPhase4Demo = Phse4Demo.Initial;
                    break;
            }

            return false;   // タイマーを終了させる
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// キャンセルボタンがクリックされた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-------------------------------------------------------------------
        private void LoadingOverlay_OnCancelClicked(object sender, EventArgs e)
        {
           DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.LoadingOverlay_OnCancelClicked()");
          
           // The flag is set first so the demo chain and the ask handler see it; outside demo mode
           // the library is also told to cancel the transfer for this watch.
           mIsCanceledLogImport = true;

           if (!App.Model.IsDemoMode)
           {
               mRangemanIF.CancelWatchDataTransmit(mWatchProvider.GetWatch().Identifier, WatchData.LogAndPointMemory);
           }
        }

        private void LoadingOverlay_OnFinished(object sender, EventArgs e)
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.LoadingOverlay_OnFinished()");

            // A confirmation dialog still open when the overlay finishes, for example on
            // disconnect, is dismissed.
            if (mIsShowingPopup)
            {
                // Popup表示中
                CardNavigation.Owner.DismissAlert();
            }

            // With no overlay nothing more happens; the disconnect handler calls this whether or
            // not an import is running.
            if (mLoadingOverlay != null)
            {
                mLoadingOverlay.OnCancelClicked -= LoadingOverlay_OnCancelClicked;
                mLoadingOverlay.OnFinished -= LoadingOverlay_OnFinished;
                CardNavigation.Owner.Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 最終インポート時間を更新する
        /// </summary>
        //-------------------------------------------------------------------
        private void UpdataLastImportTime()
        {
            CityTimeInfo cityTimeInfo = mHomePage.HTCityTimeInfo();
            // Home city time zone, applied as minutes by AddMinutes, or 0 without city info.
            // Example: 540 shifts a stored time 9 hours later.
            int time = (cityTimeInfo == null) ? 0 : cityTimeInfo.TimeZone;

            // The stored import date for this watch identifier; MinValue means no import has been
            // recorded.
            mLastTime = AppSettings.Instance.GetLastImportDate(Watch.Identifier).DateTime;

            DateTime real_mLastTime;
            if (mLastTime != DateTime.MinValue)
            {
                try
                {
                    // If the shifted time falls outside the DateTime range, AddMinutes throws and
                    // the fallback adds a day before the offset, keeping a negative offset near
                    // the minimum in range.
                    real_mLastTime = mLastTime.AddMinutes(time);
                }
                catch
                {
                    real_mLastTime = mLastTime.AddDays(1).AddMinutes(time);
                }

                // The button may not exist yet; its setter turns MinValue into the no-log look.
                if (mLogImportButton != null)
                {
                    mLogImportButton.ImportTime = real_mLastTime;
                }
            }
            else
            {
                if (mLogImportButton != null)
                {
                    mLogImportButton.ImportTime = DateTime.MinValue;
                }
            }
        }

        private void GetLastImportForDemoMode()
        {
            // City index 0's current date and time serve as the fake import time in demo mode.
            City sCity = CityData.Instance.GetCity(0);
            CityTimeInfo cityTimeInfo = sCity.CityTimeInfo;
            mDateTimeForDemoMode = cityTimeInfo.DateTime;
        }

        private void UpdataLastImportTimeForDemoMode()
        {
            // A local variable, separate from the mLastTime field; the offset and fallback rules
            // match UpdataLastImportTime.
            DateTime mLastTime;

            CityTimeInfo cityTimeInfo = mHomePage.HTCityTimeInfo();
            int time = (cityTimeInfo == null) ? 0 : cityTimeInfo.TimeZone;

            if (mDateTimeForDemoMode != DateTime.MinValue)
            {
                try
                {
                    mLastTime = mDateTimeForDemoMode.AddMinutes(time);
                }
                catch
                {
                    mLastTime = mDateTimeForDemoMode.AddDays(1).AddMinutes(time);
                }
                mLogImportButton.ImportTime = mLastTime;
            }
            else
            {
                mLogImportButton.ImportTime = DateTime.MinValue;
            }
        }

        private void Instance_OnLatestActivityResult(object sender, OnLatestActivityResultEventArgs e)
        {
            // Converts the latest activity and point memory coordinates from strings to doubles
            // for the watch view; an entry whose latitude or longitude fails to parse is dropped
            // whole, and a null list yields an empty one.
            List<ActivityLogViewQXGX7.LogData> logDatas = new List<ActivityLogViewQXGX7.LogData>();
            var srcLogDatas = e.ActivityDataList;
            if (srcLogDatas != null)
            {
                foreach (var srcLogData in srcLogDatas)
                {
                    double latitude = 0.0;
                    // Parsed with the invariant culture, so the decimal separator is always a dot
                    // whatever the device locale.
                    if (double.TryParse(srcLogData.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
                    {
                        double longitude = 0.0;
                        if (double.TryParse(srcLogData.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                        {
                            logDatas.Add(new ActivityLogViewQXGX7.LogData { Latitude = latitude, Longitude = longitude });
                        }
                        // 経度に異常がある時は緯度を含めて無視
                    }
                    // 緯度に異常がある時は経度を含めて無視
                }
            }

            List<ActivityLogViewQXGX7.LogData> pointDatas = new List<ActivityLogViewQXGX7.LogData>();
            var srcPointDatas = e.PointMemoryDataList;
            if (srcPointDatas != null)
            {
                foreach (var srcPointData in srcPointDatas)
                {
                    double latitude = 0.0;
                    // Same invariant-culture parsing and dropping rules as for the activity
                    // entries above.
                    if (double.TryParse(srcPointData.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
                    {
                        double longitude = 0.0;
                        if (double.TryParse(srcPointData.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                        {
                            pointDatas.Add(new ActivityLogViewQXGX7.LogData { Latitude = latitude, Longitude = longitude });
                        }
                        // 経度に異常がある時は緯度を含めて無視
                    }
                    // 緯度に異常がある時は経度を含めて無視
                }
            }

            // Handed over only when the watch view is a WatchViewQXGX7; otherwise the converted
            // data is discarded.
            WatchViewQXGX7 watchViewAq = CardNavigation.WatchView as WatchViewQXGX7;
            if (watchViewAq != null)
            {
                watchViewAq.SetActivityLog(logDatas, pointDatas);
            }
        }

        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // The one place that maps retrieval state onto the GPS button: NoData gives the
            // disconnected look, GPSModeRead the connected look with sensor data applied, and
            // Error the disconnected look with the tap handler removed.
            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mGPSModeButton.IsConnected = false;
                    break;

                case DataRetrievalState.GPSModeRead:
                    mGPSModeButton.IsConnected = true;
                    // Requires mSensorData to have been set before this state is entered.
                    UpdateGPSMode();
                    break;

                case DataRetrievalState.Error:
                default:
                    mGPSModeButton.IsConnected = false;
                    mGPSModeButton.Clicked -= MGPSModeButton_Clicked;
                    break;
            }
        }

        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            ConnectingWatch connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;

            // Only Success results are handled; any other result leaves the state and the
            // subscription as they are.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    // Sensor data is stored before the state change because GPSModeRead reads it
                    // in UpdateGPSMode.
                    mSensorData = new WatchSettingForSensorData(e.Value);

                    // If the current watch is no longer a ConnectingWatch, the read is marked
                    // Error and the handler stays attached, as there is no watch to detach it from
                    // here.
                    if (connectingWatch != null)
                    {
                        SetDataRetrievalState(DataRetrievalState.GPSModeRead);
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else
                {
                    // A successful response for any other target is treated as a failed GPS read.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }

        public void GPSModeResultCallback(WatchSettingForSensorData aSensorData)
        {
            // Stores sensor data supplied from outside without refreshing the button; it shows on
            // the next GPSModeRead update.
            mSensorData = aSensorData;
        }

        private void UpdateGPSMode()
        {
            mGPSModeButton.IsHighRate = mSensorData.UseHighRateForGps;
            // Lays the button out again with its current size after the image changes.
            mGPSModeButton.LayoutContent(mGPSModeButton.Width, mGPSModeButton.Height);
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 画面が完全に表示を終えた時
        /// </summary>
        //-------------------------------------------------------------------
        public override void OnDisappearingFinished()
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            // Geocoding and the route and activity handlers are removed; OnAppearingStarted
            // attaches them again on the next appearance.
            mExtLibrary.OnGeocodingResult -= OnGeocodingResult;
            mRouteSettingButton.Clicked -= MRouteSettingButton_Clicked;
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            
        }

        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            // On disconnect the appear transition is finished at once so final opacities apply,
            // and any import overlay is closed.
            if(isConnected == false)
            {
                OnTransitionAnimationFinished(true);
                LoadingOverlay_OnFinished(mLoadingOverlay, EventArgs.Empty);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// ハードウェアの戻るボタンが押された時
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------
        public override bool OnBackButtonPressed()
        {
            // Nothing here consumes the back press, so the result is always the base card's.
            bool isConsumed = false;

            if (!isConsumed)
            {
                isConsumed = base.OnBackButtonPressed();
            }

            return isConsumed;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// アイテムを棄却する
        /// </summary>
        //-------------------------------------------------------------------
        protected override void DisposeItem()
        {
            // The connection handler is removed only when the owner is a HomePage.
            var homePage = CardNavigation.Owner as HomePage;

            if (homePage != null)
            {
                homePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
            

            // Removes the constructor's library subscriptions and the four button handlers before
            // the views are released.
            mRangemanIF.OnWatchDataTransmitAsked -= Rangeman_OnWatchDataTransmitAsked;
            mRangemanIF.OnWatchDataTransmitCompleted -= Rangeman_OnWatchDataTransmitCompleted;
            mRangemanIF.OnWatchDataTransmitNoData -= Rangeman_OnWatchDataTransmitNoData;
            mRangemanIF.OnWatchDataTransmitProgressUpdated -= Rangeman_OnWatchDataTransmitProgressUpdated;
            SyvoVik.Rangeman.Rangeman.Instance.OnLatestActivityResult -= Instance_OnLatestActivityResult;

            mRouteSettingButton.Clicked -= MRouteSettingButton_Clicked;
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mGPSModeButton.Clicked -= MGPSModeButton_Clicked;
            mLogImportButton.Clicked -= MLogImportButtonn_Clicked;

            mRouteSettingBg = null;
            mAllActivityBg = null;
            mGPSModeBg = null;
            mLogImportBg = null;
            mRouteSettingButton = null;
            mAllActivityButton = null;
            mGPSModeNaviView = null;
            mGPSModeButton = null;
            mLogImportButton = null;
            mInfoChinaBg = null;
            mInfoChina = null;

            // Base disposal runs last, after this card's references are dropped.
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool bAnimate)
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.InitTransitionAnimations({0}, {1}",  willAppear, bAnimate);
            base.InitTransitionAnimations(willAppear, bAnimate);

            // Target opacities: the dimmed areas end at 0.3 and the info message at 1 when
            // mIsChina, otherwise 1 and 0.
            double chinaOpacity = mIsChina ? 0.3 : 1;
            double chinaInfoOpacity = mIsChina ? 1 : 0;

            bool isConnecting = (mWatchProvider.GetWatch() is ConnectingWatch);

            if (willAppear)
            {
                // Timeline length in milliseconds; each CardAnimation takes its start and end as
                // fractions of it, for example 200/1300 ≈ 0.15 to 600/1300 ≈ 0.46.
                double duration = 1300;
                // 最初は不可視状態にしておく
                mFadedOutViews.Add(mRouteSettingBg);
                mFadedOutViews.Add(mAllActivityBg);
                mFadedOutViews.Add(mGPSModeBg);
                mFadedOutViews.Add(mGPSModeBgSub);
                mFadedOutViews.Add(mLogImportBg);
                mFadedOutViews.Add(mRouteSettingButton);
                mFadedOutViews.Add(mAllActivityButton);
                mFadedOutViews.Add(mGPSModeNaviView);
                mFadedOutViews.Add(mGPSModeButton);
                mFadedOutViews.Add(mLogImportButton);
                mFadedOutViews.Add(mInfoChinaBg);
                mFadedOutViews.Add(mInfoChina);
                // All twelve views start fully transparent and are recorded, so an aborted
                // animation can make them visible again.
                foreach (var view in mFadedOutViews)
                {
                    view.Opacity = 0;
                }

                // The four backgrounds slide in from the left and are recorded so an abort resets
                // their translation.
                mTranslatedViews.Add(mGPSModeBg);
                mTranslatedViews.Add(mGPSModeBgSub);
                mTranslatedViews.Add(mRouteSettingBg);
                mTranslatedViews.Add(mAllActivityBg);

                // 以下に、時刻ごとのアニメーションを新しいCardAnimationとして追加していく
                // Watch表示 0.0 → 0.8秒 でフェードイン
                CardAnimation cardAnimation0 = new CardAnimation(0 / duration, 800 / duration,
                (double progress) =>
                {
                    // Prepare4Transition runs as the start callback before the first progress
                    // value arrives.
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_ActivityTop, progress);
                },
                0, 1,
                Xamarin.Forms.Easing.Linear,
                () =>
                {
                    mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_ActivityTop);
                },
                        null);
                AddPageCardAnimation(cardAnimation0);

                // GPS/GPS MODE 登場  0.0 → 0.4秒でフェードイン
                CardAnimation cardAnimation1 = new CardAnimation(0 / duration, 400 / duration,
                    (double progress) =>
                    {
                        mGPSModeBg.Opacity = progress;
                        mGPSModeBgSub.Opacity = progress;

                        // CubicOut moves fast then slows: offset = -60 * (1 - ease(p)); at p = 0.5
                        // ease is 0.875, so the views are 7.5 left of their place.
                        double moveRate = Xamarin.Forms.Easing.CubicOut.Ease(progress);
                        mGPSModeBg.TranslationX = -60 * (1 - moveRate);    // GPSModeButtonの移動幅は 60
                        mGPSModeBgSub.TranslationX = -60 * (1 - moveRate);
                    },
                    0, 1,
                    Xamarin.Forms.Easing.Linear);
                AddPageCardAnimation(cardAnimation1);

                // ルート設定/全アクティビティ 登場 0.2 → 0.6秒でフェードイン
                CardAnimation cardAnimation2 = new CardAnimation(200 / duration, 600 / duration,
                (double progress) =>
                {
                    // Opacity is scaled by chinaOpacity, so dimmed areas finish at 0.3 instead of
                    // 1.
                    mRouteSettingBg.Opacity = chinaOpacity * progress;
                    mAllActivityBg.Opacity = chinaOpacity * progress;

                    double moveRate = Xamarin.Forms.Easing.CubicOut.Ease(progress);
                    mRouteSettingBg.TranslationX = -60 * (1 - moveRate);    // Homeメニューの移動幅は 60
                    mAllActivityBg.TranslationX = -60 * (1 - moveRate);
                },
                0, 1,
                Xamarin.Forms.Easing.Linear);
                AddPageCardAnimation(cardAnimation2);

                // ボタンなど登場 0.6 → 1.1秒でフェードイン
                CardAnimation cardAnimation3 = new CardAnimation(600 / duration, 1100 / duration,
                (double progress) =>
                {
                    mRouteSettingButton.Opacity = chinaOpacity * progress;
                    mAllActivityButton.Opacity = chinaOpacity * progress;
                    // The navi view always fades to full opacity, whatever mIsChina is.
                    mGPSModeNaviView.Opacity = progress;
                    mGPSModeButton.Opacity = chinaOpacity * progress;
                },
                0, 1,
                Xamarin.Forms.Easing.Linear);
                AddPageCardAnimation(cardAnimation3);

                // ログインポートenter  0.8 → 1.3秒でフェードイン
                CardAnimation cardAnimation4 = new CardAnimation(800 / duration, 1300 / duration,
                (double progress) =>
                {
                    mLogImportBg.Opacity = chinaOpacity * progress;
                    mLogImportButton.Opacity = chinaOpacity * progress;
                    // The info box fades up to 1 only when mIsChina; otherwise it stays at 0.
                    mInfoChinaBg.Opacity = chinaInfoOpacity * progress;
                    mInfoChina.Opacity = chinaInfoOpacity * progress;
                },
                0, 1,
                Xamarin.Forms.Easing.Linear);
                AddPageCardAnimation(cardAnimation4);
            }
            else    //HOMEに戻る場合
            {
                // Returning home: one animation over the whole duration runs progress from 1 down
                // to 0, fading each view out from its target opacity.
                CardAnimation cardAnimation = new CardAnimation(0, 1, progress =>
                {
                    mGPSModeBg.Opacity = progress;
                    mGPSModeBgSub.Opacity = progress;
                    mRouteSettingBg.Opacity = chinaOpacity * progress;
                    mAllActivityBg.Opacity = chinaOpacity * progress;
                    mLogImportBg.Opacity = chinaOpacity * progress;
                    mRouteSettingButton.Opacity = chinaOpacity * progress;
                    mAllActivityButton.Opacity = chinaOpacity * progress;
                    mGPSModeNaviView.Opacity = progress;
                    mGPSModeButton.Opacity = chinaOpacity * progress;
                    mLogImportButton.Opacity = chinaOpacity * progress;
                    mInfoChinaBg.Opacity = chinaInfoOpacity * progress;
                    mInfoChina.Opacity = chinaInfoOpacity * progress;
                },
                1, 0);
                AddPageCardAnimation(cardAnimation);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            double chinaOpacity = mIsChina ? 0.3 : 1;
            double chinaInfoOpacity = mIsChina ? 1 : 0;

            // After appearing, the tracking lists are cleared because nothing needs restoring, and
            // each view gets its final opacity and zero translation.
            if (willAppear)
            {
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                mGPSModeBg.Opacity = 1;
                mGPSModeBgSub.Opacity = 1;
                mRouteSettingBg.Opacity = chinaOpacity;
                mAllActivityBg.Opacity = chinaOpacity;
                mRouteSettingButton.Opacity = chinaOpacity;
                mAllActivityButton.Opacity = chinaOpacity;
                mGPSModeNaviView.Opacity = 1;
                mGPSModeButton.Opacity = chinaOpacity;
                mLogImportBg.Opacity = chinaOpacity;
                mLogImportButton.Opacity = chinaOpacity;
                mInfoChinaBg.Opacity = chinaInfoOpacity;
                mInfoChina.Opacity = chinaInfoOpacity;

                mGPSModeBg.TranslationX = 0;
                mGPSModeBgSub.TranslationX = 0;
                mRouteSettingBg.TranslationX = 0;
                mAllActivityBg.TranslationX = 0;

                // The watch is left in the activity top menu mode once the fade has finished.
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_ActivityTop);
            }
        }

        public override void OnAnimationAborted(string name)
        {
            DORDARIO_Lib.Log.Debug("", "HomeActivityCardQXGX7.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);

            // 不可視状態にしていたフェードインするビューたちをすべて不可視状態にする
            foreach (var view in mFadedInViews)
            {
                // The views in the fade-in list are hidden again.
                view.Opacity = 0;
            }
            mFadedInViews.Clear();

            // 可視状態にしていたフェードアウトするビューたちをすべて可視状態にする
            foreach (var view in mFadedOutViews)
            {
                // The views in the fade-out list go back to full opacity.
                view.Opacity = 1;
            }
            mFadedOutViews.Clear();

            // These values then replace the restored 1 for the dimmable views; the GPS backgrounds
            // and the navi view keep 1.
            double chinaOpacity = mIsChina ? 0.3 : 1;
            double chinaInfoOpacity = mIsChina ? 1 : 0;

            mRouteSettingBg.Opacity = chinaOpacity;
            mAllActivityBg.Opacity = chinaOpacity;
            mRouteSettingButton.Opacity = chinaOpacity;
            mAllActivityButton.Opacity = chinaOpacity;
            mGPSModeButton.Opacity = chinaOpacity;
            mLogImportBg.Opacity = chinaOpacity;
            mLogImportButton.Opacity = chinaOpacity;
            mInfoChinaBg.Opacity = chinaInfoOpacity;
            mInfoChina.Opacity = chinaInfoOpacity;

            // スライドアニメーションで移動されたビューたちの座標を戻す
            foreach (var view in mTranslatedViews)
            {
                // Translations are reset so no background is left partly slid.
                view.TranslationX = 0;
                view.TranslationY = 0;
            }
            mTranslatedViews.Clear();
        }

        public void AddWatchAnimations(Animation animations, uint duration)
        {
            // Same staging as InitTransitionAnimations, but added as children of a caller-supplied
            // Animation whose length is duration ms. Example: duration 1300 runs the GPS stage
            // from 0 to about 0.31.
            double chinaOpacity = mIsChina ? 0.3 : 1;
            double chinaInfoOpacity = mIsChina ? 1 : 0;

            // Converted to double so stage times such as 400 / dd are not cut to 0 by integer
            // division.
            double dd = (double)duration;

            // 最初は不可視状態にしておく

            mFadedInViews.Clear();
            // The lists are cleared before refilling so repeated calls do not accumulate views.
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();
     
            //initial state from clock_movingFIT
            mRouteSettingBg.Opacity = 0;
            // All twelve views are hidden immediately, before the caller starts the animation.
            mAllActivityBg.Opacity = 0;
            mGPSModeBg.Opacity = 0;
            mGPSModeBgSub.Opacity = 0;
            mLogImportBg.Opacity = 0;
            mRouteSettingButton.Opacity = 0;
            mAllActivityButton.Opacity = 0;
            mGPSModeNaviView.Opacity = 0;
            mGPSModeButton.Opacity = 0;
            mLogImportButton.Opacity = 0;
            mInfoChinaBg.Opacity = 0;
            mInfoChina.Opacity = 0;

            //for animation
            mFadedOutViews.Add(mRouteSettingBg);
            // Recorded so OnAnimationAborted can make these views visible again if the caller's
            // animation is aborted.
            mFadedOutViews.Add(mAllActivityBg);
            mFadedOutViews.Add(mGPSModeBg);
            mFadedOutViews.Add(mGPSModeBgSub);
            mFadedOutViews.Add(mLogImportBg);
            mFadedOutViews.Add(mRouteSettingButton);
            mFadedOutViews.Add(mAllActivityButton);
            mFadedOutViews.Add(mGPSModeNaviView);
            mFadedOutViews.Add(mGPSModeButton);
            mFadedOutViews.Add(mLogImportButton);
            mFadedOutViews.Add(mInfoChinaBg);
            mFadedOutViews.Add(mInfoChina);

            mTranslatedViews.Add(mGPSModeBg);
            mTranslatedViews.Add(mGPSModeBgSub);
            mTranslatedViews.Add(mRouteSettingBg);
            mTranslatedViews.Add(mAllActivityBg);

            // GPS/GPS MODE 登場  0.0 → 0.4秒でフェードイン
            animations.Add(0 / dd, 400 / dd, new Animation(
               (double progress) =>
               {
                   mGPSModeBg.Opacity = progress;
                   mGPSModeBgSub.Opacity = progress;

                   double moveRate = Xamarin.Forms.Easing.CubicOut.Ease(progress);
                   mGPSModeBg.TranslationX = -60 * (1 - moveRate);    // GPSModeButtonの移動幅は 60
                   mGPSModeBgSub.TranslationX = -60 * (1 - moveRate);
               },
               0, 1,
               Xamarin.Forms.Easing.Linear,
               null ));

            // ルート設定/全アクティビティ 登場 0.2 → 0.6秒でフェードイン
            animations.Add(200 / dd, 600 / dd, new Animation(
            (double progress) =>
               {
                   mRouteSettingBg.Opacity = chinaOpacity * progress;
                   mAllActivityBg.Opacity = chinaOpacity * progress;

                   double moveRate = Xamarin.Forms.Easing.CubicOut.Ease(progress);
                   mRouteSettingBg.TranslationX = -60 * (1 - moveRate);    // Homeメニューの移動幅は 60
                   mAllActivityBg.TranslationX = -60 * (1 - moveRate);
               },
               0, 1,
               Xamarin.Forms.Easing.Linear,
               null ));

            // ボタン等登場 0.6 → 1.1秒でフェードイン
            animations.Add(600 / dd, 1100 / dd, new Animation(
               (double progress) =>
               {
                   mRouteSettingButton.Opacity = chinaOpacity * progress;
                   mAllActivityButton.Opacity = chinaOpacity * progress;
                   mGPSModeNaviView.Opacity = progress;
                   mGPSModeButton.Opacity = chinaOpacity * progress;
               },
               0, 1,
               Xamarin.Forms.Easing.Linear,
               null ));

            //  ログインポートenter  0.8 → 1.3秒でフェードイン
            animations.Add(800 / dd, 1300 / dd, new Animation(
               (double progress) =>
               {
                   mLogImportBg.Opacity = chinaOpacity * progress;
                   mLogImportButton.Opacity = chinaOpacity * progress;
                   mInfoChinaBg.Opacity = chinaInfoOpacity * progress;
                   mInfoChina.Opacity = chinaInfoOpacity * progress;
               },
               0, 1,
               Xamarin.Forms.Easing.Linear,
                () =>
               {
                // The last stage's finished callback clears the tracking lists, so after a
                // completed run an abort restores nothing.
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();                   

               } ));
        }
         
        public void OnWatchAnimationAborted()
        {
            // Reuses the abort restore, passing no animation name.
            OnAnimationAborted(null);
        }
    }
}
