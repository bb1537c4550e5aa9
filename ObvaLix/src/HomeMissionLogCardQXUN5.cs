/*
 * Builds and runs a home-screen card that shows the watch's last recorded location point over a
 * map, a mission-log status block, an altitude-setting button and an all-activity button.
 * InitContent creates every view once and registers it as a card element or as a child of the
 * location-point layout. LayoutContents then positions everything from the parent size, the
 * navigation content area and the watch size. Each time the card appears, UpdateLabels reloads the
 * location point, mission-log status and altitude-correction flag and swaps the view opacities.
 * The appear and disappear hooks attach and detach click handlers, start and stop a one-minute
 * refresh timer, and drive the fade-in animation through the shared mFadedInViews list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using ObvaLix.Resx;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace ObvaLix
{

    /// <summary>
    /// A card item for the home page. It holds references to its watch provider and home page, and
    /// reads persisted settings through App.Model and AppSettings.Instance.
    /// </summary>
    public class HomeMissionLogCardQXUN5 : CardItem
    {
        #region Inner Class

        /// <summary>
        /// A red caption with an arrow image beside it. Its position inside its own bounds is set
        /// only through LayoutContent, which the card calls on every layout pass.
        /// </summary>
        class SimpleButton : DordarioCompoundControl
        {
            DordarioLabel Caption; // first line of caption
            DordarioImage ArrowImage;

            /// <summary>
            /// Both automation ids are derived from aAutoID, so each instance needs a distinct id
            /// to be told apart, for example "ATButton_LocationPoint" and "ATLabel_LocationPoint".
            /// </summary>
            public SimpleButton(string aText, string aAutoID)
            {
                DordarioTheme theme = App.Model.AppTheme();
                BackgroundColor = Color.Transparent;
                this.AutomationId = "ATButton_" + aAutoID;

                this.Caption = new DordarioLabel
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 18,
                    LineSpacingExtra = 4,
                    TextColor = Color.FromHex("#e30b20"),
                    Text = aText
                };
                Children.Add(Caption);

                // Click navigation arrow
                ArrowImage = new DordarioImage
                {
                    Source = "cmn_button_red_arrow",
                };
                Children.Add(ArrowImage);
            }

            /// <summary>
            /// The caption is pinned at the origin with the fixed width aTextWidth, and its
            /// measured height drives the arrow's vertical position. The arrow's x is taken from
            /// aArrowOffset as given, in this control's coordinates, so the caller decides where
            /// the arrow lands horizontally.
            /// </summary>
            public void LayoutContent(double width, double height, double aTextWidth, double aArrowOffset)
            {
                var utils = DependencyService.Get<IDependencyUtils>();

                // caption
                double cx2 = 0;
                double cy2 = 0;
                double cw2 = aTextWidth;
                // The height is measured at the same width the caption is laid out with, so a
                // wrapped caption yields a taller ch2.
                var ch2 = utils.GetHeight2(Caption, cw2);
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(cx2, cy2, cw2, AbsoluteLayout.AutoSize));

                // arrow
                double arrowOffset = aArrowOffset;
                // The 14-high arrow is placed 16 above the caption's bottom. With ch2 = 22 it
                // spans y 6 to 20, sitting just above the last line's bottom edge.
                double arrowY = ch2 - 16;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(arrowOffset, arrowY, 8, 14));
            }
        }

        /// <summary>
        /// A block of white captions that shows either the idle prompt or a measuring label.
        /// Caption1 is always visible, and the rest are shown or hidden by opacity alone, so the
        /// layout never changes between the two states.
        /// </summary>
        class MissionLogStartView : AbsoluteLayout
        {
            DordarioLabel Caption1;  // "MISSION LOG"
            DordarioLabel Caption2;  // "Start EN"
            DordarioLabel Caption3;  // "MEASORING!"
            DordarioLabel Description;   // "Hold dowon for 5s to start/stop."
            DordarioImage ArrowImage;
            double mTextWidth;
            bool mIsMeasuring;

            /// <summary>
            /// Holds the left inset plus the measured width of Caption1. It is zero until
            /// LayoutContent has run at least once.
            /// </summary>
            public double TextWidth
            {
                get { return mTextWidth; }
            }

            /// <summary>
            /// Setting this property immediately re-applies the opacities of the state-dependent
            /// views. Setting it to the same value is harmless and just re-applies them.
            /// </summary>
            public bool IsMeasuring
            {
                get
                {
                    return mIsMeasuring;
                }
                set
                {
                    mIsMeasuring = value;
                    UpdateViewVisibilities();
                }
            }

            public MissionLogStartView()
            {
                DordarioTheme theme = App.Model.AppTheme();
                this.AutomationId = "ATButton_MissionLog";
                BackgroundColor = Color.Transparent;

                this.Caption1 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption1",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.top_mission_log,
                };
                Children.Add(Caption1);

                this.Caption2 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption2",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.start_en,
                };
                Children.Add(Caption2);

                this.Caption3 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption3",
                    DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.measuring,
                };
                Children.Add(Caption3);

                this.Description = new DordarioLabel
                {
                    AutomationId = "ATLabel_Description",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 13,
                    Text = AppResources.hold_50s,
                };
                Children.Add(Description);

                // Click navigation arrow
                ArrowImage = new DordarioImage
                {
                    Source = "qx_gx7_white_arrow",
                    WidthRequest = 6,
                    HeightRequest = 8,
                };
                Children.Add(ArrowImage);

                // Runs once at construction so the view starts in the not-measuring state:
                // Caption2, Description and the arrow visible, and Caption3 hidden.
                UpdateViewVisibilities();
            }

            public void LayoutContent(double width, double height)
            {
                var utils = DependencyService.Get<IDependencyUtils>();

                // caption #1

                double cx1 = 11;
                // For example, if Caption1 measures 70 wide, cw1 = 81, which is the right edge of
                // the caption in this view's coordinates. The card later adds its own x to this
                // value to align the arrows of the other buttons.
                double cw1 = utils.GetMeasureText(Caption1)+cx1;
                mTextWidth = cw1;
                AbsoluteLayout.SetLayoutBounds(Caption1, new Rectangle(cx1, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // caption #2

                double cx2 = 11;
                double cy2 = 14;
                AbsoluteLayout.SetLayoutBounds(Caption2, new Rectangle(cx2, cy2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // caption #3
                double cx3 = cx1;
                // Centers an 11-point caption in the space below y 9. With a height of 56 the
                // result is 9 + (47 - 11) / 2 = 27.
                double cy3 = 9 + ((height - 9) - 11) / 2.0;
                AbsoluteLayout.SetLayoutBounds(Caption3, new Rectangle(cx3, cy3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // description

                double cx4 = 11;
                double ch4 = utils.GetHeight2(Description, AbsoluteLayout.AutoSize);
                // Aligns the Description's bottom with y 44 (33 + 11) whatever its measured
                // height. For example, ch4 = 16 gives cy4 = 28.
                double cy4 = 33 + (11 - ch4);
                AbsoluteLayout.SetLayoutBounds(Description, new Rectangle(cx4, cy4, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // arrow
                double ax = 0;
                var ay = cy4;
                // The arrow sits at x 0, left of the captions, which start at 11. Its top matches
                // the Description's top, and its size comes from the requests set in the
                // constructor.
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(ax, ay, ArrowImage.WidthRequest, ArrowImage.HeightRequest));
            }

            /// <summary>
            /// While measuring, only Caption1 and Caption3 stay visible. Otherwise Caption2, the
            /// Description and the arrow show, and Caption3 is hidden.
            /// </summary>
            private void UpdateViewVisibilities()
            {
                double baseOpacity = this.Opacity;
                if (IsMeasuring)
                {
                    Caption2.Opacity = 0;
                    Caption3.Opacity = 1;
                    Description.Opacity = 0;
                    ArrowImage.Opacity = 0;
                }
                else
                {
                    Caption2.Opacity = 1;
                    Caption3.Opacity = 0;
                    Description.Opacity = 1;
                    ArrowImage.Opacity = 1;
                }
            }
        }

        /// <summary>
        /// A two-line red title with an arrow, above a small red pill that shows the on or off text
        /// for automatic altitude correction. It keeps its last layout arguments so it can
        /// re-layout itself when that text changes.
        /// </summary>
        class AltitudeSettingButton : DordarioCompoundControl
        {
            bool mIsAutomaticAltitudeCorrection;
            DordarioLabel Caption1;        // title
            DordarioLabel Caption2;        // title
            DordarioImage ArrowImage;     // move right
            DordarioShapeView StateBackground;
            DordarioLabel AltitudeSwitch;
            /// <summary>
            /// These are cached by LayoutContent and reused by UpdateContent. They stay zero until
            /// the first layout pass.
            /// </summary>
            private double mWidth, mHeight, mArrowOffset;

            /// <summary>
            /// Swaps the pill text to the on or off resource and re-runs the layout. This re-layout
            /// is needed because the text is centered from its measured width, which changes with
            /// the text.
            /// </summary>
            public bool IsAutomaticAltitudeCorrection
            {
                set
                {
                    mIsAutomaticAltitudeCorrection = value;
                    AltitudeSwitch.Text = value ? AppResources.on_a : AppResources.off_a;
                    UpdateContent();
                }
            }

            public AltitudeSettingButton()
            {
                DordarioTheme theme = App.Model.AppTheme();

                this.Caption1 = new DordarioLabel
                {
                    AutomationId = "ATLabel_AltitudeSetting1",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 2,
                    TextColor = Color.FromRgb(227, 11, 32),
                    Text = AppResources.top_altitude
                };
                Children.Add(Caption1);

                this.Caption2 = new DordarioLabel
                {
                    AutomationId = "ATLabel_AltitudeSetting2",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 2,
                    TextColor = Color.FromRgb(227, 11, 32),
                    Text = AppResources.top_settings
                };
                Children.Add(Caption2);

                this.ArrowImage = new DordarioImage
                {
                    Source = "cmn_button_red_arrow",
                    WidthRequest = 8,
                    HeightRequest = 14,
                };
                Children.Add(ArrowImage);

                StateBackground = new DordarioShapeView
                {
                    BackgroundColor = Color.FromRgb(227, 11, 32),
                    CornerRadius = 2,
                };
                Children.Add(StateBackground);

                this.AltitudeSwitch = new DordarioLabel
                {
                    AutomationId = "ATLabel_Switch",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 3,
                    TextColor = Color.White,
                    Text = AppResources.on_a,
                };
                // The pill starts with the on text until the card assigns
                // IsAutomaticAltitudeCorrection in UpdateLabels.
                Children.Add(AltitudeSwitch);
            }

            /// <summary>
            /// Unlike SimpleButton, this control ignores aTextWidth for positioning, so
            /// UpdateContent passes -1 for it. The arguments are cached first so later calls can
            /// reproduce the same layout.
            /// </summary>
            public void LayoutContent(double width, double height, double aTextWidth, double aArrowOffset)
            {
                var utils = DependencyService.Get<IDependencyUtils>();
                mWidth = width;
                mHeight = height;
                mArrowOffset = aArrowOffset;
                // caption #1
                double cx2 = 0;
                double cy2 = 0;
                AbsoluteLayout.SetLayoutBounds(Caption1, new Rectangle(cx2, cy2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // caption #2
                cx2 = 0;
                cy2 = 14;
                AbsoluteLayout.SetLayoutBounds(Caption2, new Rectangle(cx2, cy2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // arrow
                double arrowOffset = aArrowOffset - cx2;
                cy2 = 4.5;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(arrowOffset, cy2, 8, 14));


                cy2 = 33;
                // The pill has a fixed size of 66 by 16 and starts at y 33, below the two titles
                // at y 0 and 14.
                var stateBounds = new Rectangle(0, cy2, 66, 16);
                AbsoluteLayout.SetLayoutBounds(StateBackground, stateBounds);

                double titleWidth = utils.GetMeasureText(AltitudeSwitch);
                var titleHeight = utils.GetHeight2(AltitudeSwitch, -1);
                var fontDescent = utils.GetFontMetricsDescent(AltitudeSwitch.DesignFont, AltitudeSwitch.FontSize);
                // Centers the label horizontally in the pill. For example, a text width of 20
                // gives x = (66 - 20) / 2 = 23.
                double titleDrawX = (stateBounds.Width - titleWidth) / 2.0;
                // Centers vertically with a descent correction. For example, a height of 12 and a
                // descent of 2 give y = 33 + (16 - 12 + 2) / 2 = 36.
                double titleDrawY = stateBounds.Y + (stateBounds.Height - titleHeight + fontDescent) / 2.0;
                AbsoluteLayout.SetLayoutBounds(AltitudeSwitch, new Rectangle(titleDrawX, titleDrawY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            }

            /// <summary>
            /// Re-lays the control out with the cached width, height and arrow offset, so the pill
            /// text is re-centered without the card's help.
            /// </summary>
            public void UpdateContent()
            {
                LayoutContent(mWidth, mHeight, -1, mArrowOffset);
            }
        }

        #endregion

        #region Data

        private readonly IWatchProvider mWatchProvider;
        private readonly HomePage mHomePage;

        private AbsoluteLayout mLocationPointLayout;
        private SimpleButton mLocationPointButton;
        private DordarioImage mLocationPointLine;
        private DordarioImage mLocationPointCenter;
        private DordarioLabel mLocationPointDateLabel;
        private DordarioLabel mLocationPointCoordLabel;

        private DordarioShapeView mLocationPointNoDataBg;
        private DordarioCompoundControl mLocationPointNoDataButton;
        private DordarioImage mLocationPointNoDataArrow;
        private DordarioLabel mLocationPointNoData;

        private SimpleButton mAllActivityButton;

        private DordarioImage mMissionLogBg;
        private BoxView mMissionLogBgSub;
        private AltitudeSettingButton mAltitudeSettingButton;
        private MissionLogStartView mMissionLogStartView;
        private DordarioSeparator mMissionLogSeparator;

        HomeMapView mMap;

        /// <summary>
        /// Set in OnAppearingStarted when the location manager reports country code CN or TW. It
        /// hides the coordinates, the marker graphics and the map.
        /// </summary>
        bool mIsChina;
        /// <summary>
        /// Used only in OnAppearingStarted. UpdateLabels, which runs right after it there, sets the
        /// same layout's opacity to 1 or 0.
        /// </summary>
        double ChinaOpacity
        {
            get
            {
                return mIsChina ? 0.3 : 1;
            }
        }


        /// <summary>
        /// Each pair is a view and its target opacity for the appear animation. The list is filled
        /// in InitTransitionAnimations, scaled each frame by the animation, and applied and cleared
        /// only in OnTransitionAnimationFinished.
        /// </summary>
        List<Tuple<View, double>> mFadedInViews = new List<Tuple<View, double>>();

        private readonly LocationManager mLocationManager = LocationManager.Instance;
        /// <summary>
        /// Starts true, so the first qualifying OnAppearingFinished shows the time-adjustment
        /// dialog path instead of the map-setting message. After that it becomes false.
        /// </summary>
        bool mOnceSkipAlert = true;

        // mission log timer
        Timer mTimer;


        /// <summary>
        /// This nearly invisible box covers both the location-point area and the no-data box, so a
        /// single tap handler serves both states.
        /// </summary>
        BoxView mCommonLocationPointButton;

        AlertOverlay mAlertOverlay;
        CardNavigationControl mCardNavigation;

        public override CardNavigationControl CardNavigation
        {
            get { return mCardNavigation; }
            set { mCardNavigation = value; }
        }

        /// <summary>
        /// Subscribes to the home page's connection event and to the MudMaster guide request.
        /// DisposeItem removes both subscriptions, so every constructed card must be disposed to
        /// drop them.
        /// </summary>
        public HomeMissionLogCardQXUN5(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;
            TabTitle = AppResources.top_mission_log;
            mHomePage = homePage;

            mHomePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            InitContent();
            MudMaster.Instance.ShowLocationIndicatorGuideRequest += SYVOVIK_ShowLocationIndicatorGuideRequest;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Returns null when no provider was given. Many callers dereference the result directly,
        /// so they rely on a provider being present.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                return null;
            }
        }

        /// <summary>
        /// Loads from App.Model on every access and is not cached. Callers that read it several
        /// times in a row load the point each time.
        /// </summary>
        private AppSettings.LocationPoint LocationPoint
        {
            get
            {
                return App.Model.LoadLastLocationPoint(Watch.Identifier);
            }
        }

        #endregion

        #region Creating Content

        /// <summary>
        /// Creates every view once and registers it. Views added to mLocationPointLayout are
        /// positioned with AbsoluteLayout bounds, and the others with element bounds in
        /// LayoutContents.
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeActivityCardQXUN5.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();
            var navigation = App.Model.Navigation;

            // hard key background

            mMap = new HomeMapView("qx_sb1_ms_map", 1050, 582);
            this.Elements.Add(new CardItemElement
            {
                View = mMap,
                IsBehindWatch = true,
            });


            // location point

            mLocationPointLayout = new AbsoluteLayout();
            this.Elements.Add(new CardItemElement
            {
                View = mLocationPointLayout,
                IsBehindWatch = false,
            });

            mLocationPointButton = new SimpleButton(AppResources.top_location_point, "LocationPoint");
            mLocationPointLayout.Children.Add(mLocationPointButton);

            mLocationPointLine = new DordarioImage()
            {
                WidthRequest = 78,
                HeightRequest = 86,
                Source = "qx_sd9_point"
            };
            mLocationPointLayout.Children.Add(mLocationPointLine);

            mLocationPointCenter = new DordarioImage()
            {
                WidthRequest = 50.5,
                HeightRequest = 50.5,
                Source = "qx_sd9_point_center"
            };
            mLocationPointLayout.Children.Add(mLocationPointCenter);

            mLocationPointDateLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LocationPointDate",
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10,
                TextColor = Color.White,
                Text = "Feb.13.2018 0:03",
            };
            mLocationPointLayout.Children.Add(mLocationPointDateLabel);

            mLocationPointCoordLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LocationPointCoord",
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10,
                TextColor = Color.White,
                Text = "N62'0'10.6″/W6'46'38.6",
            };
            mLocationPointLayout.Children.Add(mLocationPointCoordLabel);

            // mission log

            mMissionLogBg = new DordarioImage()
            {
                WidthRequest = 60,
                HeightRequest = 146,
                Source = "qx_sd9_missionlog_base",
            };
            this.Elements.Add(new CardItemElement
            {
                View = mMissionLogBg,
                IsBehindWatch = true,
            });
            // A half-transparent black strip that extends the mission-log background to the right
            // edge. InputTransparent lets taps pass through it.
            mMissionLogBgSub = new BoxView()
            {
                InputTransparent = true,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
            };
            this.Elements.Add(new CardItemElement
            {
                View = mMissionLogBgSub,
                IsBehindWatch = true,
            });

            mAllActivityButton = new SimpleButton(AppResources.top_allactivity, "AllActivity");
            this.Elements.Add(new CardItemElement
            {
                View = mAllActivityButton,
                IsBehindWatch = false,
            });

            mMissionLogStartView = new MissionLogStartView();
            this.Elements.Add(new CardItemElement
            {
                View = mMissionLogStartView,
                IsBehindWatch = false,
            });

            mAltitudeSettingButton = new AltitudeSettingButton()
            {
                AutomationId = "ATButton_AltitudeSetting",
            };

            this.Elements.Add(new CardItemElement
            {
                View = mAltitudeSettingButton,
                IsBehindWatch = false,
            });

            mMissionLogSeparator = new DordarioSeparator
            {
                BackgroundColor = Color.FromHex("#666666")
            };
            this.Elements.Add(new CardItemElement
            {
                View = mMissionLogSeparator,
                IsBehindWatch = false,
            });

            // no location point data
            mLocationPointNoDataBg = new DordarioShapeView()
            {
                BackgroundColor = Color.FromHex("80000000"),
                Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                BorderWidth = 0.5,
                BorderRadius = 0,
            };
            this.Elements.Add(new CardItemElement
            {
                View = mLocationPointNoDataBg,
                IsBehindWatch = false,
            });

            mLocationPointNoDataArrow = new DordarioImage()
            {
                Source = theme.GetImageString(AppTheme.IMAGE_SETTING_INDICATOR),
            };
            this.Elements.Add(new CardItemElement
            {
                View = mLocationPointNoDataArrow,
                IsBehindWatch = false,
            });

            mLocationPointNoData = new DordarioLabel()
            {
                AutomationId = "ATLabel_LocationPointNoData",
                TextColor = Color.White,
                FontSize = 10,
                Text = AppResources.location_indicator_function
            };
            this.Elements.Add(new CardItemElement
            {
                View = mLocationPointNoData,
                IsBehindWatch = false,
            });

            mLocationPointNoDataButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_LocationPointNoData",
            };
            this.Elements.Add(new CardItemElement
            {
                View = mLocationPointNoDataButton,
                IsBehindWatch = false,
            });

            // The alpha of double.Epsilon keeps the box effectively invisible while it still takes
            // part in tap handling through its recognizer.
            mCommonLocationPointButton = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, double.Epsilon),
            };
            this.Elements.Add(new CardItemElement
            {
                View = mCommonLocationPointButton,
                IsBehindWatch = false,
            });
            TapGestureRecognizer recognizer = new TapGestureRecognizer();
            recognizer.Tapped += Recognizer_Tapped;
            mCommonLocationPointButton.GestureRecognizers.Add(recognizer);
        }

        /// <summary>
        /// Opens the activity list for the current watch's identifier and model. It is attached
        /// only while the card is shown.
        /// </summary>
        private void MAllActivityButton_Clicked(object sender, EventArgs e)
        {
            DependencyService.Get<IDependencyUtils>().ShowActivityListQXSD9(Watch.Identifier,Watch.WatchModel);
        }

        /// <summary>
        /// Pushes a new altitude settings page onto the owner's navigation, built from the
        /// provider's current watch.
        /// </summary>
        private void MAltitudeSettingButton_Clicked(object sender, EventArgs e)
        {
            SettingsAltitudePageQXUN5 vPage = new SettingsAltitudePageQXUN5(mWatchProvider.GetWatch());
            CardNavigation.Owner.Navigation.Push(vPage);
        }

        /// <summary>
        /// Reacts to a MudMaster request for the location indicator guide. It pushes the guide page
        /// only when the event asks for it.
        /// </summary>
        private void SYVOVIK_ShowLocationIndicatorGuideRequest(object sender, ShowLocationIndicatorGuideEventArgs e)
        {
            if (e.ShowGuideView)
            {
                var vView = GuideCategoryPage.Create(Watch);
                this.CardNavigation.Owner.Navigation.Push(vView);
            }
        }

        /// <summary>
        /// Ignores taps unless the owning page is in the foreground and this card is the current
        /// one. A valid point opens its detail view with the stored date and coordinates, and
        /// otherwise a location indicator dialog opens. The inner foreground check repeats the
        /// outer one.
        /// </summary>
        private void Recognizer_Tapped(object sender, EventArgs e)
        {
            if (this.CardNavigation.Owner.IsForegroundPage && this.CardNavigation.CurrentCard == this)
            {
                if (LocationPoint.IsValid)
                {
                    DependencyService.Get<IDependencyUtils>().ShowLocationPointQXSD9(new LocationPointData { Date = LocationPoint.DateTime, Latitude = LocationPoint.Latitude, Longitude = LocationPoint.Longitude },Watch.Identifier);
                }
                else
                {
                    if (this.CardNavigation.Owner.IsForegroundPage)
                    {
                        DependencyService.Get<IDependencyUtils>().ShowLocationIndicatorDialogQXSD9(Watch.Identifier,Watch.WatchModel);
                    }
                }
            }

        }
        #endregion

        // CardItem/CardPage overrides

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            // Computes every bound from parentWidth, parentHeight and the navigation content area.
            // Several buttons receive arrow offsets derived from the mission-log caption width, so
            // mMissionLogStartView must be laid out before them.
            Log.Debug("", "HomeActivityCardQXUN5.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            var utils = DependencyService.Get<IDependencyUtils>();

            // watch bounds
            double status = DordarioViewConstants.STATUS_BAR_HEIGHT;
            // The top of the content is the status bar plus 60. contentHeight is what remains of
            // the owner's contents area after the tab height and this top.
            double tab = 60 + status;
            double contentHeight = this.CardNavigation.Owner.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - tab;
            // Centers the watch 87 left of the screen middle and vertically in the content area.
            double watchX = parentWidth / 2 - 87 - this.CardNavigation.WATCH_WIDTH / 2;
            double watchY = tab - this.CardNavigation.WATCH_HEIGHT / 2 + contentHeight / 2;
            this.WatchBounds = new Rectangle(watchX, watchY, this.CardNavigation.WATCH_WIDTH, this.CardNavigation.WATCH_HEIGHT);

            // The mission-log background starts 16 left of the middle, and 4 below the content's
            // vertical center.
            double bgX = parentWidth / 2 - 16;
            double bgY = tab + contentHeight / 2 + (16 - 12);
            double bgWidth = mMissionLogBg.WidthRequest;
            double bgHeight = mMissionLogBg.HeightRequest;
            var contentBounds = new Rectangle(bgX, bgY, bgWidth, bgHeight);
            this.FindElement(mMissionLogBg).Bounds = contentBounds;

            // The sub-background spans from the right edge of the base image to the right edge of
            // the parent. For example, with a width of 375, bgX is 171.5 and the sub-background is
            // 375 - 171.5 - 60 = 143.5 wide.
            double subbgWidth = parentWidth - bgX - bgWidth;
            double subbgHeight = bgHeight;
            var subbgBounds = new Rectangle(bgX + bgWidth, bgY, subbgWidth, subbgHeight);
            this.FindElement(mMissionLogBgSub).Bounds = subbgBounds;

            //mission log composite
            double x0 = bgX + 75 - 6 - 5;
            {
                // x0 is bgX + 64, and the start view gets the full remaining width and a fixed
                // height of 56. Its LayoutContent call also fills TextWidth, which is read just
                // below.
                double y0 = bgY + 15;
                double width0 = parentWidth  - x0;
                double height0 = 56;
                var startViewBounds = new Rectangle(x0, y0, width0, height0);
                this.FindElement(mMissionLogStartView).Bounds = startViewBounds;
                mMissionLogStartView.LayoutContent(width0, height0);
            }

            //caption #1
            double cx1 = x0;
            // Gives the page x of the right end of the mission-log caption, which is x0 + 11 + the
            // measured caption width. Each arrow offset below is computed relative to this value.
            double cw1 = mMissionLogStartView.TextWidth + cx1;

            //caption #2
            double x1 = bgX + 75;
            double y1 = bgY + 73 + 12;
            double width1 = parentWidth;
            double height1 = 49;
            var bounds1 = new Rectangle(x1, y1, width1, height1);
            this.FindElement(mAltitudeSettingButton).Bounds = bounds1;
            // The arrow offset cw1 - x1 is relative to the button's own x, so the arrow lands at
            // page x cw1, in line with the caption's end.
            mAltitudeSettingButton.LayoutContent(bounds1.Width, bounds1.Height, -1, cw1 - x1);
            //separator
            {
                // A 112-wide hairline, 0.5 high, placed at the same y (bgY + 73) that the altitude
                // button's bounds are offset from.
                double sx = bgX + 55;
                double sy = bgY + 73;
                double sw = 170 - 58;
                double sh = 0.5;
                var separatorBounds = new Rectangle(sx, sy, sw, sh);
                this.FindElement(mMissionLogSeparator).Bounds = separatorBounds;
            }

            // location point (caption #1)

            double lx = 9;
            double ly = 0;
            double lw = parentWidth/2-9;
            double lh = 40;
            double buttonTextWidth = 100;
            // The button sits at lx inside mLocationPointLayout, which starts at parentWidth / 2.
            // Subtracting both from cw1 puts this arrow at page x cw1 as well.
            mLocationPointButton.LayoutContent(lw, lh, buttonTextWidth, cw1 - lx - parentWidth / 2 );
            var lbounds = new Rectangle(lx, ly, lw, lh);
            AbsoluteLayout.SetLayoutFlags(mLocationPointButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointButton, lbounds);

            // caption #3

            double c3x = lx;
            double c3y = 55;
            double c3w = mLocationPointLine.WidthRequest;
            double c3h = mLocationPointLine.HeightRequest;
            var c3bounds = new Rectangle(c3x, c3y, c3w, c3h);
            AbsoluteLayout.SetLayoutFlags(mLocationPointLine, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointLine, c3bounds);

            // caption #4 01

            double c4x = lx + 5;
            double c4y = 55;
            double c4w = mLocationPointDateLabel.WidthRequest;
            double c4h = mLocationPointDateLabel.HeightRequest;
            var c4bounds = new Rectangle(c4x, c4y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mLocationPointDateLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointDateLabel, c4bounds);

            // caption #4 02

            double c5x = c4x;
            double c5y = c4y + 12;
            double c5w = mLocationPointCoordLabel.WidthRequest;
            double c5h = mLocationPointCoordLabel.HeightRequest;
            var c5bounds = new Rectangle(c5x, c5y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mLocationPointCoordLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointCoordLabel, c5bounds);

            // (caption #4 03)

            double marker_x = (c3x + c3w - mLocationPointCenter.WidthRequest / 2);
            // Centers the marker on the bottom-right corner of the line image. With lx 9, the line
            // spans 9 to 87 and 55 to 141, so the 50.5 marker is placed at (61.75, 115.75) and
            // centered at (87, 141).
            double marker_y = (c3y + c3h - mLocationPointCenter.HeightRequest / 2);
            double marker_w = mLocationPointCenter.WidthRequest;
            double marker_h = mLocationPointCenter.HeightRequest;
            var marker_bounds = new Rectangle(marker_x, marker_y, marker_w, marker_h);
            AbsoluteLayout.SetLayoutFlags(mLocationPointCenter, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointCenter, marker_bounds);

            // location absolutelayout

            double clx = parentWidth/2;
            // Subtracts the line's bottom (55 + its height) so that the line's bottom edge lands
            // at 37% of the content height below the top.
            double cly = tab + contentHeight * 0.37 - (55 + c3h);
            double clw = parentWidth/2;
            double clh = 166;
            var clbounds = new Rectangle(clx, cly, clw, clh);
            this.FindElement(mLocationPointLayout).Bounds = clbounds;

            // location point null view

            double w = (98) + 4;
            // The no-data label is measured at a width of 102. The box is 138 wide with its right
            // edge at 96% of the parent width, and 10 of padding above and below the text.
            double h = utils.GetHeight2(mLocationPointNoData, w);
            double x = parentWidth * 0.96 - 138;
            double y = tab + contentHeight * 0.14;
            double width = 138;
            double height = h + 10 + 10;
            var bounds = new Rectangle(x, y, width, height);
            this.FindElement(mLocationPointNoDataBg).Bounds = bounds;
            this.FindElement(mLocationPointNoDataButton).Bounds = bounds;

            // The tap area is the union of the location-point button area (the layout's origin
            // with the button's size) and the no-data box, so it covers whichever one is showing.
            Rectangle possibleSpots = new Rectangle(clbounds.X, clbounds.Y, lbounds.Width, lbounds.Height);
            Rectangle mergedRect = Rectangle.Union(possibleSpots, bounds);

            FindElement(mCommonLocationPointButton).Bounds = mergedRect;

            x += 10;
            y += 10;
            width = w;
            height = AbsoluteLayout.AutoSize;
            bounds = new Rectangle(x, y, width, height);
            this.FindElement(mLocationPointNoData).Bounds = bounds;

            // The arrow starts at box x + 118, so its 10 of width leaves 10 of margin inside the
            // 138 box. It is centered vertically on the label's height.
            x += ( w - 4) + 10;
            y += (h - 15) / 2;
            width = 10;
            height = 15;
            bounds = new Rectangle(x, y, width, height);
            this.FindElement(mLocationPointNoDataArrow).Bounds = bounds;

            // mission log

            double atx = parentWidth / 2 + 87 - 78;
            double aty = bgY + 146 + 12;
            double width2 = parentWidth/2;
            double height2 = 40;
            mAllActivityButton.LayoutContent(width2, height2, buttonTextWidth, cw1 - atx);
            var bounds2 = new Rectangle(atx, aty, width2, height2);
            this.FindElement(mAllActivityButton).Bounds = bounds2;

            // locaiton point map
            this.FindElement(mMap).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);

            // The map's anchor is the marker's center converted to page coordinates. Its X is the
            // marker center X plus the layout's X, and likewise for Y, so the map can be placed
            // against the marker.
            double my = marker_bounds.Center.X + clbounds.X;
            double mx = marker_bounds.Center.Y + clbounds.Y;
            mMap.AnchorPoint = new Point(my, mx);
        }

        /// <summary>
        /// Runs before the card shows. It refreshes the region flag and the watch menu mode,
        /// re-binds the click handlers, may launch the first-time walkthrough, then refreshes all
        /// labels.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeActivityCardQXUN5.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);
            DordarioTheme theme = App.Model.AppTheme();
            // Only CN and TW count. Any other code, including an unknown one, leaves the full map
            // and coordinates visible.
            mIsChina = mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.TW;

            IWatch watch = mWatchProvider.GetWatch();

            if (isPageTransition)
            {
                // Sets the menu mode only on a page transition. On other appearances the menu is
                // switched in InitTransitionAnimations and OnTransitionAnimationFinished.
                this.CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }
            if (!(watch is ConnectingWatch))
            {
                // Whenever the watch is not a ConnectingWatch, the battery display is set to
                // Empty.
                this.CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Empty);
            }
            // Removing before adding keeps exactly one subscription, even if the card appears
            // several times without disappearing in between.
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;
            mAllActivityButton.Clicked += MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked += MAltitudeSettingButton_Clicked;

            // Skipped in demo mode. The per-watch first-time flag is cleared right after the
            // walkthrough is shown, so it runs at most once per watch identifier.
            if (!App.Model.IsDemoMode && AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
            {
                mHomePage.DismissGlobalAlert();
                mHomePage.DismissAlert();

                App.Model.IsShouldReturnHomeFromTF = false;

                bool needGPS = false;
                WatchSettingForSensorData settingForSensor = null;
                var registered = BLEManager.Instance.GetRegisteredWatch(Watch.Identifier);
                if (registered != null)
                {
                    settingForSensor = registered.WatchSettingForSensorDataLatest();
                }
                if (settingForSensor != null)
                {
                    // needGPS stays false when the watch is not registered or has no latest sensor
                    // settings. Otherwise it is the inverse of IsNecessaryForFixUnitHT.
                    needGPS = !settingForSensor.IsNecessaryForFixUnitHT;
                }
                DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXSD9(Watch.Identifier, false, needGPS, Watch.WatchModel);
                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
            }

            // Applied before UpdateLabels, which then sets this layout's opacity to 1 for a valid
            // point or 0 otherwise.
            mLocationPointLayout.Opacity = ChinaOpacity;
            mAllActivityButton.Opacity = 1;
            mAltitudeSettingButton.Opacity = 1;

            UpdateLabels();
        }

        /// <summary>
        /// Starts the refresh timer, then in non-demo mode picks at most one follow-up prompt. The
        /// choice is between the settings page opened from a notification tap, the map-setting
        /// message and the time-adjustment dialog.
        /// </summary>
        public override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            this.StartMissionLogTimer();

            if (!App.Model.IsDemoMode)
            {
                // A pending tap on the time-adjustment notification is consumed here. It also
                // disarms the first-appearance path so the dialog is not shown as well.
                if (AppSettings.Instance.IsTimeAdjustmentNotificationClick)
                {
                    if (!App.Model.IsRemovePagesWhenTimeAdjustmentPushClick)
                    {
                        App.Model.GotoSettingByClick();
                    }
                    AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
                    mOnceSkipAlert = false;
                }
                else
                {
                    if (AppSettings.Instance.IsStepCompleteNotificationClick == true)
                    { }
                    else
                    {
                        // On later appearances, the map-setting message is shown while
                        // IsShowMapOfActivity is still false.
                        if (mOnceSkipAlert == false)
                        {
                            if (AppSettings.Instance.IsShowMapOfActivity == false)
                            { DisplayMapSettingMessage(); }
                        }
                        else
                        {
                            // The one-time should-show flag is cleared after the dialog is shown
                            // with true. The return value is kept in a local.
                            bool showed;
                            if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                            {
                                showed = App.Model.ShowTimeAdjustmentDialog(true);
                                AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                            }
                            else
                            {
                                showed = App.Model.ShowTimeAdjustmentDialog(false);
                            }
                        }
                        mOnceSkipAlert = false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes any map-setting overlay so it does not stay on screen after the card leaves.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            base.OnDisappearingStarted(isPageTransition);
            HideMapSettingMessage();
        }

        ////////////////////////////////////////////////
        ////// MAP SETTING FUNCTIONS

        private void DisplayMapSettingMessage()
        {
            // At most one overlay exists at a time. Each of its callbacks clears mAlertOverlay,
            // which allows a new one on the next appearance.
            if (mAlertOverlay == null)
            {
                var utils = DependencyService.Get<IDependencyUtils>();

                mAlertOverlay = new AlertOverlay();
                mAlertOverlay.Description = AppResources.when_show_map_of_activity_is_on_the_app_shows_the_location_of_your_activity;
                mAlertOverlay.RightButtonMessage = AppResources.ok;
                mAlertOverlay.LeftButtonMessage = AppResources.do_not_display_this_screen_later;

                AbsoluteLayout.SetLayoutFlags(mAlertOverlay, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mAlertOverlay, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));

                mAlertOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mAlertOverlay);

                // On cancel, the overlay is hidden and the map display setting screen opens for
                // this watch. The flag is left unchanged, so the message can return later.
                mAlertOverlay.OnCancel += (object sender, EventArgs e) =>
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);

                        utils.ShowDisplayMapSettingQXSD9(Watch.Identifier);
                    }
                    mAlertOverlay = null;
                };
                // On OK, IsShowMapOfActivity becomes true, and OnAppearingFinished never shows
                // this message again while it stays true.
                mAlertOverlay.OnOK += (object sender, EventArgs e) =>
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);

                        AppSettings.Instance.IsShowMapOfActivity = true;
                    }
                    mAlertOverlay = null;
                };
                // When the overlay is removed by other means, the reference is dropped so a new
                // overlay can be created.
                mAlertOverlay.OnErased += delegate (object sender, EventArgs e)
                {
                    mAlertOverlay = null;
                };


            }
        }
        /// <summary>
        /// Safe to call when no overlay exists, and it leaves mAlertOverlay null in either case.
        /// </summary>
        private void HideMapSettingMessage()
        {
            if (mAlertOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                mAlertOverlay = null;
            }
        }
        ////// MAP SETTING FUNCTIONS
        ////////////////////////////////////////////////

        private void UpdateLabels()
        {

            // Refreshes the measuring state from MudMaster for this watch. Its setter immediately
            // toggles the start view's captions, and StartMissionLogTimer reads the result.
            mMissionLogStartView.IsMeasuring = MudMaster.Instance.SendNowMissionLogStatus(Watch.Identifier);

            // A valid point shows the location views and hides the no-data views. Coordinates,
            // line, marker and map stay at opacity 0 when the CN/TW flag is set.
            if (LocationPoint.IsValid)
            {
                mMap.Opacity = mIsChina ? 0 : 1;
                mLocationPointLayout.Opacity = 1;
                mLocationPointDateLabel.Opacity = 1;
                mLocationPointDateLabel.TextColor = Color.White;
                mLocationPointCoordLabel.Opacity = mIsChina ? 0 : 1;
                mLocationPointLine.Opacity = mIsChina ? 0 : 1;
                mLocationPointCenter.Opacity = mIsChina ? 0 : 1;
                mLocationPointNoDataBg.Opacity = 0;
                mLocationPointNoDataArrow.Opacity = 0;
                mLocationPointNoData.Opacity = 0;
                mLocationPointNoDataButton.Opacity = 0;

                var latitude = LocationPoint.Latitude;
                var longitude = LocationPoint.Longitude;

                mLocationPointCoordLabel.Text = MapUtil.Latitude2String(latitude) + " / " + MapUtil.Longitude2String(longitude);

                var watch = mWatchProvider.GetWatch();
                if (watch != null)
                {
                    int timeZone = 0;
                    if (watch is ConnectingWatch)
                    {
                        // Only ConnectingWatch and RegisteredWatch supply a time zone. Any other
                        // watch type keeps an offset of 0.
                        timeZone = ((watch as ConnectingWatch).HTCityTimeInfo.TimeZone);
                    }
                    else if (watch is RegisteredWatch)
                    {
                        timeZone = ((watch as RegisteredWatch).HTCityTimeInfo.TimeZone);
                    }
                    // The stored time is shifted by the time zone in minutes. For example, 540
                    // adds 9 hours.
                    var dateTime = LocationPoint.DateTime.AddMinutes(timeZone);
                    // Formatting with the en-US culture keeps the month abbreviation in English
                    // whatever the device language.
                    mLocationPointDateLabel.Text = dateTime.ToString("MMM.d.yyyy H:mm", new CultureInfo("en-US"));
                }

                // The map takes X as longitude and Y as latitude.
                mMap.Coord = new Point(longitude, latitude);
            }
            else
            {
                // Without a valid point, the whole location layout and the map are hidden, and the
                // no-data box, label, arrow and tap target become visible.
                mMap.Opacity = 0;
                mLocationPointLayout.Opacity = 0;
                mLocationPointNoDataBg.Opacity = 1;
                mLocationPointNoDataArrow.Opacity = 1;
                mLocationPointNoData.Opacity = 1;
                mLocationPointNoDataButton.Opacity = 1;
            }

            // Assigning this flag re-lays out the altitude button so the on or off text stays
            // centered in its pill.
            mAltitudeSettingButton.IsAutomaticAltitudeCorrection = LocationAndHeightManager.Instance.GetAutoCorrectAltimeter(Watch.Identifier);
        }

        /// <summary>
        /// Undoes what the appear hooks set up: it detaches both click handlers and stops the
        /// refresh timer.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeActivityCardQXUN5.OnDisappearingFinished()");
            base.OnDisappearingFinished();
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;
            this.StopMissionLogTimer();
        }

        /// <summary>
        /// On disconnect, this runs the appear setup and then its finish handler directly, so every
        /// faded view jumps straight to its target opacity.
        /// </summary>
        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                this.InitTransitionAnimations(true, false);
                this.OnTransitionAnimationFinished(true);
            }
        }

        /// <summary>
        /// Has no handling of its own and returns whatever the base returns.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool done = false;
            if (!done)
            {
                done = base.OnBackButtonPressed();
            }
            return done;
        }

        /// <summary>
        /// Unsubscribes from the connection event through the owner, which only happens when the
        /// owner is a HomePage. It also detaches the click handlers and the MudMaster guide
        /// request, and drops the main view references.
        /// </summary>
        protected override void DisposeItem()
        {
            var actControl = this.CardNavigation.Owner as HomePage;
            if (actControl != null)
            {
                actControl.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;

            mMissionLogBg = null;
            mMissionLogBgSub = null;
            mLocationPointButton = null;
            mAllActivityButton = null;
            mMissionLogStartView = null;
            mAltitudeSettingButton = null;
            mMissionLogSeparator = null;
            MudMaster.Instance.ShowLocationIndicatorGuideRequest -= SYVOVIK_ShowLocationIndicatorGuideRequest;
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool bAnimate)
        {
            Log.Debug("", "HomeActivityCardQXUN5.InitTransitionAnimations({0}, {1}", willAppear, bAnimate);

            base.InitTransitionAnimations(willAppear, bAnimate);

            bool isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            // Both animation lengths are divided by this value, giving 800 / 300 for the watch
            // animation and 400 / 300 for the general fade.
            var duration = 300;
            if (willAppear)
            {
                // watch animation
                this.CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);

                // Watch
                if (LocationPoint.IsValid)
                {
                    // The location views' target opacities repeat the rules in UpdateLabels, so
                    // the animation ends in the same state that UpdateLabels produces.
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointLayout, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointCoordLabel, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointDateLabel, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointLine, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointCenter, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mMap, mIsChina ? 0 : 1));
                }
                else
                {
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoDataBg, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoData, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoDataArrow, 1));
                }
                mFadedInViews.Add(Tuple.Create<View, double>(mAllActivityButton, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogBg, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogBgSub, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mAltitudeSettingButton, 1));

                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogStartView, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogSeparator, 1));

                mFadedInViews.Add(Tuple.Create<View, double>(mCardNavigation.WatchView, 1));

                // Every listed view starts fully transparent. Each animation step then scales its
                // target opacity by t.
                foreach (var tuple in mFadedInViews)
                {
                    tuple.Item1.Opacity = 0;
                }

                // Cross-fades the watch menu into the MissionStamp mode over t from 0 to 1, and
                // prepares that mode for transition at the end.
                CardAnimation watchAnimation = new CardAnimation
                    (0, 800.0 / duration,
                    delegate (double t)
                    {
                        mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, t);
                    },
                    0.0, 1.0, Easing.Linear, () =>
                    {
                        mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_MissionStamp);
                    }
                );
                AddPageCardAnimation(watchAnimation);

                // On each step, every listed view gets its target opacity times t. At t = 0.5, a
                // target of 1 gives 0.5, and a target of 0 stays hidden.
                CardAnimation generalAnimation = new CardAnimation
                    (0, 400.0 / duration,
                    delegate (double t)
                    {
                        foreach (var tuple in mFadedInViews)
                        {
                            tuple.Item1.Opacity = tuple.Item2 * t;
                        }
                    },
                    0.0, 1.0, Easing.Linear
                );
                AddPageCardAnimation(generalAnimation);
            }

            else
            {
                // For the disappear case, these views and the watch view are set to 0 immediately.
                // No animation is queued for them.
                mMissionLogBg.Opacity = 0;
                mMissionLogBgSub.Opacity = 0;
                mLocationPointLayout.Opacity = 0;
                mAllActivityButton.Opacity = 0;
                mMissionLogStartView.Opacity = 0;
                mMissionLogSeparator.Opacity = 0;
                mAltitudeSettingButton.Opacity = 0;

                mCardNavigation.WatchView.Opacity = 0;
            }
        }

        /// <summary>
        /// Snaps every faded view to its exact target, in case the last animation step ended short
        /// of 1. It then clears the list and restores the watch menu mode.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                foreach (var tuple in mFadedInViews)
                {
                    tuple.Item1.Opacity = tuple.Item2;
                }
                mFadedInViews.Clear();
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }
        }

        #region Mission Log Timer

        /// <summary>
        /// Any running timer is stopped first, so at most one exists. A new timer is created only
        /// when the view is measuring at that moment, with a one-minute interval and UpdateLabels
        /// as its callback.
        /// </summary>
        private void StartMissionLogTimer()
        {
            this.StopMissionLogTimer();

            if (mMissionLogStartView.IsMeasuring)
            {
                mTimer = new Timer();
                mTimer.Start(TimeSpan.FromMinutes(1), UpdateLabels, -1);
            }
        }

        /// <summary>
        /// Disposes and forgets the timer. It does nothing when no timer is running.
        /// </summary>
        private void StopMissionLogTimer()
        {
            if (mTimer != null)
            {
                mTimer.Dispose();
                mTimer = null;
            }
        }

        #endregion

        /// <summary>
        /// Logs the aborted animation's name and defers to the base.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeActivityCardQXUN5.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);
        }

        /// <summary>
        /// Completes the appear state without animating, in the same way as the disconnect handler.
        /// </summary>
        public void OnConnectedAnimationAborted()
        {
            this.InitTransitionAnimations(true, false);
            this.OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// Forwards to OnAnimationAborted with a null name.
        /// </summary>
        public void OnWatchAnimationAborted()
        {
            this.OnAnimationAborted(null);
        }
    }
}
