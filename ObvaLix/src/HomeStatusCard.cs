/*
 * Builds and drives a home-page card with three sections: self-adjust (last adjust date and time
 * plus a graph), charge (a battery meter) and self-update (a version label). Each section has a
 * transparent button that pushes a HomeSatusPage in the matching mode. The constructor builds the
 * views and subscribes to HomePage events. OnAppearingStarted fills the labels and graph data, and
 * OnAppearingFinished fills the version label and sends one analytics state. The flags
 * mPageTransition, mIsNeedGraphData and mIsNeedAnimation carry decisions between those callbacks
 * and connection events. SaturateCardItemElement sets every view's opacity from whether Watch is a
 * ConnectingWatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using BraroVex;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using DordarioEventLogger;
using ObvaLix.Resx;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
    class HomeStatusCard : CardItem
    {
        /// <summary>
        /// Classifies Watch by its runtime type: ConnectingWatch gives Connected, RegisteredWatch
        /// gives Unconnect, and anything else, including null, gives Another.
        /// </summary>
        private enum DisplayMode
        {
            Connected = 0,
            Unconnect,
            Another,
        }

        /// <summary>
        /// Date and time labels are formatted with this fixed culture, so month names do not follow
        /// the device culture.
        /// </summary>
        private readonly static System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        private readonly HomePage mHomePage;
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// Re-read from the home page on every access, so it can change between callbacks and may
        /// be null.
        /// </summary>
        private IWatch Watch { get { return mHomePage?.GetWatch(); } }
        readonly StatusData mModel = StatusData.Instance;
        /// <summary>
        /// True on 16:9 screens; it widens two vertical gaps in LayoutContents and is passed on to
        /// the detail pages.
        /// </summary>
        private readonly bool mOblong;
        /// <summary>
        /// Set with |= in OnAppearingStarted and cleared only in OnAppearingFinished, so one
        /// transition in a run of appearing starts keeps it set until the finish.
        /// </summary>
        private bool mPageTransition = false;
        /// <summary>
        /// True at construction and on every reconnect; consumed by the first page-transition
        /// appearance that has a non-null Watch, so graph data is rebuilt once per connection.
        /// </summary>
        private bool mIsNeedGraphData = false;
        /// <summary>
        /// True at construction and on reconnect. OnAppearingStarted clears it in every path that
        /// reaches its animation check, so OnAppearingFinished starts animations only if a
        /// connection event set it again in between.
        /// </summary>
        private bool mIsNeedAnimation = false;
        /// <summary>
        /// Stays true until analytics is sent, which happens only when the last connection kind is
        /// not Offline.
        /// </summary>
        private bool mIsFirstVisit = true;

        /// <summary>
        /// Handlers attached here must be removed in DisposeItem. The flags are set after
        /// InitContent, so the first appearance builds graph data.
        /// </summary>
        public HomeStatusCard(IWatchProvider aWatchProvider, HomePage aOwner)
        {
            TabTitle = AppResources.status;
            mWatchProvider = aWatchProvider;
            mHomePage = aOwner;
            mHomePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;
            mHomePage.OnBatteryAnimation += HomePage_OnBatteryAnimation;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;
            // Decided once per card from the screen type.
            mOblong = App.ScreenType == App.AppScreenType.ScreenType16_9;
            InitContent();
            mIsNeedGraphData = true;
            mIsNeedAnimation = true;
        }

        public override void OnAppearingStarted(bool isPageTransition)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnAppearingStarted({0})", isPageTransition); 
            base.OnAppearingStarted(isPageTransition);
            mPageTransition |= isPageTransition;

            DisplayMode mode;
            if (Watch is ConnectingWatch) 
            {
                mode = DisplayMode.Connected;
            } 
            else if (Watch is RegisteredWatch) 
            {
                mode = DisplayMode.Unconnect;
            }
            else
            {
                mode = DisplayMode.Another;
            }

            // DateTime.MinValue means there is no adjust record, and the date and time labels then
            // keep their previous text (initially a single space).
            DateTime adjustDate = (Watch == null) ? DateTime.MinValue : mModel.LastAdjustDate(Watch.Identifier);
            if (adjustDate != DateTime.MinValue)
            {
                // Another mode has no city to read, so the labels are left unchanged even when a
                // date exists.
                if (mode == DisplayMode.Connected || mode == DisplayMode.Unconnect) 
                {
                    City city = (mode == DisplayMode.Connected) ? (Watch as ConnectingWatch).HTCity : (Watch as RegisteredWatch).HTCity;
                    // The city's TimeZone value is added as minutes; for example, 540 turns 00:00
                    // into 09:00 before formatting.
                    adjustDate = adjustDate.AddMinutes(city.CityTimeInfo.TimeZone);
                    mAdjustDateLabel.Text = adjustDate.ToString(AppResources.mmm_dd, CULTUREINFO_US);
                    mAdjustTimeLabel.Text = adjustDate.ToString(AppResources.hh_mm, CULTUREINFO_US);
                }
            }
            // Graph data, the watch menu mode and saturation are refreshed only during page
            // transitions, not on swipes between cards.
            if (mPageTransition) 
            {
                // A null element means every element, so all views go to their full opacity for
                // the current mode.
                SaturateCardItemElement(null, 1);

                WatchView view = CardNavigation.WatchView;
                view.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop);

                if (mode == DisplayMode.Connected)
                {
                    // With the flag cleared, the check at the end of this method draws only the
                    // graph frame instead of starting the animations.
                    mIsNeedAnimation = false;
                    //すでにグラフアニメーション済みの場合は、アニメ描画開始させない
                    mAdjustmentGraph.ResetAnimation();
                    mChargedBatteryMeter.ResetAnimation();
                }
                else if (mode == DisplayMode.Unconnect)
                {
                    mIsNeedAnimation = false;
                }
                // The flag is cleared before building, so a later appearance skips this block
                // until a reconnect sets it again.
                if (mIsNeedGraphData && Watch != null)
                {
                    mIsNeedGraphData = false;
                    // The graph's reference time is the watch-side city time when a watch object
                    // carries one, otherwise the device clock.
                    DateTime dt;
                    switch (mode)
                    {
                        case DisplayMode.Connected:
                            dt = (Watch as ConnectingWatch).HTCityTimeInfo.DateTime;
                            break;
                        case DisplayMode.Unconnect:
                            dt = (Watch as RegisteredWatch).HTCityTimeInfo.DateTime;
                            break;
                        default:
                            dt = DateTime.Now;
                            break;
                    }
                    List<double> adjustSt = new List<double>();
                    // The three HomeStatusUtilsUS9 calls all use the same identifier, state and
                    // dt, so points, labels and count describe the same period.
                    HomeStatusUtilsUS9.CreateGraphEdgePoint(Watch.Identifier, adjustSt, DordarioGraphView.GraphState.adjust, dt);
                    List<string> adjustVerticalLabel = new List<string>();
                    HomeStatusUtilsUS9.CreateVerticalLabelStrings(Watch.Identifier, adjustVerticalLabel, DordarioGraphView.GraphState.adjust, dt);
                    int adjustCounts = HomeStatusUtilsUS9.StatusCount(Watch.Identifier, DordarioGraphView.GraphState.adjust, dt);
                    // TotalDataCount, GraphData and VerticalPeriodLabelText are assigned together
                    // before the graph is cleared and drawn.
                    mAdjustmentGraph.TotalDataCount = adjustCounts;
                    mAdjustmentGraph.GraphData = adjustSt;
                    mAdjustmentGraph.VerticalPeriodLabelText = adjustVerticalLabel;

                    if (mode == DisplayMode.Connected)
                    {
                        // Only a ConnectingWatch has a battery level here; otherwise the meter
                        // keeps its previous value.
                        WatchConstants.BatteryLevel batteryLevel = (Watch as ConnectingWatch).BatteryLevel;
                        int level = HomeStatusUtilsUS9.CreateBatteryLevel4Mini(batteryLevel);
                        mChargedBatteryMeter.BatteryLevel = level;
                    }
                    // Clear runs after the new data is assigned, so the frame or animation started
                    // below begins from an empty graph.
                    mAdjustmentGraph.Clear();
                }

            }

            // When the flag is still set, the graph is cleared again and both the graph and the
            // battery meter animate from the start.
            if (mIsNeedAnimation)
            {
                mIsNeedAnimation = false;
                mAdjustmentGraph.Clear();
                mAdjustmentGraph.StartAnimation();
                mChargedBatteryMeter.StartAnimation();
                DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnAppearingStarted() : called mAdjustmentGraph.StartAnimation()");
            }
            else
            {
                mAdjustmentGraph.DrawGraphFrame();
            }
        }

        /// <summary>
        /// Finishes a page-transition appearance by filling the update version and possibly
        /// starting animations, then sends analytics once per card.
        /// </summary>
        public override void OnAppearingFinished()
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnAppearingFinished() : mPageTransition={0}, mIsNeedAnimation={1}", mPageTransition, mIsNeedAnimation);
            base.OnAppearingFinished();

            if (mPageTransition)
            {
                mPageTransition = false;

                // Watch may be null here, so a null identifier can be passed; only a non-empty
                // list changes the label.
                List<SelfUpdateStatus> selfUpdateStatus = mModel.SelfUpdateStatusList(Watch?.Identifier);
                if (selfUpdateStatus.Count > 0)
                {
                    // Only the first entry's Version is shown; with an empty list the label keeps
                    // its old text.
                    mUpdateVersionLabel.Text = selfUpdateStatus.ElementAt(0).Version;
                }

                if (mIsNeedAnimation)
                {
                    mIsNeedAnimation = false;
                    mAdjustmentGraph.StartAnimation();
                    mChargedBatteryMeter.StartAnimation();
                    DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnAppearingFinished() : called mAdjustmentGraph.StartAnimation()");
                }
                else
                {
                    mAdjustmentGraph.DrawGraphFrame();
                }
            }
            // Offline appearances do not count as the first visit, so analytics is retried on a
            // later appearance.
            if (mIsFirstVisit && App.Model.LastKindOfConnection != KindOfConnection.Offline)
            {
                AdobeMobileAnalytics adobeMobileAnalytics = AdobeMobileAnalytics.Instance;
                Dictionary<string, string> contextData = null;
                DisplayMode mode;
                if (Watch is ConnectingWatch) 
                {
                    mode = DisplayMode.Connected;
                } 
                else if (Watch is RegisteredWatch) 
                {
                    mode = DisplayMode.Unconnect;
                }
                else
                {
                    mode = DisplayMode.Another;
                }
                // Only a connected watch adds context data; otherwise TrackState receives a null
                // dictionary.
                if (mode == DisplayMode.Connected) 
                {
                    contextData = new Dictionary<string, string>();
                    List<double> si = new List<double>();

                    DateTime dt;
                    switch (mode)
                    {
                        case DisplayMode.Connected:
                            dt = (Watch as ConnectingWatch).HTCityTimeInfo.DateTime;
                            break;
                        case DisplayMode.Unconnect:
                            dt = (Watch as RegisteredWatch).HTCityTimeInfo.DateTime;
                            break;
                        default:
                            dt = DateTime.Now;
                            break;
                    }
                    HomeStatusUtilsUS9.CreateGraphEdgePoint(Watch.Identifier, si, DordarioGraphView.GraphState.adjust, dt);
                    // The first edge point of the adjust graph is reported as self_adjust.
                    contextData.Add("self_adjust", si[0].ToString());
                    WatchConstants.BatteryLevel batteryLevel = (Watch as ConnectingWatch).BatteryLevel;
                    contextData.Add("battery_info", HomeStatusUtilsUS9.CreateBatteryLevel4Mini(batteryLevel).ToString());

                    List<SelfUpdateStatus> selfUpdateStatus = mModel.SelfUpdateStatusList(Watch.Identifier);
                    // An empty string is sent when there is no update status, so the self_update
                    // key is always present for a connected watch.
                    string selfUpdate = "";
                    if (selfUpdateStatus.Count > 0)
                    {
                        selfUpdate = selfUpdateStatus.ElementAt(0).Version;
                    }
                    contextData.Add("self_update", selfUpdate);

                }
                adobeMobileAnalytics.TrackState(AdobeTrackState.StatusHome, contextData);
                // Cleared only after tracking, so each card instance reports StatusHome at most
                // once.
                mIsFirstVisit=false;
            }
        }

        /// <summary>
        /// The graph is cleared only when the whole page is leaving, so swiping between cards keeps
        /// its drawing.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnDisappearingStarted({0})", isPageTransition); 
            if (isPageTransition) 
            {
                mAdjustmentGraph.Clear();
            }
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// Click handlers are removed before their controls are nulled. The HomePage events are
        /// removed so later connection or battery events do not reach views that are now null.
        /// </summary>
        protected override void DisposeItem()
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.DisposeItem()");
            mAdjustView = null;
            mAdjustButton.Clicked -= AdjustButton_Clicked;
            mAdjustButton = null;
            mCorrectionLabel = null;
            mAdjustDateLabel = null;
            mAdjustTimeLabel = null;
            mAdjustmentGraph = null;
            mChargeView = null;
            mChargeButton.Clicked -= ChargeButton_Clicked;
            mChargeButton = null;
            mChargedBatteryMeter = null;
            mUpdateView = null;
            mUpdateButton.Clicked -= UpdateButton_Clicked;
            mUpdateButton = null;
            mUpdateVersionLabel = null;

            mHomePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            mHomePage.OnBatteryAnimation -= HomePage_OnBatteryAnimation;

            base.DisposeItem();
        }

        #region	Buttons&Labels

        private HomeButtonWithChevron mAdjustView;
        private DordarioCompoundControl mAdjustButton;
        private DordarioLabel mCorrectionLabel;
        private DordarioLabel mAdjustDateLabel;
        private DordarioLabel mAdjustTimeLabel;
        private DordarioHomeStatusGraphView mAdjustmentGraph;
        private HomeButtonWithChevron mChargeView;
        private DordarioCompoundControl mChargeButton;
        private DordarioBatteryMeter mChargedBatteryMeter;
        private HomeButtonWithChevron mUpdateView;
        private DordarioCompoundControl mUpdateButton;
        private DordarioLabel mUpdateVersionLabel;

        /// <summary>
        /// Each section adds a chevron view behind the watch, a transparent button above it
        /// (IsBehindWatch false) that later gets the same bounds, and the labels or graph or meter
        /// that belong to the section. Every view goes into Elements, which SaturateCardItemElement
        /// and AddWatchAnimations iterate.
        /// </summary>
        private void InitContent()
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.InitContent()");
            DordarioTheme mDordarioTheme = App.Model.AppTheme();
            mAdjustView = new HomeButtonWithChevron(AppResources.self_adjust);
            mAdjustView.AutomationId = "ATView_Adjust";
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mAdjustView });
            // Transparent, so the chevron view drawn underneath stays visible while this control
            // takes the taps.
            mAdjustButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Adjust",
                BackgroundColor = Color.Transparent,
            };
            mAdjustButton.Clicked += AdjustButton_Clicked;
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mAdjustButton });

            mCorrectionLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_AdjustCorrection",
                DesignFont = mDordarioTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                FontSize = 12,
                TextColor = mDordarioTheme.GetTextColor(AppTheme.COLOR_STATUS_CARD_TEXT),
                Text = AppResources.total_correction
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mCorrectionLabel });

            // A single space gives the label text until OnAppearingStarted sets a real date.
            mAdjustDateLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_AdjustDate",
                DesignFont = mDordarioTheme.GetDesignFont(AppTheme.FONT_ALPHA_MEDIUM),
                FontSize = 18,
                TextColor = mDordarioTheme.GetTextColor(AppTheme.COLOR_STATUS_CARD_TEXT),
                Text = " "
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mAdjustDateLabel });

            mAdjustTimeLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_AdjustTime",
                DesignFont = mDordarioTheme.GetDesignFont(AppTheme.FONT_ALPHA_MEDIUM),
                FontSize = 12,
                TextColor = mDordarioTheme.GetTextColor(AppTheme.COLOR_STATUS_CARD_TEXT),
                Text = " "
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mAdjustTimeLabel });

            // InputTransparent lets touches on the graph pass through to what lies beneath it.
            mAdjustmentGraph = new DordarioHomeStatusGraphView()
            {
                State = DordarioGraphView.GraphState.adjust,
                GraphFrame = "cmn_status_graphline",
                GraphMask = "cmn_status_graphmusk",
                GraphTodayPoint = "cmn_graph_point_blk",
                InputTransparent = true
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mAdjustmentGraph });

            mChargeView = new HomeButtonWithChevron(AppResources.self_charge);
            mChargeView.AutomationId = "ATView_Charge";
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mChargeView });
            mChargeButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Charge",
                BackgroundColor = Color.Transparent,
            };
            mChargeButton.Clicked += ChargeButton_Clicked;
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mChargeButton });
            // HeightRequest is set explicitly because LayoutContents adds it directly to position
            // the update section.
            mChargedBatteryMeter = new DordarioBatteryMeter
            {
                AutomationId = "ATLabel_ChargeLevel",
                State = DordarioBatteryMeter.MetterState.Charged,
                LeftGageImage = "cmn_icon_status_battery_left",
                CenterGageImage = "cmn_icon_status_battery_center",
                RightGageImage = "cmn_icon_status_battery_right",
                LeftGageImageLow = "cmn_icon_status_battery_left_red",
                HeightRequest = 10,
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mChargedBatteryMeter });

            mUpdateView = new HomeButtonWithChevron(AppResources.self_update);
            mUpdateView.AutomationId = "ATView_Update";
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mUpdateView });
            mUpdateButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Adjust",
                BackgroundColor = Color.Transparent,
            };
            mUpdateButton.Clicked += UpdateButton_Clicked;
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mUpdateButton });

            mUpdateVersionLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_UpdateDate",
                DesignFont = mDordarioTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                FontSize = 12,
                TextColor = mDordarioTheme.GetTextColor(AppTheme.COLOR_STATUS_CARD_TEXT)
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mUpdateVersionLabel });
        }

        /// <summary>
        /// Places the watch at the left and stacks the sections down a right column at x =
        /// parentWidth - 133. Each y is the previous y plus the measured label height, minus its
        /// font descent, plus a fixed gap.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            double lh;
            double H_MARGIN = 133;
            double widthOfAdjustmentGraph = parentWidth - H_MARGIN;

            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;
            // The watch is centred horizontally on x = 73 and vertically at 48% of the parent
            // height.
            double watchX = 73 - watchWidth / 2;
            double watchY = parentHeight * 0.48 - watchHeight / 2;
            WatchBounds = new Rectangle(watchX, watchY, watchWidth, watchHeight);

            // self_adjust

            double y = 82;
            // The chevron view and its button share the same rectangle, so the whole chevron area
            // is tappable; the target offsets shift the rectangle up and left.
            Rectangle bounds3 = new Rectangle(widthOfAdjustmentGraph - mAdjustView.TargetOffsetX, y - mAdjustView.TargetOffsetY, 148, 44);
            FindElement(mAdjustView).Bounds = bounds3;
            FindElement(mAdjustButton).Bounds = bounds3;

            // Places the correction label 17 below the chevron text's baseline, using text height
            // minus descent.
            double y2 = y + mAdjustView.TextHeight - mAdjustView.TextDecent + 17;
            FindElement(mCorrectionLabel).Bounds = new Rectangle(
                widthOfAdjustmentGraph,
                y2,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize);
            lh = dependencyUtils.GetHeight2(mCorrectionLabel);
            var heightCorrectLabelDescent = dependencyUtils.GetFontMetricsDescent(mCorrectionLabel.DesignFont, mCorrectionLabel.FontSize);

            // AdjustDateLabel
            double y3 = y2 + lh - heightCorrectLabelDescent + 9;
            FindElement(mAdjustDateLabel).Bounds = new Rectangle(
                widthOfAdjustmentGraph,
                y3,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize);
            lh = dependencyUtils.GetHeight2(mAdjustDateLabel);
            var heightAdjustDateLabelDescent = dependencyUtils.GetFontMetricsDescent(mAdjustDateLabel.DesignFont, mAdjustDateLabel.FontSize);

            // AdjustTimeLabel
            double y4 = y3 + lh - heightAdjustDateLabelDescent + 7;
            FindElement(mAdjustTimeLabel).Bounds = new Rectangle(
                widthOfAdjustmentGraph,
                y4,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize);

            // AdjustmentGraph
            double x5 = parentWidth - 235 - 15;
            // Measured from the chevron text baseline plus 60, then raised by 27 - descent + 7; a
            // descent of 4 gives a 30-unit raise. The graph is anchored 250 from the right edge
            // with a fixed height of 166.
            double y5 = (y + mAdjustView.TextHeight - mAdjustView.TextDecent + 60 - (27 - heightAdjustDateLabelDescent + 7));
            FindElement(mAdjustmentGraph).Bounds = new Rectangle(
                x5,
                y5,
                AbsoluteLayout.AutoSize,
                166);

            // self_charge
            lh = dependencyUtils.GetHeight2(mAdjustTimeLabel);
            var heightAdjustTimeLabelDescent = dependencyUtils.GetFontMetricsDescent(mAdjustTimeLabel.DesignFont, mAdjustTimeLabel.FontSize);
            // The charge section sits 176 below the time label on 16:9 screens and 150 otherwise.
            double y6 = y4 + lh - heightAdjustTimeLabelDescent + (mOblong ? 176 : 150);
            Rectangle bounds6 = new Rectangle(widthOfAdjustmentGraph - mChargeView.TargetOffsetX, y6 - mChargeView.TargetOffsetY, 148, 44);
            FindElement(mChargeView).Bounds = bounds6;
            FindElement(mChargeButton).Bounds = bounds6;

            // ChargedBatteryMeter
            double y7 = y6 + mChargeView.TextHeight - mChargeView.TextDecent + 17;
            FindElement(mChargedBatteryMeter).Bounds = new Rectangle(
                widthOfAdjustmentGraph,
                y7,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize);

            // self_update
            //mChargedBatteryMeter.HeightRequestとAbsoluteLayout.AutoSizeを組み合わせて使おうとしても正しくレイアウトされないので、
            //mChargedBatteryMeter.HeightRequestを明示的に指定する
            var d = mChargedBatteryMeter.HeightRequest;
            // A further 20, or 40 on 16:9 screens, separates the battery meter from the update
            // section.
            double y8 = y7 + d + (mOblong ? 40 : 20);
            Rectangle bounds8 = new Rectangle(widthOfAdjustmentGraph - mUpdateView.TargetOffsetX, y8 - mUpdateView.TargetOffsetY, 148, 44);
            FindElement(mUpdateView).Bounds = bounds8;
            FindElement(mUpdateButton).Bounds = bounds8;

            // UpdateVersionLabel
            double y9 = y8 + mUpdateView.TextHeight - mUpdateView.TextDecent + 17;
            FindElement(mUpdateVersionLabel).Bounds = new Rectangle(
                widthOfAdjustmentGraph,
                y9,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize);
        }

        /// <summary>
        /// On connect, graph data and animation are re-armed for the next appearance. On
        /// disconnect, the card is redrawn at the non-connected opacities and the watch view is
        /// reset as if an appearing transition had finished.
        /// </summary>
        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.HomePage_OnConnectionStateChanged({0})", isConnected);  
            if (isConnected)
            {
                mIsNeedGraphData = true;
                mIsNeedAnimation = true;
                if (mChargedBatteryMeter != null)
                {
                    // Null checks guard the meter, which DisposeItem sets to null.
                    mChargedBatteryMeter.IsVisible = true;
                }
            } 
            else 
            {
                if (mChargedBatteryMeter != null)
                {
                    //カードが白く見える再現するので、MetterState.Chargedがつながらなかったときは、BatteryMeterを非表示にする
                    mChargedBatteryMeter.IsVisible = false;
                }
                // Now dims to non-connected levels: labels 0.25, graph 0.5, battery meter 0.
                SaturateCardItemElement(null, 1);
                OnTransitionAnimationFinished(true);
            }
        }

        /// <summary>
        /// Applies the value straight to the meter's opacity with no null check, so it relies on
        /// DisposeItem having unsubscribed first.
        /// </summary>
        private void HomePage_OnBatteryAnimation(double aValue)
        {
            mChargedBatteryMeter.Opacity = aValue;
        }

        private void AdjustButton_Clicked(object sender, System.EventArgs e)
        {
            // Watch is passed as it is at click time and may be null.
            HomeSatusPage page = new HomeSatusPage(HomeSatusPage.DisplayMode.Adjust, mOblong, Watch);
            mHomePage.Navigation.Push(page);
        }

        private void ChargeButton_Clicked(object sender, System.EventArgs e)
        {
            HomeSatusPage page = new HomeSatusPage(HomeSatusPage.DisplayMode.Charge, mOblong, Watch);
            mHomePage.Navigation.Push(page);
        }

        private void UpdateButton_Clicked(object sender, System.EventArgs e)
        {
            HomeSatusPage page = new HomeSatusPage(HomeSatusPage.DisplayMode.Update, mOblong, Watch);
            mHomePage.Navigation.Push(page);
        }
        #endregion

        /// <summary>
        /// On an animated appearance, the watch menu is prepared and two animations from 0 to 1 are
        /// added: one fades the watch menu mode and one raises saturation. A non-animated
        /// appearance adds nothing. A disappearance adds a saturation animation only when aAnimate
        /// is false.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);  
            base.InitTransitionAnimations(willAppear, aAnimate);
            if (willAppear)
            {
                if (!aAnimate)
                {
                    return;
                }
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_StatusTop);

                CardAnimation wa = new CardAnimation(0, 1, (o) => { CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop, o); });
                AddPageCardAnimation(wa);

                CardAnimation ca = new CardAnimation(0, 1, (o) => { SaturateCardItemElement(null, o); });
                AddPageCardAnimation(ca);
            }
            else
            {
                if (aAnimate)
                {
                    return;
                }
                CardAnimation ca = new CardAnimation(0, 1, (o) => { SaturateCardItemElement(null, o); }, 1, 0);
                AddPageCardAnimation(ca);
            }
        }

        /// <summary>
        /// On appearance, the watch view is put back to opacity 1, no horizontal shift and the
        /// status menu mode, and all elements get full opacity; on disappearance, every element
        /// goes to opacity 0.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.OnTransitionAnimationFinished({0})", willAppear);  
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                WatchView watchView = CardNavigation.WatchView;
                watchView.Opacity = 1;
                watchView.TranslationX = 0;
                watchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop);

                SaturateCardItemElement(null, 1);
            }
            else
            {
                SaturateCardItemElement(null, 0);
            }
        }

        /// <summary>
        /// Adds three child animations whose millisecond marks are divided by aDuration to give
        /// fractions of the parent; with aDuration 4500, the watch shift runs from about 0.27 to
        /// 0.51. Every element starts at opacity 0.
        /// </summary>
        internal void AddWatchAnimations(Animation aAnimation, double aDuration)
        {
            DORDARIO_Lib.Log.Debug("", "HomeStatusCard.AddWatchAnimations(aAnimation, {0})", aDuration);  
            SaturateCardItemElement(null, 0);

            WatchView watchView = CardNavigation.WatchView;

            // watchView should shift toward screen center
            double watchDx = (mHomePage.Navigation.ContentsArea.Width - watchView.BODY_WIDTH) / 2 - WatchBounds.Left;
            aAnimation.Add(1200 / aDuration, 2300 / aDuration,
                new Animation(
                    (p) =>
                    {
                        watchView.TranslationX = watchDx * p;
                    },
                    1, 0,
                    Easing.CubicInOut,
                    () =>
                    {
                        AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
                    })
            );

            // de-saturate elements quickly behind the watch
            double height = mHomePage.Navigation.ContentsArea.Height;
            // Sweeps y from 0 to twice the content height. An element whose top is above y gets
            // opacity (y - elemY) / height, capped by its mode limit. For example, with height 600
            // an element at Y 150 is at 0.5 when y = 450 and reaches 1 when y = 750; the finish
            // callback sets every element to full.
            aAnimation.Add(1200 / aDuration, 4500 / aDuration,
                new Animation(
                    (y) =>
                    {
                        foreach (CardItemElement element in Elements)
                        {
                            double elemY = element.Bounds.Y;

                            if (y >= elemY)
                            {
                                double opacity = (y - elemY) / height;

                                SaturateCardItemElement(element, opacity);
                            }
                        }
                    },
                    0, height * 2,
                    Easing.CubicInOut,
                    () =>
                    {
                        SaturateCardItemElement(null, 1);
                    })
            );
            // The callback does nothing, so this child acts as a timer: at its finish, 1500 ms in,
            // the graph is cleared and the graph and battery animations start.
            aAnimation.Add(0 / aDuration, 1500 / aDuration,
                new Animation(
                    (t) =>
                    {
                        //NOP
                    },
                    0, 1,
                    Easing.Linear,
                    () =>
                    {
                        mAdjustmentGraph.Clear();
                        mAdjustmentGraph.StartAnimation();
                        mChargedBatteryMeter.StartAnimation();
                    })
            );

        }

        /// <summary>
        /// Treated the same as a completed appearing transition, so the watch view and element
        /// opacities end in their final state.
        /// </summary>
        internal void OnAppearingAnimationAborted()
        {
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// Each view has a cap: 1 for views outside targetViews, and for targetViews 1 when
        /// connected or 0.25 otherwise; the graph's cap is 1 or 0.5 and the meter's 1 or 0. The
        /// result is Math.Min(cap, aOpacity). For example, with a registered watch and aOpacity
        /// 0.8, the chevrons get 0.8, the labels 0.25, the graph 0.5 and the meter 0. A null
        /// element applies this to all of Elements.
        /// </summary>
        private void SaturateCardItemElement(CardItemElement aElement, double aOpacity)
        {
            View[] targetViews = { mCorrectionLabel, mAdjustDateLabel, mAdjustTimeLabel, mChargedBatteryMeter, mUpdateVersionLabel };
            DisplayMode mode;
            double lightOpacity;
            // Any watch that is not a ConnectingWatch, including a null Watch, takes the dimmed
            // limits.
            if (Watch is ConnectingWatch) 
            {
                mode = DisplayMode.Connected;
                lightOpacity = 1;
            } 
            else 
            {
                mode = DisplayMode.Unconnect;
                lightOpacity = 0.25;
            }

            if (aElement != null)
            {
                double opacity = Array.IndexOf(targetViews, aElement.View) < 0 ? 1 : lightOpacity;
                if (aElement.View == mAdjustmentGraph) 
                {
                    opacity = mode == DisplayMode.Connected ? 1 : 0.5;
                } 
                else if (aElement.View == mChargedBatteryMeter) 
                {
                    opacity = mode == DisplayMode.Connected ? 1 : 0;
                }
                double opacity2 = Math.Min(opacity, aOpacity);
                aElement.View.Opacity = opacity2;
            }
            else
            {
                foreach (CardItemElement element in Elements)
                {
                    double opacity = Array.IndexOf(targetViews, element.View) < 0 ? 1 : lightOpacity;
                    if (element.View == mAdjustmentGraph) 
                    {
                        opacity = mode == DisplayMode.Connected ? 1 : 0.5;
                    } 
                    else if (element.View == mChargedBatteryMeter) 
                    {
                        opacity = mode == DisplayMode.Connected ? 1 : 0;
                    }
                    double opacity2 = Math.Min(opacity, aOpacity);
                    element.View.Opacity = opacity2;
                }
            }
        }
    }
}
