using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using SyvoVik.StepTracker.Native;
using AdobeAnalytics;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Interval card.
    /// </summary>
    public class HomeIntervalCardQXSA8 : CardItem
    {
        //////////////////////////////////////////////////////////////////////
        // Declare

        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Data of interval to be displayed.
        /// </summary>
        private IntervalData mIntervalDisplayData;
        /// <summary>
        /// Queried on every click and on each appearance for the current watch. Its Identifier is
        /// passed to each page opened, and whether it is a ConnectingWatch decides the navigation
        /// bar background and the data-difference button.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Recomputed at the start of each OnAppearingStarted: true when no data has been received
        /// or the received data is marked Invalid. It picks the no-log layout and halves the
        /// share-log and detail button opacities.
        /// </summary>
        private bool IsNoData { get; set; }

        private DordarioImage mBackground;
        /// <summary>
        /// Ring graph whose Items are replaced by each data or no-log layout. Its Animate value
        /// runs from 0 to 1 during the show animation.
        /// </summary>
        private IntervalGraphViewQXSA8 mGraphView;
        /// <summary>
        /// Rebuilt on every layout pass and handed to the graph. It holds only the slots whose
        /// value is zero or more.
        /// </summary>
        private List<IntervalGraphViewQXSA8.GraphItem> mGraphItem;
        private DordarioCompoundControl mShareLogButton;
        private IntervalNameView mIntervalLabel;
        private TotalTimeView mTotalTimeView;
        private IntervalInfoView mIntervalInfoView;
        private DordarioAnimatableImage mIntervalInfoImage;
        private DordarioCompoundControl mDetailButton;
        private DordarioCompoundControl mAllIntervalButton;
        /// <summary>
        /// Non-null only while the data-difference button sits in the navigation bar title. It is
        /// created in OnAppearingFinished and cleared, with a matching PopTitleView, on the next
        /// OnAppearingFinished or in OnDisappearingStarted.
        /// </summary>
        private DordarioCompoundControl mWatchDataDiffButton;
        /// <summary>
        /// Has no children of its own. It is given the same bounds as the graph and shares the
        /// detail handler, so a tap on the ring opens the detail page like the detail button does.
        /// </summary>
        private DordarioCompoundControl mInnerGraphButton;

        /// <summary>
        /// True from InitTransitionAnimations until OnTransitionAnimationFinished. While it is set,
        /// UpdateDisplayed changes only IsEnabled and leaves button opacities to the running
        /// animations.
        /// </summary>
        private bool mIsAnimation;
        /// <summary>
        /// Last value passed to UpdateDisplayed. It is read when opacities are computed, both in
        /// the layouts and in the animations.
        /// </summary>
        private bool mIsDisplayed;
        /// <summary>
        /// False from construction and again from OnDisappearingStarted, and true once
        /// OnAppearingStarted has filled the views. UpdateDisplayed touches the buttons only when
        /// it is true.
        /// </summary>
        private bool mIsReadyLayout;
        /// <summary>
        /// Set when UpdateDisplayed arrives before layout is ready, so that OnAppearingStarted
        /// replays it with the stored mIsDisplayed. It is cleared on disappearing.
        /// </summary>
        private bool mIsUpdateView;

        private CardNavigationControl mCardNavigation;
        public override CardNavigationControl CardNavigation
        {
            get { return mCardNavigation; }
            set { mCardNavigation = value; }
        }

        //////////////////////////////////////////////////////////////////////
        // Method

        /// <summary>
        /// Initializes a new instance of the <see cref="ObvaLix.HomeIntervalCardQXSA8"/> class.
        /// </summary>
        public HomeIntervalCardQXSA8(IWatchProvider watchProvider)
        {
            // Stored before InitContent runs. The click handlers and the appearance callbacks call
            // it later.
            mWatchProvider = watchProvider;

            // Tab title and off-state image are resource names, with the tab title size given as
            // 32 by 12.
            TabTitle = "cmn_st_navi_interval";
            TabTitleOffImage = "cmn_st_navi_interval_off";
            TabTitleWidth = 32;
            TabTitleHeight = 12;

            // Durations in milliseconds. PageShowAnimDuration and PageHideAnimDuration are the
            // denominators that turn each animation's millisecond window into the 0 to 1 fractions
            // CardAnimation takes.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1300;
            PageHideAnimDuration = 300;

            // Builds every permanent element now. Their bounds are assigned only later, in
            // LayoutContents.
            InitContent();
        }

        /// <summary>
        /// Inits the content.
        /// </summary>
        private void InitContent()
        {
            // Elements are added to the base card in this order, each with an IsBehindWatch flag
            // passed on to CardItem.
            Log.Debug("", "HomeIntervalCardQXSA8.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            mBackground = new DordarioImage()
            {
                Source = "qx_sa8_intervalbg"
            };
            // The background image is registered first, behind the watch.
            Elements.Add(new CardItemElement()
            {
                IsBehindWatch = true,
                View = mBackground
            });

            // The graph starts with AnimationPosition 0 and no items until a layout pass calls
            // SetItems.
            mGraphView = new IntervalGraphViewQXSA8();
            mGraphView.AutomationId = "ATView_CircleGraph";
            // Graph starts at animation position 0.
            mGraphView.AnimationPosition = 0;
            Elements.Add(new CardItemElement()
            {
                View = mGraphView
            });

            mShareLogButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_ShareLog",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_sharelog"
                    }
                }
            };
            // The Clicked handlers attached in this method are detached again in DisposeItem
            // before the fields are nulled.
            mShareLogButton.Clicked += MShareLogButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mShareLogButton,
                IsBehindWatch = false
            });

            mIntervalLabel = new IntervalNameView();
            Elements.Add(new CardItemElement()
            {
                View = mIntervalLabel,
                IsBehindWatch = true
            });

            mIntervalInfoView = new IntervalInfoView();
            Elements.Add(new CardItemElement()
            {
                View = mIntervalInfoView,
                IsBehindWatch = true
            });

            mTotalTimeView = new TotalTimeView();
            Elements.Add(new CardItemElement()
            {
                View = mTotalTimeView,
                IsBehindWatch = true
            });

            // The 72 by 82 size matches the bounds given in LayoutContents. The show animation
            // reveals this image by widening its ClippingRect.
            mIntervalInfoImage = new DordarioAnimatableImage(72, 82) 
            {
                Source = "qx_sa8_interval_info"
            };
            Elements.Add(new CardItemElement()
            {
                View = mIntervalInfoImage
            });

            mDetailButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Detail",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_detail"
                    }
                }
            };
            mDetailButton.Clicked += MDetailButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mDetailButton,
                IsBehindWatch = false
            });

            mAllIntervalButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_AllInterval",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_all_interval"
                    }
                }
            };
            mAllIntervalButton.Clicked += MAllIntervalButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mAllIntervalButton,
                IsBehindWatch = false
            });

            mInnerGraphButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_InnerGraph"
            };

            // Shares MDetailButton_Clicked with the detail button, so both taps log the same
            // analytics action and open the same page.
            mInnerGraphButton.Clicked += MDetailButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mInnerGraphButton,
                IsBehindWatch = false
            });

            // Layout is not ready until the first OnAppearingStarted, so UpdateDisplayed calls
            // before then are only recorded.
            mIsReadyLayout = false;
        }

        // Event

        private void MShareLogButton_Clicked(object sender, EventArgs e)
        {
            // Clears this App.Model flag before navigating away. The other three handlers do the
            // same.
            App.Model.IsShouldReturnHomeFromTF = false;

            // Navigation goes through CardNavigation.Owner, so CardNavigation must be assigned
            // before any button can be tapped.
            CardNavigation.Owner.ShowShareLogQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MDetailButton_Clicked(object sender, EventArgs e)
        {
            // Records an analytics action before the detail page opens. Taps on the inner graph
            // button log it too.
            AdobeMobileAnalytics adobeInstance = AdobeMobileAnalytics.Instance;
            adobeInstance.ActionTimerDetail();

            App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowIntervalDetailQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MAllIntervalButton_Clicked(object sender, EventArgs e)
        {
            // Records the settings analytics action before the interval list opens.
            AdobeMobileAnalytics adobeInstance = AdobeMobileAnalytics.Instance;
            adobeInstance.ActionTimerSetting();

            App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowIntervalListQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MWatchDataDiffButton_Clicked(object sender, EventArgs e)
        {
            // Opened only from the red data-difference button created in OnAppearingFinished.
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowIntervalDifferenceDialogQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        // CardItem

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            // Sizes come from the parent. Most y values are fixed points shifted by the status bar
            // offset.
            Log.Debug("", "HomeIntervalCardQXSA8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            // The base class lays out first. This override then assigns bounds to each element it
            // added.
            base.LayoutContents(parentWidth, parentHeight);

            // Shifts fixed-position items down when the status bar is taller than 20. A 20-point
            // bar gives an offset of 0, and a 44-point bar gives 24.
            double statusBarOffset = DordarioViewConstants.STATUS_BAR_HEIGHT - 20.0;
            // Centres the watch horizontally and centres it vertically on y = 200, whatever the
            // parent height.
            WatchBounds = new Rectangle(
                (parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                200.0 - CardNavigation.WATCH_HEIGHT / 2,
                CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            //背景部品エリア
            double scaleWidth = 4 * parentWidth / 4;
            // The background is full width and 1.25 times as tall as the parent is wide. For
            // example, a 320 width gives a 400 height, placed at y 110 plus the offset.
            double scaleHeight = 5 * parentWidth / 4;
            Rectangle textImageBackGroundRect = new Rectangle(
                0,
                110.0 + statusBarOffset,
                scaleWidth, scaleHeight);
            FindElement(mBackground).Bounds = textImageBackGroundRect;

            //インターバルグラフエリア
            double innerGraphWidth = parentWidth - 25 - 98;
            // Graph top is the background top plus two spacings scaled from the parent width. For
            // a 375 width: innerGraphWidth = 252, the top space is 116*252/320 ≈ 91.4, scaleHeight
            // is 468.75, and the bottom space is 277*468.75/786 − 98 ≈ 67.2. The graph then starts
            // at about 268.6 plus the offset.
            double innerGraphTopTotalTimeSpace = 116 * innerGraphWidth / 320;
            double innerGraphBottomTotalTimeSpace = 277 * scaleHeight / 786 - 98;
            double innerGraphTop = textImageBackGroundRect.Y + innerGraphTopTotalTimeSpace + innerGraphBottomTotalTimeSpace;

            // A 196 by 196 square whose right edge sits 25 points from the parent's right edge. A
            // 375 width puts its x at 154.
            Rectangle innerGraphRect = new Rectangle(
                parentWidth - 25 - 196,
                innerGraphTop,
                196, 196);
            FindElement(mGraphView).Bounds = innerGraphRect;

            // The share-log button sits at the top left, above the interval name.
            Rectangle shareButtonRect = new Rectangle(
                15,
                61.0 + statusBarOffset,
                118, 20);
            FindElement(mShareLogButton).Bounds = shareButtonRect;

            // Interval階層
            Rectangle intervalLabelRect = new Rectangle(
                15,
                110.0 + statusBarOffset,
                210, 17);
            FindElement(mIntervalLabel).Bounds = intervalLabelRect;
            // Each child view is given its bounds first and then asked to lay out its own content
            // inside them.
            mIntervalLabel.LayoutContent(intervalLabelRect.Width, intervalLabelRect.Height);

            //Interval時間表示
            double intervalInfoTop = 134.0 + statusBarOffset;
            // Interval time and set count block on the left, starting 134 points plus the offset
            // down.
            Rectangle intervalInfoRect = new Rectangle(
                15,
                intervalInfoTop,
                165, 97);

            FindElement(mIntervalInfoView).Bounds = intervalInfoRect;
            // IntervalInfoView.LayoutContent ignores these arguments. It places its parts from the
            // widths that CreateNumberView computed.
            mIntervalInfoView.LayoutContent(intervalInfoRect.Width, intervalInfoRect.Height);

            //トータル時間表示
            double intervalTotalTop = intervalInfoRect.Y + 97 + 15 - 3;
            // Starts 12 points below the info block's 97-point height: 134 + 97 + 12 = 243 plus
            // the offset.
            Rectangle intervalTotalRect = new Rectangle(
                15,
                intervalTotalTop,
                130, 21);

            FindElement(mTotalTimeView).Bounds = intervalTotalRect;
            mTotalTimeView.LayoutContent(intervalTotalRect.Width, intervalTotalRect.Height);

            // The info image is pinned to the left edge at 284 plus the offset, with a size that
            // matches its constructor.
            Rectangle intervalInfoImageRect = new Rectangle(
                0,
                284.0 + statusBarOffset,
                72, 82);
            FindElement(mIntervalInfoImage).Bounds = intervalInfoImageRect;

            // Buttons are placed from the bottom. With a 667 height, the detail button sits at y
            // 550 and the all-interval button 35 lower at 585, ending at 605.
            double buttonOffset = parentHeight - 40 - 22 - 20 - 15 - 20;
            Rectangle detailButtonRect = new Rectangle(
                parentWidth - 15 - 80,
                buttonOffset,
                80, 20);
            FindElement(mDetailButton).Bounds = detailButtonRect;

            // Moves down 35 points for the second button: its 20-point height plus a 15-point gap.
            buttonOffset += 35;
            Rectangle allIntervalButtonRect = new Rectangle(
                parentWidth - 15 - 114,
                buttonOffset,
                114, 20);
            FindElement(mAllIntervalButton).Bounds = allIntervalButtonRect;

            // The transparent inner graph button covers exactly the graph's rectangle.
            FindElement(mInnerGraphButton).Bounds = innerGraphRect;
        }

        /// <summary>
        /// Called when appearing started.
        /// </summary>
        /// <param name="isPageTransition">If set to <c>true</c> is page transition.</param>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            // Runs before the show animation. It fills every view from the data stored by
            // UpdateData.
            Log.Debug("", "HomeIntervalCardQXSA8.OnAppearingStarted({0})", isPageTransition);

            // Call base method.
            base.OnAppearingStarted(isPageTransition);

            // Null when the navigation control is some other subclass. In that case the navigation
            // bar background step below is skipped.
            CardNavigationControlQXSA8 cardNavigationQXSA8 = CardNavigation as CardNavigationControlQXSA8;
            // The watch view is made fully transparent each time this card starts appearing.
            CardNavigation.WatchView.Opacity = 0;

            // IsNoData must be set before either layout, because both use it for button opacities.
            IsNoData = (mIntervalDisplayData == null || mIntervalDisplayData.Invalid);
            if (!IsNoData)
            {
                // The data path enables detail and the inner graph. The no-log path disables them
                // and shows "---" with zero times.
                UpdateDataAndLayout(isPageTransition);
            }
            else
            {
                UpdateDataAndLayoutForNoLog(isPageTransition);
            }

            if (cardNavigationQXSA8 != null)
            {
                IWatch watch = mWatchProvider.GetWatch();
                bool isConnect = watch is ConnectingWatch;

                // Same condition that creates the data-difference button in OnAppearingFinished,
                // so the bar background and that button show together.
                cardNavigationQXSA8.IsVisibleNavigationBarBackground = mIntervalDisplayData != null && mIntervalDisplayData.IsWatchDataDiff && isConnect;
            }

            // Only now can UpdateDisplayed change buttons. A call that came while layout was not
            // ready is replayed with the latest stored display flag.
            mIsReadyLayout = true;
            if (mIsUpdateView)
            {
                UpdateDisplayed(mIsDisplayed);
            }
        }

        public override void OnAppearingFinished()
        {
            // Runs after appearing, when the navigation bar title can take the data-difference
            // button.
            Log.Debug("", "HomeIntervalCardQXSA8.OnAppearingFinished()");

            base.OnAppearingFinished();

            CardNavigationControlQXSA8 cardNavigationQXSA8 = CardNavigation as CardNavigationControlQXSA8;

            // Removes a button left from an earlier appearance before a new one may be pushed, so
            // each PushTitleView is matched by one PopTitleView.
            if (mWatchDataDiffButton != null)
            {
                mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;

                CardNavigation.Owner.NavigationBar.PopTitleView();

                mWatchDataDiffButton = null;
            }

            // The watch is fetched again here and not taken from OnAppearingStarted, so a change
            // in connection between the two calls is seen.
            IWatch watch = mWatchProvider.GetWatch();
            bool isConnect = watch is ConnectingWatch;

            //時間経過があった場合
            if (mIntervalDisplayData != null && mIntervalDisplayData.IsWatchDataDiff && isConnect)
            {
                // Red, centred text. Its measured width sets the button width below.
                DordarioLabel watchDataDiffLabel = new DordarioLabel()
                {
                    Text = AppResources.watch_edit_data_available,
                    FontSize = 12,
                    TextColor = Color.FromRgb(237, 42, 29),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                // Width of the text at this font. The layout bounds add 30 points of padding
                // around it, with a fixed 42-point height.
                double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(watchDataDiffLabel);

                // Only X and Y are proportional, so 0.5, 0.5 centres the label while its width and
                // height stay absolute.
                AbsoluteLayout.SetLayoutFlags(watchDataDiffLabel,
                                              AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(watchDataDiffLabel, new Rectangle(0.5, 0.5, labelWidth + 30, 42));

                // Wraps the label in a tappable control that opens the difference dialog.
                mWatchDataDiffButton = new DordarioCompoundControl { AutomationId = "ATButton_WatchDataDiff",
                    Children =
                    {
                        watchDataDiffLabel
                    }
                };
                mWatchDataDiffButton.Clicked += MWatchDataDiffButton_Clicked;
                // The button is registered as a card element and also pushed into the navigation
                // bar title.
                Elements.Add(new CardItemElement()
                {
                    View = mWatchDataDiffButton,
                    IsBehindWatch = false
                });
                CardNavigation.Owner.NavigationBar.PushTitleView(mWatchDataDiffButton);
            }
        }

        /// <summary>
        /// Only stores data. The views change at the next OnAppearingStarted, which chooses between
        /// the data and no-log layouts.
        /// </summary>
        public void UpdateData(WatchIFReceptorOutput watchIFReceptorOutput)
        {
            // Native watch record. It is a different type from the private IntervalData declared
            // in this class.
            SyvoVik.StepTracker.Native.IntervalData aIntervalData = watchIFReceptorOutput.IntervalData;

            // A fresh object on each call, so no field from an earlier read carries over.
            mIntervalDisplayData = new IntervalData();

            // differenceDialog.
            mIntervalDisplayData.IsWatchDataDiff = watchIFReceptorOutput.IsWatchDataDiffInterval;

            // Title.
            mIntervalDisplayData.Title = ((aIntervalData.Title != null) ? aIntervalData.Title : "");

            // ラウンド回数.
            mIntervalDisplayData.Count = aIntervalData.SetCount;

            // 計測時間.
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() TotalTime = {0}", aIntervalData.TotalTime);
            // The raw values are logged before parsing, so they can be compared with the parsed
            // values stored next.
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() GrossTime = {0}", aIntervalData.GrossTime);
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() Item1Val = {0}", aIntervalData.Item1Val);
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() Item2Val = {0}", aIntervalData.Item2Val);
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() Item3Val = {0}", aIntervalData.Item3Val);
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() Item4Val = {0}", aIntervalData.Item4Val);
            Log.Debug(string.Empty, "HomeIntervalCardQXSA8.UpdateData() Item5Val = {0}", aIntervalData.Item5Val);

            // Times are parsed to long by AppModel.ParseTime. A negative result is treated as no
            // value later: graph items skip it and the time views show 0.
            mIntervalDisplayData.TotalTime = AppModel.ParseTime(aIntervalData.TotalTime);
            mIntervalDisplayData.GrossTime = AppModel.ParseTime(aIntervalData.GrossTime);

            // Five fixed slots, filled from Item1 to Item5. Each id picks a graph colour through
            // ConvertColor.
            mIntervalDisplayData.ItemId[0] = (int)aIntervalData.Item1Id;
            mIntervalDisplayData.ItemId[1] = (int)aIntervalData.Item2Id;
            mIntervalDisplayData.ItemId[2] = (int)aIntervalData.Item3Id;
            mIntervalDisplayData.ItemId[3] = (int)aIntervalData.Item4Id;
            mIntervalDisplayData.ItemId[4] = (int)aIntervalData.Item5Id;

            // Values for the same five slots. Slot i of ItemVal pairs with slot i of ItemId.
            mIntervalDisplayData.ItemVal[0] = AppModel.ParseTime(aIntervalData.Item1Val);
            mIntervalDisplayData.ItemVal[1] = AppModel.ParseTime(aIntervalData.Item2Val);
            mIntervalDisplayData.ItemVal[2] = AppModel.ParseTime(aIntervalData.Item3Val);
            mIntervalDisplayData.ItemVal[3] = AppModel.ParseTime(aIntervalData.Item4Val);
            mIntervalDisplayData.ItemVal[4] = AppModel.ParseTime(aIntervalData.Item5Val);

            // Copied last. Together with a null object, this flag decides IsNoData.
            mIntervalDisplayData.Invalid = aIntervalData.Invalid;
        }

        /// <summary>
        /// Called from outside to say whether the card is currently displayed. It enables the
        /// share-log button and sets the visible button opacities.
        /// </summary>
        public void UpdateDisplayed(bool isDisplayed)
        {
            // Stored even when layout is not ready, so a later replay from OnAppearingStarted uses
            // the newest value.
            mIsDisplayed = isDisplayed;

            if (mIsReadyLayout)
            {
                // Share log is usable only when there is data and the card is displayed.
                mShareLogButton.IsEnabled = (!IsNoData && mIsDisplayed);

                if (!mIsAnimation)
                {
                    // Opacity is 0 when not displayed, 0.5 when displayed without data, and 1 when
                    // displayed with data.
                    double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1f) : 0.0;
                    mShareLogButton.Opacity = opacityDisplayed;

                    // Follows IsEnabled as set by the last layout: 1 after the data layout and 0.5
                    // after the no-log layout.
                    double shareLogButtonOpacity = mDetailButton.IsEnabled ? 1.0f : 0.5f;
                    mDetailButton.Opacity = shareLogButtonOpacity;
                }
            }
            else
            {
                // Layout not ready yet, so the call is recorded and replayed at the end of
                // OnAppearingStarted.
                mIsUpdateView = true;
            }
        }

        // 描画関連

        /// <summary>
        /// Update data and layout.
        /// </summary>
        private void UpdateDataAndLayout(bool isPageTransition)
        {
            // 値が0未満のグラフを省く
            mGraphItem = new List<IntervalGraphViewQXSA8.GraphItem>();
            // No keeps the slot number from 1 to 5 even when earlier slots are skipped. For
            // example, values {30, −1, 45, −1, −1} give items numbered 1 and 3. The zero-or-more
            // check also keeps the uint cast from wrapping a negative value.
            for (int i = 0; i < mIntervalDisplayData.ItemVal.Length; i++)
            {
                if (mIntervalDisplayData.ItemVal[i] >= 0)
                {
                    mGraphItem.Add(new IntervalGraphViewQXSA8.GraphItem()
                    {
                        No = i + 1,
                        Color = ConvertColor(mIntervalDisplayData.ItemId[i]),
                        Value = (uint)mIntervalDisplayData.ItemVal[i]
                    });
                }
            }
            // The graph receives the filtered list. The show animation later reads its last item.
            mGraphView.SetItems(mGraphItem);

            // Name(Interval階層).
            string intervalName = mIntervalDisplayData.Title;
            // An empty title is shown as "---".
            if (intervalName == "")
            {
                intervalName = "---";
            }
            mIntervalLabel.Name = intervalName;
            // The label is laid out again so its measured size follows the new name. Names longer
            // than 17 characters are cut there.
            mIntervalLabel.LayoutContent(mIntervalLabel.Width, mIntervalLabel.Height);

            // Interval&Set時間.
            mIntervalInfoView.IntervalTime = (mIntervalDisplayData.TotalTime >= 0) ? (int)mIntervalDisplayData.TotalTime : 0;
            // Negative TotalTime has already become 0 above. Count goes to SetTimes, whose setter
            // clamps negatives and rebuilds the digit images only when the value changes.
            mIntervalInfoView.SetTimes = mIntervalDisplayData.Count;
            // Width comes from the digits just built by CreateNumberView, and 97 is the block
            // height used in LayoutContents.
            mIntervalInfoView.LayoutContent(mIntervalInfoView.mIntervalTimeViewWidth, 97);

            // Total時間.
            mTotalTimeView.TotalTime = (mIntervalDisplayData.GrossTime >= 0) ? (int)mIntervalDisplayData.GrossTime : 0;
            // Negative GrossTime is shown as 0. The label text changes only when the value
            // differs.
            mTotalTimeView.LayoutContent(mTotalTimeView.Width, mTotalTimeView.Height);
            
            // Outside a page transition, enabling follows the display flag now. During a
            // transition the button is instead given its opacity below.
            if (!isPageTransition)
            {
                mShareLogButton.IsEnabled = mIsDisplayed;
            }
            // Both ways into the detail page are enabled whenever data exists.
            mDetailButton.IsEnabled = true;
            mInnerGraphButton.IsEnabled = true;

            // During a page transition the button opacities are set here, since the
            // UpdateDisplayed replay may not change them.
            if (isPageTransition)
            {
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1f) : 0.0;
                mShareLogButton.Opacity = opacityDisplayed;

                double detailButtonOpacity = mDetailButton.IsEnabled ? 1.0f : 0.5f;
                mDetailButton.Opacity = detailButtonOpacity;
            }
        }

        /// <summary>
        /// Converts the color.
        /// </summary>
        /// <returns>The color.</returns>
        /// <param name="color">Color.</param>
        private Color ConvertColor(int color)
        {
            // Falls back to GraphColor1 for any id other than 0 to 3.
            Color convertColor = IntervalGraphViewQXSA8.GraphColor1;

            // Maps id 0 to GraphColor1, 1 to GraphColor2, 2 to GraphColor4 and 3 to GraphColor3.
            switch (color)
            {
                case 0://1
                    convertColor = IntervalGraphViewQXSA8.GraphColor1;
                    break;
                case 1://2
                    convertColor = IntervalGraphViewQXSA8.GraphColor2;
                    break;
                case 2://3
                    convertColor = IntervalGraphViewQXSA8.GraphColor4;
                    break;
                case 3://4
                    convertColor = IntervalGraphViewQXSA8.GraphColor3;
                    break;
            }

            return convertColor;
        }

        /// <summary>
        /// Update data and layout for no log.
        /// </summary>
        public void UpdateDataAndLayoutForNoLog(bool isPageTransition)
        {
            // An empty list clears the ring, and the show animation then sweeps its full range.
            mGraphItem = new List<IntervalGraphViewQXSA8.GraphItem>();
            mGraphView.SetItems(mGraphItem);

            // Name(Interval階層).
            mIntervalLabel.Name = "---";
            // With no log the name is the fixed "---", and it is laid out so its size is measured.
            mIntervalLabel.LayoutContent(mIntervalLabel.Width, mIntervalLabel.Height);

            // Interval&Set時間.
            mIntervalInfoView.IntervalTime = 0;
            // Zero times render as 0:00'00" in digit images. Setting the same value again does not
            // rebuild them.
            mIntervalInfoView.SetTimes = 0;
            mIntervalInfoView.LayoutContent(mIntervalInfoView.mIntervalTimeViewWidth, 97);

            // Total時間.
            mTotalTimeView.TotalTime = 0;
            // Total label becomes 0:00'00".
            mTotalTimeView.LayoutContent(mTotalTimeView.Width, mTotalTimeView.Height);

            if (!isPageTransition)
            {
                // Outside a transition the share-log button is disabled. UpdateDisplayed also
                // keeps it disabled while IsNoData holds.
                mShareLogButton.IsEnabled = false;
            }
            // Detail and the inner graph tap are disabled, so the detail button shows at 0.5
            // opacity.
            mDetailButton.IsEnabled = false;
            mInnerGraphButton.IsEnabled = false;

            // Same transition-time opacity step as the data layout. Here IsNoData is true, so
            // displayed gives 0.5.
            if (isPageTransition)
            {
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1f) : 0.0;
                mShareLogButton.Opacity = opacityDisplayed;

                double detailButtonOpacity = mDetailButton.IsEnabled ? 1.0f : 0.5f;
                mDetailButton.Opacity = detailButtonOpacity;
            }
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        protected override void DisposeItem()
        {
            // 共通オブジェクトのDisposeはベースクラス側で実施する.

            mShareLogButton.Clicked -= MShareLogButton_Clicked;
            // Each handler is detached before its field is nulled, so the controls no longer call
            // back into this card.
            mShareLogButton = null;
            mBackground = null;
            mGraphView = null;
            mGraphItem = null;
            mShareLogButton = null;
            mIntervalLabel = null;
            mTotalTimeView = null;
            mIntervalInfoView = null;
            mIntervalInfoImage = null;
            // The detail handler is attached to two controls and is detached from each of them.
            mDetailButton.Clicked -= MDetailButton_Clicked;
            mDetailButton = null;
            mAllIntervalButton.Clicked -= MAllIntervalButton_Clicked;
            mAllIntervalButton = null;
            mInnerGraphButton.Clicked -= MDetailButton_Clicked;
            mInnerGraphButton = null;

            // The base class disposes the shared objects after this card has released its own
            // fields.
            base.DisposeItem();
        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            // Runs as the card starts to hide.
            Log.Debug("", "HomeIntervalCardQXSA8.OnDisappearingStarted({0})", isPageTransition);

            // From here on, UpdateDisplayed only records its argument. Any earlier pending replay
            // is dropped, and the next call sets the pending flag again.
            mIsReadyLayout = false;
            mIsUpdateView = false;

            // The data-difference button leaves the navigation bar title with this card.
            if (mWatchDataDiffButton != null)
            {
                mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;

                CardNavigation.Owner.NavigationBar.PopTitleView();

                mWatchDataDiffButton = null;
            }
            
            // The base class is called last, after this card has cleaned up its title view.
            base.OnDisappearingStarted(isPageTransition);
        }

        //////////////////////////////////////////////////////////////////////
        // Animation

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            // Queues CardAnimation segments on a shared page timeline. Each segment takes start
            // and end fractions, a tick callback, a value range, an optional easing, and two
            // actions that set its start and end states.
            Log.Debug("", "HomeIntervalCardQXSA8.TransitionAnimations({0})", willAppear);

            // Cleared only in OnTransitionAnimationFinished. Until then UpdateDisplayed does not
            // write button opacities.
            mIsAnimation = true;

            // Call base method.
            base.InitTransitionAnimations(willAppear, aAnimate);

            // Captured once here, so a change to IsNoData or mIsDisplayed during the animation
            // shows only when OnTransitionAnimationFinished resets the opacities.
            double opacity = IsNoData ? 0.5f : 1f;
            double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1f) : 0.0;

            if (willAppear)
            {
                // Background, name, total time and info block start invisible and fade in
                // together.
                View[] contentsView = new View[]
                {
                    mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView
                };
                foreach (View view in contentsView)
                {
                    view.Opacity = 0;
                }

                // The info image starts clipped to zero width and transparent, ready for its
                // left-to-right reveal.
                mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, 0, mIntervalInfoImage.Height);
                mIntervalInfoImage.Opacity = 0;

                // The graph stays opaque and grows through its Animate value instead of fading.
                mGraphView.Animate = 0.0;
                mGraphView.Opacity = 1.0;

                mShareLogButton.Opacity = 0;
                mDetailButton.Opacity = 0;
                mAllIntervalButton.Opacity = 0;
                // The total time starts slightly shrunk and scales back to full size near the end.
                mTotalTimeView.Scale = 0.8;

                // 1300 ms timeline. Each window below is milliseconds divided by this value.
                double duration = PageShowAnimDuration;

                CardAnimation cardAnimation;
                // 0.0s - 0.5sで以下の要素を0 → 1に切り替える
                cardAnimation = new CardAnimation(0.0 / duration, 500.0 / duration,
                    (position) =>
                    {
                        // 0 to 500 ms, or fractions 0 to about 0.385: opacity tracks position from
                        // 0 to 1 for all four views.
                        foreach (View view in contentsView)
                        {
                            view.Opacity = position;
                        }
                    },
                    0.0, 1.0, null,
                    () =>
                    {
                        foreach (View view in contentsView)
                        {
                            view.Opacity = 0;
                        }
                    },
                    () =>
                    {
                        foreach (View view in contentsView)
                        {
                            view.Opacity = 1;
                        }
                    });
                // Registers the segment with the base card's page animation list.
                AddPageCardAnimation(cardAnimation);

                //0.2s - 1.0sでGraphのアニメーション
                uint itemValue = 0;
                // These locals are captured by the tick callback and shared across its calls, so
                // the first-tick calculation is kept for later ticks.
                double itemPosition = 0.0;
                double itemPositionInv = 0.0;
                bool isAnimPositionResolved = false;
                // Runs from 200 to 1000 ms (fractions of about 0.154 to 0.769), with position
                // going from 0 to 0.8.
                cardAnimation = new CardAnimation(200.0 / duration, 1000.0 / duration,
                    (position) =>
                    {
                        if (!isAnimPositionResolved)
                        {
                            isAnimPositionResolved = true;
                            itemValue = (mGraphView.Items.Count > 0) ? mGraphView.Items[mGraphView.Items.Count - 1].NormalizedValue : 100;
                            // Reads the last graph item, or uses 100 when the item list is empty,
                            // so the whole sweep eases out. It is resolved once, on the first tick,
                            // and reused for the rest of the animation.
                            itemPosition = ((100.0 - itemValue) / 100.0) / 1.25;
                            // itemPosition is where the linear part ends. For a last value of 60:
                            // itemPosition = (40/100)/1.25 = 0.32 and itemPositionInv = 0.48. For
                            // 100 or an empty list, itemPosition = 0 and the whole run is eased.
                            itemPositionInv = (0.8 - itemPosition);
                        }

                        double grahMoveLine = 0;
                        // Up to itemPosition the sweep is linear at 1.25 times position, so at
                        // 0.32 it reaches 0.4, which is 1 − 60/100.
                        if (position < itemPosition)
                        {
                            grahMoveLine = 1.25 * position;
                        }
                        else
                        {
                            // The rest of the sweep, from tmp to 1.0, is eased with CubicOut over
                            // the remaining span. At position 0.8 the easing input is (0.8 −
                            // 0.32)/0.48 = 1, giving exactly 1.0.
                            double tmp = 1.25 * itemPosition;
                            grahMoveLine = tmp + (1.0 - tmp) *
                                 Easing.CubicOut.Ease((position - itemPosition) / itemPositionInv);
                        }

                        mGraphView.Animate = grahMoveLine;
                    },
                    0.0, 0.8, null, () =>
                    {
                        // The segment's start state resets the graph to 0, and its end state sets
                        // it to 1.
                        mGraphView.Animate = 0.0;
                    },() =>
                    {
                        mGraphView.Animate = 1.0;
                    });
                AddPageCardAnimation(cardAnimation);

                //0.8s - 1.2sでInfo画像のアニメーション
                cardAnimation = new CardAnimation(800.0 / duration, 1200.0 / duration,
                    (position) =>
                    {
                        // 800 to 1200 ms, or fractions of about 0.615 to 0.923. The first tick
                        // makes the image opaque because it was hidden at setup.
                        if (mIntervalInfoImage.Opacity <= 0)
                        {
                            mIntervalInfoImage.Opacity = 1;
                        }

                        // The clip width grows with the eased position. For the 72-point image,
                        // position 0.5 shows the left 36 points.
                        mIntervalInfoImage.ClippingRect = new Rectangle(0, 0,
                            mIntervalInfoImage.Width * position, mIntervalInfoImage.Height);

                    },
                    0.0, 1.0, Easing.CubicOut,
                    () => 
                    {
                        mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, 0, mIntervalInfoImage.Height);
                    },
                    () =>
                    {
                        mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, mIntervalInfoImage.Width, mIntervalInfoImage.Height);
                    });
                AddPageCardAnimation(cardAnimation);

                //0.9s - 1.2sでTotal時間のScaleアニメーション
                cardAnimation = new CardAnimation(900.0 / duration, 1200.0 / duration,
                    (position) =>
                    {
                        // 900 to 1200 ms: the value runs from 0.8 to 1.0 with CubicOut and is used
                        // directly as the scale.
                        mTotalTimeView.Scale = position;
                    },
                    0.8, 1.0, Easing.CubicOut,
                    () =>
                    {
                        mTotalTimeView.Scale = 0.8;
                    },
                    () =>
                    {
                        mTotalTimeView.Scale = 1.0;
                    });
                AddPageCardAnimation(cardAnimation);

                //1.0s - 1.3sで以下の要素を0 → 1に切り替える
                cardAnimation = new CardAnimation(1000.0 / duration, 1.0,
                    (position) =>
                    {
                        // From 1000 ms to the end of the timeline (fractions about 0.769 to 1.0).
                        // For example, with no data while displayed, share log and detail end at
                        // 0.5 and all-interval ends at 1.
                        mShareLogButton.Opacity = opacityDisplayed * position;
                        mDetailButton.Opacity = opacity * position;
                        mAllIntervalButton.Opacity = position;
                    },
                    0.0, 1.0, null,
                    () =>
                    {
                        // Start state of the button fade: all three buttons transparent.
                        mShareLogButton.Opacity = 0.0;
                        mDetailButton.Opacity = 0.0;
                        mAllIntervalButton.Opacity = 0.0;
                    },
                    () =>
                    {
                        // End state of the button fade: the same targets as the tick callback
                        // reaches.
                        mShareLogButton.Opacity = opacityDisplayed;
                        mDetailButton.Opacity = opacity;
                        mAllIntervalButton.Opacity = 1.0;
                    });
                AddPageCardAnimation(cardAnimation);
            }
            else
            {
                // Views faded from full opacity on hide. The detail and share-log buttons get
                // their own loops below, scaled by their target opacity.
                View[] contentsView = new View[]
                {
                    mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView, mIntervalInfoImage, mGraphView,mDetailButton, mAllIntervalButton, mTotalTimeView
                };
                // Views whose shown opacity depends on whether data exists.
                View[] contentDisableViews = new View[]
                {
                    mDetailButton
                };
                // Views whose shown opacity also depends on mIsDisplayed.
                View[] contentDisplayedViews = new View[]
                {
                    mShareLogButton
                };

                // 300 ms hide timeline. The window covers all of it, with position going from 1.0
                // down to 0.0.
                double duration = PageHideAnimDuration;

                // One segment fades every view at once. Halfway through, with IsNoData set, the
                // detail button is at 0.5 × 0.5 = 0.25.
                CardAnimation cardAnimation = new CardAnimation(0.0 / duration, 300.0 / duration,
                    (position) =>
                    {
                        foreach (View view in contentsView)
                        {
                            view.Opacity = position;
                        }

                        foreach (View view in contentDisableViews)
                        {
                            view.Opacity = position * opacity;
                        }

                        foreach (View view in contentDisplayedViews)
                        {
                            view.Opacity = position * opacityDisplayed;
                        }
                    },
                    1.0, 0.0, null,
                    () =>
                    {
                        // Start state: every view at its shown opacity.
                        foreach (View view in contentsView)
                        {
                            view.Opacity = 1;
                        }

                        foreach (View view in contentDisableViews)
                        {
                            view.Opacity = opacity;
                        }

                        foreach (View view in contentDisplayedViews)
                        {
                            view.Opacity = opacityDisplayed;
                        }
                    },
                    () =>
                    {
                        // End state: every view transparent.
                        foreach (View view in contentsView)
                        {
                            view.Opacity = 0;
                        }

                        foreach (View view in contentDisableViews)
                        {
                            view.Opacity = 0;
                        }

                        foreach (View view in contentDisplayedViews)
                        {
                            view.Opacity = 0;
                        }
                    });
                // Registers the hide fade with the base card's page animation list.
                AddPageCardAnimation(cardAnimation);
            }
        }

        /// <summary>
        /// Transitions the animations finished.
        /// </summary>
        /// <param name="willAppear">If set to <c>true</c> will appear.</param>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // After the base class, final opacities are set again, since animation ticks can leave
            // values that are not the intended ones.
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // The four content views end fully opaque.
                View[] tmpView = new View[]
                {
                    mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView
                };
				foreach (View view in tmpView)
				{
					view.Opacity = 1;
				}

				// アニメーションごしに不透明度設定を変化させてしまう場合があるので
				// アニメーション終了後に本来設定すべき値を設定する
                double opacity = IsNoData ? 0.5f : 1f;
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1f) : 0.0;

				// The info image ends fully revealed and opaque.
				mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, mIntervalInfoImage.Width, mIntervalInfoImage.Height);
				mIntervalInfoImage.Opacity = 1;

                // The graph ends at full sweep, the buttons at their display-dependent opacities,
                // and the total time at normal scale.
                mGraphView.Animate = 1.0;
                mShareLogButton.Opacity = opacityDisplayed;
                mDetailButton.Opacity = opacity;
                mAllIntervalButton.Opacity = 1.0;
                mTotalTimeView.Scale = 1.0;
            }

            // Cleared after both the show and hide paths, so UpdateDisplayed writes opacities
            // again.
            mIsAnimation = false;
        }

        //////////////////////////////////////////////////////////////////////
        private class IntervalNameView : AbsoluteLayout
        {
            /// <summary>
            /// Single-line label that shows the interval name and ends with an ellipsis when it
            /// does not fit.
            /// </summary>
            private DordarioLabel mIntervalNameLabel;

            private string mName;
            /// <summary>
            /// Write-only: the value goes straight into the label text. LayoutContent may later cut
            /// that text, while mName keeps the value given.
            /// </summary>
            public string Name
            {
                set
                {
                    mName = value;
                    mIntervalNameLabel.Text = mName;
                }
            }

            /// <summary>
            /// Builds the label once. Only its text changes afterwards.
            /// </summary>
            public IntervalNameView()
            {
                //このクラス直下のものを配置
                DordarioLabel intervalNameLabel = new DordarioLabel();
                intervalNameLabel.AutomationId = "ATLabel_Interval";
                intervalNameLabel.FontSize = 14;
                intervalNameLabel.DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6;
                intervalNameLabel.TextColor = Color.FromRgb(81, 81, 84);
                intervalNameLabel.MaxLines = 1;
                intervalNameLabel.Ellipsize = DordarioLabel.DordarioLabelTruncate.End;
                // The cards are all laid out before this one first appears and is given its name.
                intervalNameLabel.Text = "";
                mIntervalNameLabel = intervalNameLabel;

                Children.Add(mIntervalNameLabel);
            }

            /// <summary>
            /// The width and height arguments are not used. Size comes from measuring the current
            /// text through IDependencyUtils.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                double intervalLabelWidth = 0.0;
                double intervalLabelHeight = 0.0;

                //17文字を超える場合は17文字に切り詰める
                if (mIntervalNameLabel.Text.Length > 17)
                {
                    // Keeps the first 17 characters of the label text itself, so a 20-character
                    // name shows 17 until the next Name assignment.
                    mIntervalNameLabel.Text = mIntervalNameLabel.Text.Remove(17);
                    // The truncated text is measured and narrowed by 5 points. The height is then
                    // measured for that width.
                    intervalLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mIntervalNameLabel) - 5;
                    intervalLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mIntervalNameLabel, intervalLabelWidth);
                }
                else
                {
                    intervalLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mIntervalNameLabel);
                    // Short names are measured as they are, with the height measured for that
                    // width.
                    intervalLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mIntervalNameLabel, intervalLabelWidth);
                }
                // The label sits at the view's origin with its measured size.
                AbsoluteLayout.SetLayoutBounds(mIntervalNameLabel, new Rectangle(0, 0, intervalLabelWidth, intervalLabelHeight));
            }
        }

        private class IntervalInfoView : AbsoluteLayout
        {
            /// <summary>
            /// Total advance of the interval-time digits. It is set by CreateNumberView and read by
            /// UpdateDataAndLayout and LayoutContent.
            /// </summary>
            public double mIntervalTimeViewWidth { get; set;}
            /// <summary>
            /// Width of the set-count digits. It positions the "set" label to their right.
            /// </summary>
            private double mSetTimesViewWidth { get; set; }

            /// <summary>
            /// Clamps negative values to 0 and rebuilds all children only when the value changes.
            /// </summary>
            public int IntervalTime
            {
                set
                {
                    int tmpTime = value;
                    if (tmpTime < 0) tmpTime = 0;

                    // The rebuild is skipped when the value is unchanged.
                    if (mIntervalTime != tmpTime)
                    {
                        mIntervalTime = tmpTime;
                        CreateLayout();
                    }
                }
            }

            /// <summary>
            /// Same clamp and change check as IntervalTime, applied to the set count.
            /// </summary>
            public int SetTimes
            {
                set
                {
                    int tmpTimes = value;
                    if (tmpTimes < 0) tmpTimes = 0;

                    if (mSetTimes != tmpTimes)
                    {
                        mSetTimes = tmpTimes;
                        CreateLayout();
                    }
                }
            }

            /// <summary>
            /// Starts at −1, so the first assignment, even 0, differs and builds the layout. Until
            /// then the view has no children.
            /// </summary>
            private int mIntervalTime = -1;
            private int mSetTimes = -1;

            /// <summary>
            /// Placeholders. They become children only when CreateLayout replaces them with built
            /// views.
            /// </summary>
            private AbsoluteLayout mIntervalTimeView = new AbsoluteLayout();
            private DordarioSeparator mSeparator = new DordarioSeparator();
            private AbsoluteLayout mSetTimesView = new AbsoluteLayout();
            private DordarioLabel mSetLabel = new DordarioLabel();

            public IntervalInfoView()
            {

            }

            /// <summary>
            /// Clears and rebuilds the time digits, the separator, the set digits and the "set"
            /// label. Each changed setter calls it, so changing both values rebuilds twice.
            /// </summary>
            public void CreateLayout()
            {
                Children.Clear();

                // The number view build also sets mIntervalTimeViewWidth as a side effect.
                string[] strIntervalTime = CreateIntervalNumList(mIntervalTime);
                mIntervalTimeView = CreateNumberView(strIntervalTime, true);
                Children.Add(mIntervalTimeView);

                mSeparator = new DordarioSeparator()
                {
                    Color = Color.FromRgb(81, 81, 84)
                };
                Children.Add(mSeparator);

                // CreateSetTimesNumList sets mSetTimesViewWidth, and CreateNumberView then
                // overwrites it with the summed image widths, so the second value is the one kept.
                string[] strSetTimes = CreateSetTimesNumList(mSetTimes);
                mSetTimesView = CreateNumberView(strSetTimes, false);
                Children.Add(mSetTimesView);
                
                //このクラス直下のものを配置
                DordarioLabel setLabel = new DordarioLabel();
                setLabel.AutomationId = "ATLabel_Set";
                // Localized "set" text, drawn larger in the Oswald face next to the digit images.
                setLabel.Text = AppResources.set;
                setLabel.FontSize = 24;
                setLabel.TextColor = Color.FromRgb(81, 81, 84);
                setLabel.DesignFont = DordarioLabel.OSWALD_MEDIUM;
                mSetLabel = setLabel;

                Children.Add(mSetLabel);
            }

            /// <summary>
            /// Stacks the time row at y 0 (40 high), a 1-point separator at y 48 matching the time
            /// width, and the set digits at y 57. The "set" label goes 10 points right of the set
            /// digits.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                AbsoluteLayout.SetLayoutBounds(mIntervalTimeView, new Rectangle(
                    0,
                    0,
                    mIntervalTimeViewWidth,
                    40));

                AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(
                    0,
                    48,
                    mIntervalTimeViewWidth,
                    1));

                AbsoluteLayout.SetLayoutBounds(mSetTimesView, new Rectangle(
                    0,
                    57,
                    mSetTimesViewWidth,
                    40));

                // For SetTimes 12, the digits are "1" (18) + "2" (23) = 41, so the label starts at
                // x 51.
                AbsoluteLayout.SetLayoutBounds(mSetLabel, new Rectangle(
                    mSetTimesViewWidth + 10,
                    53,
                    80,
                    40));

            }

            /// <summary>
            /// Always returns eight tokens: hours, ":", two minute digits, "'", two second digits,
            /// and a closing double quote. For example, 754 gives 0:12'34".
            /// </summary>
            private string[] CreateIntervalNumList(int aIntervalTime)
            {
                string[] numberList = new string[8];

                // Under a minute, minutes are 00 and hours 0. For example, 7 gives 0:00'07".
                if (aIntervalTime < 60)
                {
                    numberList[7] = "\"";
                    numberList[6] = (aIntervalTime % 10).ToString(CULTUREINFO_US);
                    int tmp = aIntervalTime / 10;
                    numberList[5] = tmp.ToString(CULTUREINFO_US);
                    numberList[4] = "\'";
                    numberList[3] = "0";
                    numberList[2] = "0";
                    numberList[1] = ":";
                    numberList[0] = "0";
                    
                }
                else if (aIntervalTime < 3600)
                {
                    // Under an hour, minutes and seconds are split into tens and units digits.
                    int min = aIntervalTime / 60;
                    int sec = aIntervalTime % 60;
                    numberList[7] = "\"";
                    numberList[6] = (sec % 10).ToString(CULTUREINFO_US);
                    int tmp1 = sec / 10;
                    numberList[5] = tmp1.ToString(CULTUREINFO_US);
                    numberList[4] = "\'";
                    numberList[3] = (min % 10).ToString(CULTUREINFO_US);
                    int tmp2 = min / 10;
                    numberList[2] = tmp2.ToString(CULTUREINFO_US);
                    numberList[1] = ":";
                    numberList[0] = "0";
                }
                else
                {
                    // An hour or more puts the whole hour count in the first token. For example,
                    // 3725 gives 1:02'05".
                    int hour = aIntervalTime / 3600;
                    int min = (aIntervalTime % 3600) / 60;
                    int sec = (aIntervalTime % 3600) % 60;
                    numberList[7] = "\"";
                    numberList[6] = (sec % 10).ToString(CULTUREINFO_US);
                    int tmp1 = sec / 10;
                    numberList[5] = tmp1.ToString(CULTUREINFO_US);
                    numberList[4] = "\'";
                    numberList[3] = (min % 10).ToString(CULTUREINFO_US);
                    int tmp2 = min / 10;
                    numberList[2] = tmp2.ToString(CULTUREINFO_US);
                    numberList[1] = ":";
                    numberList[0] = hour.ToString(CULTUREINFO_US);
                }

                return numberList;
            }

            /// <summary>
            /// Splits the count into one-character digit tokens using en-US formatting. For
            /// example, 12 gives "1" and "2".
            /// </summary>
            private string[] CreateSetTimesNumList(int aIntervalTime)
            {
                string strSetTimes = aIntervalTime.ToString(CULTUREINFO_US);
                int length = strSetTimes.Length;
                string[] numberList = new string[length];
                double widthPlus = 18;
                mSetTimesViewWidth = 0;
                for (int i = 0; i < length; ++i)
                {
                    if (strSetTimes[i] != '1')
                    {
                        widthPlus = 23;
                    }
                    numberList[i] = new string(strSetTimes[i], 1);
                    mSetTimesViewWidth += widthPlus;
                    widthPlus = 23;
                }

                return numberList;
            }

            /// <summary>
            /// Lays image tokens left to right, moving the x position by each image's width: 18 for
            /// "1", 23 for other digits, 16 for ":" and "'", and 18 for everything else.
            /// </summary>
            private AbsoluteLayout CreateNumberView(string[] aNumberList, bool aIsIntervalTime)
            {
                AbsoluteLayout numberView = new AbsoluteLayout();
                double pos = 0;
                // For 0:12'34", the advances are 23+16+18+23+16+23+23+18 = 160, which fits the
                // 165-wide info block.
                foreach (string numString in aNumberList)
                {
                    DordarioImage img;
                    switch (numString)
                    {
                        case "0":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_00"
                            };
                            // The running x is cast to int before use, and each image is 40 points
                            // high.
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "1":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_01"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                18,
                                40));
                            numberView.Children.Add(img);
                            pos += 18;
                            break;
                        case "2":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_02"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "3":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_03"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "4":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_04"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "5":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_05"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "6":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_06"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "7":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_07"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "8":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_08"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case "9":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_09"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                23,
                                40));
                            numberView.Children.Add(img);
                            pos += 23;
                            break;
                        case ":":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_colon"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                16,
                                40));
                            numberView.Children.Add(img);
                            pos += 16;
                            break;
                        case "\'":
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_quart"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                16,
                                40));
                            numberView.Children.Add(img);
                            pos += 16;
                            break;
                        // Any token not matched above, including the closing double quote, gets
                        // the double-quote image.
                        default:
                            img = new DordarioImage()
                            {
                                Source = "qx_sa8_number_doublequart"
                            };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(
                                (int)pos,
                                0,
                                18,
                                40));
                            numberView.Children.Add(img);
                            pos += 18;
                            break;
                    }
                }

                // The final x is the row width and is stored for the time row or the set row.
                if (aIsIntervalTime)
                {
                    mIntervalTimeViewWidth = pos;
                }
                else
                {
                    mSetTimesViewWidth = pos;
                }

                return numberView;
            }
        }
        
        /// <summary>
        /// Interval data.
        /// </summary>
        private class IntervalData
        {
            /// <summary>
            /// Defaults to false. UpdateData copies it from the native record, and it makes
            /// OnAppearingStarted take the no-log path.
            /// </summary>
            public bool Invalid;

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            /// <value>The title.</value>
            public string Title { get; set; }

            /// <summary>
            /// Gets or sets the count.
            /// </summary>
            /// <value>The count.</value>
            public int Count { get; set; }

            /// <summary>
            /// Gets or sets the total time.
            /// </summary>
            /// <value>The total time.</value>
            public long TotalTime { get; set; }

            /// <summary>
            /// Gets or sets the gross time.
            /// </summary>
            /// <value>The gross time.</value>
            public long GrossTime { get; set; }

            /// <summary>
            /// Five slots matching Item1 to Item5 of the native record. ConvertColor turns each id
            /// into a graph colour.
            /// </summary>
            public int[] ItemId = new int[5];

            /// <summary>
            /// Parsed times for the same five slots. A negative value leaves that slot out of the
            /// graph.
            /// </summary>
            public long[] ItemVal = new long[5];
            
            /// <summary>
            /// 時計のデータに差分があるかどうか
            /// </summary>
            public bool IsWatchDataDiff { get; set; }
            
        }

        private class TotalTimeView : AbsoluteLayout
        {
            /// <summary>
            /// Single label showing the total time as text, not as digit images.
            /// </summary>
            private DordarioLabel mTotalTimeLabel;

            /// <summary>
            /// Clamps negative values to 0 and reformats the label only when the value changes.
            /// </summary>
            public int TotalTime
            {
                set
                {
                    int tmpTime = value;
                    if (tmpTime < 0) tmpTime = 0;

                    if (mTotalTime != tmpTime)
                    {
                        mTotalTime = tmpTime;
                        mTotalTimeLabel.Text = CreateTotalString(mTotalTime);
                    }
                }
            }
            /// <summary>
            /// Starts at −1, so the first assignment of 0 still updates the label.
            /// </summary>
            private int mTotalTime = -1;

            /// <summary>
            /// Initializes a new instance of the TotalTimeView class.
            /// </summary>
            public TotalTimeView()
            {
                // Builds the label text from −1. The first TotalTime assignment replaces it.
                string total = CreateTotalString(-1);

                DordarioLabel totalTimeLabel = new DordarioLabel();
                totalTimeLabel.AutomationId = "ATLabel_TotalTime";
                totalTimeLabel.Text = total;
                totalTimeLabel.FontSize = 18;
                totalTimeLabel.DesignFont = DordarioLabel.OSWALD_DEMIBOLD;
                mTotalTimeLabel = totalTimeLabel;
                Children.Add(mTotalTimeLabel);
            }

            /// <summary>
            /// The label fills the bounds given from LayoutContents.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                AbsoluteLayout.SetLayoutBounds(mTotalTimeLabel, new Rectangle(0, 0, width, height));
            }

            /// <summary>
            /// Formats as h:mm'ss". For example, 45 gives 0:00'45", 754 gives 0:12'34", and 3725
            /// gives 1:02'05". Minutes and seconds are padded to two digits, and hours are not
            /// padded.
            /// </summary>
            private string CreateTotalString(int aIntervalTime)
            {
                if (aIntervalTime < 60)
                {
                    string sec = aIntervalTime.ToString(CULTUREINFO_US);
                    return "0:00\'" + sec.PadLeft(2, '0') + "\"";
                }
                else if (aIntervalTime < 3600)
                {
                    int min = (aIntervalTime / 60);
                    string minStr = min.ToString(CULTUREINFO_US);
                    int sec = (aIntervalTime % 60);
                    string secStr = sec.ToString(CULTUREINFO_US);

                    return "0:" + minStr.PadLeft(2, '0') + "\'" + secStr.PadLeft(2, '0') + "\"";
                }
                else
                {
                    int hour = (aIntervalTime / 3600);
                    string hourStr = hour.ToString(CULTUREINFO_US);
                    int min = (aIntervalTime % 3600) / 60;
                    string minStr = min.ToString(CULTUREINFO_US);
                    int sec = (aIntervalTime % 3600) % 60;
                    string secStr = sec.ToString(CULTUREINFO_US);

                    return hourStr + ":" + minStr.PadLeft(2, '0') + "\'" + secStr.PadLeft(2, '0') + "\"";
                }
            }
        }
    }
}
