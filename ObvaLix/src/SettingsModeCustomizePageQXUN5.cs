/*
 * Lets the user choose which function modes and which display modes a connected watch uses, and in
 * what order, then writes that choice to the watch. When the page finishes appearing it reads the
 * preset-mode characteristic. The response fills two pairs of lists: an original snapshot kept for
 * comparison, and a working copy that the list view edits. A tab group swaps the list view between
 * the function list and the display list. Every edit, move or tab switch re-runs UpdateViews,
 * which slides the send bar in when the checked rows differ from the snapshot and out when they
 * match. Sending rebuilds the watch data from the checked rows in list order and writes it; on
 * success the page reads the value back, and that read drives the result alert and refreshes both
 * lists.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using AdobeAnalytics;

using Xamarin.Forms;

using BraroVex;

namespace ObvaLix
{
    #region SettingsModeCustomizePageQXUN5
    /// <summary>
    /// All page state lives in instance fields. It is driven by the list and tab events hooked up
    /// in the constructor, and by watch events that are subscribed only while the page is visible.
    /// </summary>
    public class SettingsModeCustomizePageQXUN5 : GarrezoAppPage
    {
        #region Constants
        /// <summary>
        /// Row height used to size the list. With eight names the list is 43 * 8 + 1 = 345 units
        /// tall on both tabs.
        /// </summary>
        private static readonly double ListItemHeight = 43;
        /// <summary>
        /// Only Top and Bottom are used. Top (20) is the gap under the tab bar, and Bottom (30) is
        /// the gap from the list bottom to the reset label.
        /// </summary>
        private static readonly Thickness ListMargins = new Thickness(0, 20, 0, 30);
        private static readonly double ResetButtonBottomMargin = 30;
        /// <summary>
        /// Padding added on each side of the measured reset text to enlarge its tap area. It is
        /// subtracted again when placing the label, so the text itself stays at the intended spot.
        /// </summary>
        private static readonly double ResetButtonTapAreaMargin = 5;
        /// <summary>
        /// Height of the send bar pinned to the page bottom. It is also the main part of the offset
        /// that hides the bar in UpdateViews.
        /// </summary>
        private static readonly double SendButtonHeight = 65;
        /// <summary>
        /// Milliseconds shared by the slide animation and the list's LayoutTo, so both finish
        /// together.
        /// </summary>
        private static readonly uint SendButtonAnimDuration = 200;

        /// <summary>
        /// Function modes in default order; the bool is the default checked state, which is true
        /// for all eight. This order is used by reset and for appending the unchecked rows after
        /// the modes read from the watch.
        /// </summary>
        private static readonly Tuple<CustomizeFunctionMode, bool>[] FunctionModes = new Tuple<CustomizeFunctionMode, bool>[]
        {
            Tuple.Create(CustomizeFunctionMode.Barometer, true),
            Tuple.Create(CustomizeFunctionMode.Temperature, true),
            Tuple.Create(CustomizeFunctionMode.Recall, true),
            Tuple.Create(CustomizeFunctionMode.SunriseSunset, true),
            Tuple.Create(CustomizeFunctionMode.Stopwatch, true),
            Tuple.Create(CustomizeFunctionMode.Timer, true),
            Tuple.Create(CustomizeFunctionMode.Alarm, true),
            Tuple.Create(CustomizeFunctionMode.WorldTime, true),
        };

        /// <summary>
        /// Display modes in default order. Only the first four are checked by default. Reset and
        /// the unchecked tail of the list follow this order, not the order of DisplayModeNames.
        /// </summary>
        private static readonly Tuple<CustomizeDisplayMode, bool>[] DisplayModes = new Tuple<CustomizeDisplayMode, bool>[]
        {
            Tuple.Create(CustomizeDisplayMode.DayDate, true),
            Tuple.Create(CustomizeDisplayMode.BarometricGraphDate, true),
            Tuple.Create(CustomizeDisplayMode.HourMinSec, true),
            Tuple.Create(CustomizeDisplayMode.StepCountToday, true),
            Tuple.Create(CustomizeDisplayMode.YearMonthDay, false),
            Tuple.Create(CustomizeDisplayMode.PressureGraph, false),
            Tuple.Create(CustomizeDisplayMode.WorldTimeline, false),
            Tuple.Create(CustomizeDisplayMode.Sunriseset, false),
        };
        #endregion

        #region Local
        /// <summary>
        /// 0 means the function tab and 2 means the display tab. The default 0 matches the list
        /// view's initial ItemSource. These values line up with the order in which the mode button,
        /// separator and display button are added to the tab group.
        /// </summary>
        private int CurrentSettingMode { get; set; }

        /// <summary>
        /// Overlay currently shown, or null. ClearLoadingOverlay hides and nulls it, so a new
        /// overlay is not stacked on an old one.
        /// </summary>
        private LoadingOverlay mLoading;
        /// <summary>
        /// True when the pending read follows a successful write, so the read response also shows
        /// the write-result alert. It is false for the plain load started when the page appears.
        /// </summary>
        private bool mIsReadingDataForVerify;

        /// <summary>
        /// Working function list that the user edits; it is bound to the list view while tab 0 is
        /// selected.
        /// </summary>
        private readonly List<DordarioEditableListCell.CellData> mFunctionModeListData = new List<DordarioEditableListCell.CellData>();
        /// <summary>
        /// Snapshot built from the last successful watch read. It is never bound to the view and
        /// serves only as the baseline for IsSettingsChanged.
        /// </summary>
        private readonly List<DordarioEditableListCell.CellData> mOrgFunctionModeListData = new List<DordarioEditableListCell.CellData>();

        /// <summary>
        /// Working display list, bound to the list view while tab 2 is selected.
        /// </summary>
        private readonly List<DordarioEditableListCell.CellData> mDisplayModeListData = new List<DordarioEditableListCell.CellData>();
        /// <summary>
        /// Display snapshot from the last read, compared against the working display list.
        /// </summary>
        private readonly List<DordarioEditableListCell.CellData> mOrgDisplayModeListData = new List<DordarioEditableListCell.CellData>();

        private DordarioRadioGroupContainer mTabGroup;
        private TabButton mModeButton;
        private TabButton mDisplayButton;
        private View mTabSeparator;
        private DordarioEditableListView mListView;
        private DordarioLabel mResetButton;
        private DordarioButton mSendButton;

        /// <summary>
        /// Localized row text per mode. The text is also the key back to the mode in
        /// FunctionModeOfName. If two modes shared a string, that lookup would return whichever the
        /// dictionary enumerates first.
        /// </summary>
        private readonly Dictionary<CustomizeFunctionMode, string> FunctionModeNames = new Dictionary<CustomizeFunctionMode, string> {
            { CustomizeFunctionMode.Barometer, ObvaLix.Resx.AppResources.mode_barometor },
            { CustomizeFunctionMode.Temperature, ObvaLix.Resx.AppResources.mode_temperature },
            { CustomizeFunctionMode.Recall, ObvaLix.Resx.AppResources.mode_recall },
            { CustomizeFunctionMode.SunriseSunset, ObvaLix.Resx.AppResources.mode_sunrise },
            { CustomizeFunctionMode.Stopwatch, ObvaLix.Resx.AppResources.mode_stopwatch },
            { CustomizeFunctionMode.Timer, ObvaLix.Resx.AppResources.mode_timer },
            { CustomizeFunctionMode.Alarm, ObvaLix.Resx.AppResources.mode_alarm },
            { CustomizeFunctionMode.WorldTime, ObvaLix.Resx.AppResources.mode_worldtime },
        };
        /// <summary>
        /// Same role for display modes. Its entry order is not used to order rows.
        /// </summary>
        private readonly Dictionary<CustomizeDisplayMode, string> DisplayModeNames = new Dictionary<CustomizeDisplayMode, string> {
            { CustomizeDisplayMode.DayDate, ObvaLix.Resx.AppResources.day_date },
            { CustomizeDisplayMode.YearMonthDay, ObvaLix.Resx.AppResources.yy_mm_dd },
            { CustomizeDisplayMode.BarometricGraphDate, ObvaLix.Resx.AppResources.barometric_pressure_graph_date },
            { CustomizeDisplayMode.PressureGraph, ObvaLix.Resx.AppResources.barometric_pressure_graph },
            { CustomizeDisplayMode.HourMinSec, ObvaLix.Resx.AppResources.hh_mm_ss },
            { CustomizeDisplayMode.WorldTimeline, ObvaLix.Resx.AppResources.world_time_hh_mm },
            { CustomizeDisplayMode.StepCountToday, ObvaLix.Resx.AppResources.steps_today },
            { CustomizeDisplayMode.Sunriseset, ObvaLix.Resx.AppResources.sunrisesunset_today },
        };

        /// <summary>
        /// Name returned by StartAnimation for the running slide, or null when none is running. It
        /// lets OnAnimationAborted recognise this page's own animation.
        /// </summary>
        private string mAnimName;

        /// <summary>
        /// Last decoded watch value. It stays null until the first successful read, and sending
        /// does nothing while it is null. The send handler edits it in place before writing it.
        /// </summary>
        private WatchSettingForModeCustomizeData mWatchData;

        /// <summary>
        /// Fetched from the app model on each access. It is null when the connecting watch is not
        /// this type, which the lifecycle and send handlers check for.
        /// </summary>
        private ConnectingWatch Watch => App.Model.ConnectingWatch as ConnectingWatch;
        #endregion

        #region ScreenView
        protected override string ScreenNameForAnalytics => ObvaLix.Resx.ScreenNameResources.mode_customization;
        #endregion;

        /// <summary>
        /// Creates all views inside an absolute layout. Their positions are assigned later in
        /// OnSizeChanged.
        /// </summary>
        public SettingsModeCustomizePageQXUN5()
        {
            Title = ObvaLix.Resx.AppResources.mode_customization;

            var layout = new AbsoluteLayout();
            var theme = App.Model.AppTheme();
            // Tabbar view
            mTabGroup = new DordarioRadioGroupContainer()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };
            // Both tab buttons join mTabGroup, whose OnSelected event drives MTabGroup_OnSelected.
            mModeButton = new TabButton("ATButton_Mode", ObvaLix.Resx.AppResources.mode)
            {
                RadioGroup = mTabGroup,
            };
            mModeButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            mTabGroup.Children.Add(mModeButton);
            // Thin dark separator that sits between the two tab buttons as a child of the group.
            mTabSeparator = new BoxView
            {
                BackgroundColor = Color.FromHex("#444444"),
                WidthRequest = 0.5
            };
            mTabGroup.Children.Add(mTabSeparator);
            mDisplayButton = new TabButton("ATButton_Display", ObvaLix.Resx.AppResources.display)
            {
                RadioGroup = mTabGroup,
            };
            mDisplayButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            mTabGroup.Children.Add(mDisplayButton);
            mTabGroup.OnSelected += MTabGroup_OnSelected;
            layout.Children.Add(mTabGroup);

            // List view
            mListView = new DordarioEditableListView
            {
                AutomationId = "ATList",
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemSource = mFunctionModeListData,
                ItemTemplate = new DataTemplate(typeof(DordarioSwitchCell))
            };
            mListView.ItemStatusChanged += MModeList_ItemStatusChanged;
            mListView.ItemMoved += MModeList_ItemMoved;
            layout.Children.Add(mListView);

            // Reset button
            mResetButton = new DordarioLabel
            {
                AutomationId = "ATButton_Reset",
                BackgroundColor = Color.Transparent,
                Text = ObvaLix.Resx.AppResources.reset_to_default,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_FATALTEXT),
                FontSize = 13.0f,
                Opacity = 0
            };
            var tapGesture = new TapGestureRecognizer();
            // The tap acts only when the current tab differs from its defaults, so the dimmed
            // label does nothing.
            tapGesture.Tapped += (sender, e) =>
            {
                if (IsSettingsChangedFromDefault)
                {
                    ResetSettingsToDefault();
                }
            };
            mResetButton.GestureRecognizers.Add(tapGesture);
            layout.Children.Add(mResetButton);

            // Send to Watch Button
            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Text = ObvaLix.Resx.AppResources.send_setting_to_watch,
                FontSize = 14.0d,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                Source = ImageOfSendWatch(theme, Watch.WatchModel)
            };
            mSendButton.Clicked += MSendButton_Clicked;
            layout.Children.Add(mSendButton);


            // finalize
            Content = layout;
        }

        /// <summary>
        /// Places every view in absolute coordinates. Example: the tab bar takes 0–30, the list
        /// starts at 30 + 20 = 50 and ends at 395, and the reset label starts at 395 + 30 − 5 =
        /// 420.
        /// </summary>
        public override void OnSizeChanged()
        {
            base.OnSizeChanged();
            var pageWidth = PageContent.Bounds.Width;
            var pageHeight = PageContent.Bounds.Height;
            var barRect = new Rectangle(0, 0, pageWidth, 30);
            AbsoluteLayout.SetLayoutBounds(mTabGroup, barRect);
            // Both tabs use the same fixed eight-row height because the height comes from
            // FunctionModeNames.Count.
            var tableRect = new Rectangle(0, barRect.Bottom + ListMargins.Top, pageWidth, ListItemHeight * FunctionModeNames.Count + 1);
            AbsoluteLayout.SetLayoutBounds(mListView, tableRect);

            // Throwaway label with the reset text and font size, measured by the platform service
            // to get the text width.
            var tempLabel = new DordarioLabel
            {
                Text = mResetButton.Text ,
                FontSize = mResetButton.FontSize
            };
            var wText = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(tempLabel);
            // The tap area is the text width plus 5 on each side; for example, 80 wide text gives
            // a 90 wide area.
            var wTapArea = wText + (ResetButtonTapAreaMargin * 2);
            var yReset = tableRect.Bottom + ListMargins.Bottom - ResetButtonTapAreaMargin;
            // Centered horizontally. Height is font size plus padding: 13 + 10 = 23.
            var resetButtonRect = new Rectangle((pageWidth - wTapArea) / 2, yReset, wTapArea, mResetButton.FontSize + ResetButtonTapAreaMargin * 2);
            AbsoluteLayout.SetLayoutBounds(mResetButton, resetButtonRect);

            // Laid out at the page bottom. Whether it is visible is controlled only by
            // TranslationY.
            var sendButtonRect = new Rectangle(0, pageHeight - SendButtonHeight, pageWidth, SendButtonHeight);
            AbsoluteLayout.SetLayoutBounds(mSendButton, sendButtonRect);

            // Not animated, so after every resize the bar and list snap straight to their show or
            // hide state.
            UpdateViews(false);
        }

        /// <summary>
        /// Subscribes before the read started in OnAppearingFinished, so the read response reaches
        /// this page.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // Restores the tab selection to the tab that was last active.
            mTabGroup.InitRadioButton(CurrentSettingMode);
            // Drops any overlay left over from before the page disappeared.
            ClearLoadingOverlay();

            if (Watch != null)
            {
                Watch.OnWriteResponse += Watch_OnWriteResponse;
                Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            if (Watch != null)
            {
                // The overlay stays up until Watch_OnUpdatedResponse handles the read result.
                mLoading = new LoadingOverlay();
                Navigation.ShowOverlay(mLoading);

                // Marks this as a plain load, so the response only clears the overlay and shows no
                // alert.
                mIsReadingDataForVerify = false;
                Watch.ReadCharacteristic(WatchConstants.GattTarget.PresetModeDisplay, -1);
            }
        }

        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
            // Mirrors the subscription in OnAppearingStarted, so handlers don't run while hidden
            // and aren't added twice on reappearing.
            if (Watch != null)
            {
                Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                Watch.OnWriteResponse -= Watch_OnWriteResponse;
            }
        }

        protected override void OnAnimationAborted(string name)
        {
            base.OnAnimationAborted(name);

            // Only the page's own slide animation restores input; aborts of other named animations
            // are ignored. This keeps the page from staying locked after an abort.
            if (name == mAnimName)
            {
                mAnimName = null;
                IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// Does nothing when no overlay is shown, so it can be called freely before showing a new
        /// one.
        /// </summary>
        private void ClearLoadingOverlay()
        {
            if (mLoading != null)
            {
                Navigation.HideOverlay(mLoading);
                mLoading = null;
            }
        }

        /// <summary>
        /// Rebuilds only the current tab's working list from defaults. The snapshot is untouched,
        /// so the send bar appears if the defaults differ from what was read from the watch.
        /// </summary>
        private void ResetSettingsToDefault()
        {
            if (CurrentSettingMode == 0)
            {
                mFunctionModeListData.Clear();

                foreach (var mode in FunctionModes)
                {
                    mFunctionModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                    {
                        Text = FunctionModeNames[mode.Item1],
                        IsChecked = mode.Item2,
                        CellBackgroundColor = CellBackgroundColor,
                        ThumbColor = SwitchThumbColor,
                        TrackOnColor = SwitchTrackOnColor,
                        TrackOffColor = SwitchTrackOffColor,
                        DimmedOpacity = SwitchDimmedOpacity,
                    });
                }
            }
            else if (CurrentSettingMode == 2)
            {
                // The display list is cleared and refilled in the same list object, so ItemSource
                // still points at it.
                mDisplayModeListData.Clear();
                foreach (var mode in DisplayModes)
                {
                    mDisplayModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                    {
                        Text = DisplayModeNames[mode.Item1],
                        IsChecked = mode.Item2,
                        CellBackgroundColor = CellBackgroundColor,
                        ThumbColor = SwitchThumbColor,
                        TrackOnColor = SwitchTrackOnColor,
                        TrackOffColor = SwitchTrackOffColor,
                        DimmedOpacity = SwitchDimmedOpacity,
                    });
                }
            }
            // The list contents were replaced in place, so the view must be told to rebind.
            mListView.NotifyCollectionChanged();

            UpdateViews(true);
        }

        /// <summary>
        /// Keeps the reset label's opacity and the send bar's position in step with the data. The
        /// bar slides in when there are unsent changes and out when there are none. When shown, it
        /// may push the reset label up and shrink the list.
        /// </summary>
        private void UpdateViews(bool animated)
        {
            var pageSize = PageContent.Bounds.Size;
            // Function rows exist only after a successful read. Before that the label stays
            // invisible; after it, opacity is 1 when changed from default and 0.3 otherwise.
            if (mFunctionModeListData.Count > 0)
            {
                mResetButton.Opacity = IsSettingsChangedFromDefault ? 1 : 0.3;
            }
            else
            {
                mResetButton.Opacity = 0;
            }

            // Offset that hides the send bar: its height plus the navigation area's bottom margin
            // plus 0.5, so no edge remains visible.
            var sendButtonTranslationY = SendButtonHeight + DordarioNavigationPage.ContentsAreaMargin.Bottom + 0.5;
            // Same 345 as in OnSizeChanged; hiding the bar always restores the list to this
            // height.
            var clientListHeight = ListItemHeight * FunctionModeNames.Count + 1;
            if (IsSettingsChanged)
            {
                // TranslationY > 0 means the bar is currently hidden. When it is already shown
                // nothing moves, so repeated calls change nothing.
                if (mSendButton.TranslationY > 0)
                {
                    // Bounds ignores translation. Example: a label laid out at 420–443 gives 443 −
                    // 5 + 30 = 468 as the line the bar must stay below.
                    var resetButtonBottom = mResetButton.Bounds.Bottom - ResetButtonTapAreaMargin + ResetButtonBottomMargin;
                    double resetButtonTranslationY = 0;
                    // If the bar's laid-out top is above that line, the reset label moves up by
                    // the overlap and the list shrinks by the same amount. Example: bar Y 435
                    // gives −33, so the list becomes 312 tall.
                    if (mSendButton.Y < resetButtonBottom) // blocking reset button
                    {
                        resetButtonTranslationY = mSendButton.Y - resetButtonBottom;
                    }
                    var listRect = new Rectangle(mListView.X, mListView.Y, mListView.Width, clientListHeight + resetButtonTranslationY);

                    if (animated)
                    {
                        // As p runs 0→1, the reset label moves from 0 to its offset and the bar
                        // moves from hidden to 0.
                        var animation = new Animation(p =>
                        {
                            mResetButton.TranslationY = resetButtonTranslationY * p;
                            mSendButton.TranslationY = sendButtonTranslationY * (1.0 - p);
                        }, 0.0, 1.0);

                        // Input is blocked during the slide. It is re-enabled in the finish
                        // callback or in OnAnimationAborted.
                        IsUserInteractionEnable = false;
                        mAnimName = StartAnimation(animation, SendButtonAnimDuration, Easing.CubicOut, () =>
                        {
                            IsUserInteractionEnable = true;
                            mAnimName = null;
                        });
                        // The list resizes with the same duration and easing, so it stays above
                        // the reset label throughout.
                        mListView.LayoutTo(listRect, SendButtonAnimDuration, Easing.CubicOut);
                    }
                    else
                    {
                        mResetButton.TranslationY = resetButtonTranslationY;
                        mSendButton.TranslationY = 0;
                        AbsoluteLayout.SetLayoutBounds(mListView, listRect);
                    }
                }
            }
            else
            {
                // TranslationY <= 0 means the bar is shown and must slide out. If it is already
                // hidden, nothing happens.
                if (mSendButton.TranslationY <= 0)
                {
                    // Captures the label's current offset so it slides back to 0 from wherever it
                    // is.
                    var resetButtonTranslationY = mResetButton.TranslationY;
                    var listRect = new Rectangle(mListView.X, mListView.Y, mListView.Width, clientListHeight);

                    if (animated)
                    {
                        var animation = new Animation(p =>
                        {
                            mResetButton.TranslationY = resetButtonTranslationY * (1.0 - p);
                            mSendButton.TranslationY = sendButtonTranslationY * p;
                        }, 0.0, 1.0);

                        IsUserInteractionEnable = false;
                        mAnimName = StartAnimation(animation, SendButtonAnimDuration, Easing.CubicOut, () =>
                        {
                            IsUserInteractionEnable = true;
                            mAnimName = null;
                        });
                        mListView.LayoutTo(listRect, SendButtonAnimDuration, Easing.CubicOut);
                    }
                    else
                    {
                        mResetButton.TranslationY = 0;
                        mSendButton.TranslationY = sendButtonTranslationY;
                        AbsoluteLayout.SetLayoutBounds(mListView, listRect);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the function snapshot and working list from mWatchData; it does nothing while
        /// no read has succeeded.
        /// </summary>
        private void UpdateFunctionModeListData()
        {
            if (mWatchData != null)
            {
                mOrgFunctionModeListData.Clear();
                var remainingModes = new List<CustomizeFunctionMode>();
                foreach (var mode in FunctionModes)
                {
                    remainingModes.Add(mode.Item1);
                }

                // Each of the eight slots holding a named mode becomes a checked row, in slot
                // order; None and unnamed values are skipped. Example: slots Timer, Barometer,
                // None… give Timer and Barometer checked, then the other six unchecked in default
                // order.
                for (int i = 0; i < 8; ++i)
                {
                    var modeValue = mWatchData.GetFunctionMode(i);
                    if (modeValue != CustomizeFunctionMode.None && FunctionModeNames.ContainsKey(modeValue))
                    {
                        var name = FunctionModeNames[modeValue];
                        mOrgFunctionModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                        {
                            Text = FunctionModeNames[modeValue],
                            IsChecked = true,
                            CellBackgroundColor = CellBackgroundColor,
                            ThumbColor = SwitchThumbColor,
                            TrackOnColor = SwitchTrackOnColor,
                            TrackOffColor = SwitchTrackOffColor,
                            DimmedOpacity = SwitchDimmedOpacity
                        });
                        remainingModes.Remove(modeValue);
                    }
                }

                // Modes not found in any slot follow as unchecked rows, in FunctionModes order.
                foreach (var mode in remainingModes)
                {
                    mOrgFunctionModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                    {
                        Text = FunctionModeNames[mode],
                        IsChecked = false,
                        CellBackgroundColor = CellBackgroundColor,
                        ThumbColor = SwitchThumbColor,
                        TrackOnColor = SwitchTrackOnColor,
                        TrackOffColor = SwitchTrackOffColor,
                        DimmedOpacity = SwitchDimmedOpacity,
                    });
                }
                // The working list gets new cell objects built from the snapshot's, so it holds
                // its own objects separate from the ones kept for comparison.
                mFunctionModeListData.Clear();
                for (int i = 0; i < mOrgFunctionModeListData.Count; i++)
                {
                    var switchCell = mOrgFunctionModeListData[i] as DordarioSwitchCell.SwitchCellData;
                    mFunctionModeListData.Add(new DordarioSwitchCell.SwitchCellData(switchCell));
                }
            }
        }

        /// <summary>
        /// Same rebuild for display modes, plus the rule that a single checked display row is
        /// locked.
        /// </summary>
        private void UpdateDisplayModeListData()
        {
            if (mWatchData != null)
            {
                mOrgDisplayModeListData.Clear();
                var remainingModes = new List<CustomizeDisplayMode>();
                foreach (var mode in DisplayModes)
                {
                    remainingModes.Add(mode.Item1);
                }

                for (int i = 0; i < 8; ++i)
                {
                    var modeValue = mWatchData.GetDisplayMode(i);
                    if (modeValue != CustomizeDisplayMode.None && DisplayModeNames.ContainsKey(modeValue))
                    {
                        var name = DisplayModeNames[modeValue];
                        mOrgDisplayModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                        {
                            Text = DisplayModeNames[modeValue],
                            IsChecked = true,
                            CellBackgroundColor = CellBackgroundColor,
                            ThumbColor = SwitchThumbColor,
                            TrackOnColor = SwitchTrackOnColor,
                            TrackOffColor = SwitchTrackOffColor,
                            DimmedOpacity = SwitchDimmedOpacity,
                        });
                        remainingModes.Remove(modeValue);
                    }
                }

                // If the watch reports exactly one display mode, that row is made non-editable so
                // it can't be switched off. This matches the rule in MModeList_ItemStatusChanged.
                if(mOrgDisplayModeListData.Count == 1)
                {
                    var lastItem = mOrgDisplayModeListData[0] as DordarioSwitchCell.SwitchCellData;
                    lastItem.IsEditable = false;
                }

                foreach (var mode in remainingModes)
                {
                    mOrgDisplayModeListData.Add(new DordarioSwitchCell.SwitchCellData()
                    {
                        Text = DisplayModeNames[mode],
                        IsChecked = false,
                        CellBackgroundColor = CellBackgroundColor,
                        ThumbColor = SwitchThumbColor,
                        TrackOnColor = SwitchTrackOnColor,
                        TrackOffColor = SwitchTrackOffColor,
                        DimmedOpacity = SwitchDimmedOpacity,
                    });
                }

                // The working display list receives separate objects built from the snapshot rows.
                mDisplayModeListData.Clear();
                for (int i = 0; i < mOrgDisplayModeListData.Count; i++)
                {
                    var switchDisplayCell = mOrgDisplayModeListData[i] as DordarioSwitchCell.SwitchCellData;
                    mDisplayModeListData.Add(new DordarioSwitchCell.SwitchCellData(switchDisplayCell));
                }
            }
        }

        /// <summary>
        /// True when either tab has unsent changes. The comparison is on checked texts in order, so
        /// reordering checked rows counts as a change, while reordering unchecked rows does not.
        /// </summary>
        private bool IsSettingsChanged
        {
            get
            {
                return IsCheckedTextsDifferent(CheckedTexts(mOrgFunctionModeListData), mFunctionModeListData)
                    || IsCheckedTextsDifferent(CheckedTexts(mOrgDisplayModeListData), mDisplayModeListData);
            }
        }

        /// <summary>
        /// Compares only the current tab with its defaults; any tab index other than 0 or 2 gives
        /// false.
        /// </summary>
        private bool IsSettingsChangedFromDefault
        {
            get
            {
                if (CurrentSettingMode == 0)
                {
                    var defaultTexts = new List<string>();
                    foreach (var mode in FunctionModes)
                    {
                        if (mode.Item2)
                        {
                            defaultTexts.Add(FunctionModeNames[mode.Item1]);
                        }
                    }
                    // Defaults are all eight names in FunctionModes order, so any unchecked row or
                    // any move among the rows makes this true.
                    return IsCheckedTextsDifferent(defaultTexts, mFunctionModeListData);
                }
                else if (CurrentSettingMode == 2)
                {
                    var defaultTexts = new List<string>();
                    foreach (var mode in DisplayModes)
                    {
                        if (mode.Item2)
                        {
                            defaultTexts.Add(DisplayModeNames[mode.Item1]);
                        }
                    }
                    // Defaults are the four checked DisplayModes names in that order.
                    return IsCheckedTextsDifferent(defaultTexts, mDisplayModeListData);
                }
                return false;
            }
        }

        /// <summary>
        /// Texts of the checked rows in list order. Rows that are not switch data fail the
        /// predicate and are left out.
        /// </summary>
        private List<string> CheckedTexts(List<DordarioEditableListCell.CellData> listData)
        {
            var texts = new List<string>();
            foreach (var item in listData.FindAll(CheckedPredicate))
            {
                var switchItem = item as DordarioSwitchCell.SwitchCellData;
                texts.Add(switchItem.Text);
            }
            return texts;
        }

        /// <summary>
        /// Differs when the counts differ or any position differs. Example: [A,B] against [B,A] is
        /// different; two empty lists are not.
        /// </summary>
        private bool IsCheckedTextsDifferent(List<string> expectedTexts, List<DordarioEditableListCell.CellData> listData)
        {
            var checkedTexts = CheckedTexts(listData);
            if (expectedTexts.Count != checkedTexts.Count)
            {
                return true;
            }
            for (int i = 0; i < expectedTexts.Count; i++)
            {
                if (expectedTexts[i] != checkedTexts[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Non-switch rows give null from the cast and count as unchecked.
        /// </summary>
        private bool CheckedPredicate(DordarioEditableListCell.CellData obj)
        {
            var cell = obj as DordarioSwitchCell.SwitchCellData;
            return cell != null && cell.IsChecked;
        }

        /// <summary>
        /// Reverse lookup from localized row text to mode. It returns None when no name matches,
        /// and the send handler then skips that row.
        /// </summary>
        private CustomizeFunctionMode FunctionModeOfName(string name)
        {
            foreach (var mode in FunctionModeNames.Keys)
            {
                if (FunctionModeNames[mode] == name)
                {
                    return mode;
                }
            }
            return CustomizeFunctionMode.None;
        }

        /// <summary>
        /// Display counterpart of FunctionModeOfName, returning None on no match.
        /// </summary>
        private CustomizeDisplayMode DisplayModeOfName(string name)
        {
            foreach (var mode in DisplayModeNames.Keys)
            {
                if (DisplayModeNames[mode] == name)
                {
                    return mode;
                }
            }
            return CustomizeDisplayMode.None;
        }

        /// <summary>
        /// Ignores other targets. On success, both lists are rebuilt from the value read, replacing
        /// any unsent edits; on failure the lists are kept.
        /// </summary>
        private void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.PresetModeDisplay)
            {
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    mWatchData = new WatchSettingForModeCustomizeData(e.Value);

                    UpdateFunctionModeListData();
                    UpdateDisplayModeListData();
                    mListView.NotifyCollectionChanged();
                }

                // After a write, the overlay is asked to hide and then the result alert for this
                // read is awaited. A plain load just clears the overlay.
                if (mIsReadingDataForVerify)
                {
                    mLoading.RequestHide(async () =>
                    {
                        ClearLoadingOverlay();
                        await DisplayWriteResponseAlert(e.Result);
                    }, true);
                }
                else
                {
                    ClearLoadingOverlay();
                }

                // After a successful read the working lists equal the snapshots, so the bar slides
                // out.
                UpdateViews(true);
            }
        }

        /// <summary>
        /// Handles the result of the write started by the send button.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.PresetModeDisplay)
            {
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    // Success triggers a read-back. The flag makes the read response show the
                    // alert, and the overlay stays up across the read.
                    mIsReadingDataForVerify = true;
                    Watch.ReadCharacteristic(WatchConstants.GattTarget.PresetModeDisplay, -1);
                }
                else
                {
                    // Failure skips the read: the overlay is hidden and the alert shown. The edits
                    // remain, so the send bar stays visible.
                    mLoading.RequestHide(async () =>
                    {
                        ClearLoadingOverlay();
                        await DisplayWriteResponseAlert(e.Result);
                    }, true);

                    UpdateViews(true);
                }
            }

            // Analytics run for every write response, whatever its target.
            var analytics = AdobeMobileAnalytics.Instance;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                analytics.ActionSuccessBLECommunication(null, "event118");
                analytics.TrackState(AdobeTrackState.ModeDisplaySettings, null);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
        }

        #region List event handler
        /// <summary>
        /// The lock rule applies only on the display tab. On the function tab any row may be
        /// switched off, and this is confirmed at send time.
        /// </summary>
        private void MModeList_ItemStatusChanged(DordarioEditableListView listView, DordarioEditableListCell.CellData itemData)
        {
            if (CurrentSettingMode == 2)
            {
                var checkedItems = mDisplayModeListData.FindAll(CheckedPredicate);
                // No checked rows left, so the row just toggled is turned back on.
                if (checkedItems.Count < 1)
                {   // cannot be unchecked at last one.
                    var switchItem = itemData as DordarioSwitchCell.SwitchCellData;
                    switchItem.IsChecked = true;
                }
                else if (checkedItems.Count == 1)
                {   // the last item is not editable
                    // Exactly one checked row, so it is locked and its cell redrawn.
                    var switchItem = checkedItems[0] as DordarioSwitchCell.SwitchCellData;
                    switchItem.IsEditable = false;
                    mListView.NotifyCellDataChanged(switchItem);
                }
                else
                {   // if the previous last item was not editable, make it editable
                    // Two or more checked rows, so the first locked row, if any, is unlocked. The
                    // cast assumes every row is switch data.
                    var prevLastItem = mDisplayModeListData.Find(
                            obj => { var switchItem = obj as DordarioSwitchCell.SwitchCellData; return !switchItem.IsEditable; });
                    if (prevLastItem != null)
                    {
                        var switchItem = prevLastItem as DordarioSwitchCell.SwitchCellData;
                        switchItem.IsEditable = true;
                        mListView.NotifyCellDataChanged(switchItem);
                    }
                }
            }

            // Any toggle can change the unsent state or the reset opacity.
            UpdateViews(true);
        }

        /// <summary>
        /// A move changes the order of checked texts, so the unsent state is re-evaluated.
        /// </summary>
        private void MModeList_ItemMoved(DordarioEditableListView listView, int fromPosition, int toPosition)
        {
            UpdateViews(true);
        }
        #endregion

        #region Tab event handler
        private void MTabGroup_OnSelected(object sender, System.EventArgs e)
        {
            // Reselecting the current tab does nothing. An index other than 0 or 2 returns without
            // changing CurrentSettingMode.
            if (mTabGroup.SelectRadioIndex != CurrentSettingMode)
            {
                if (mTabGroup.SelectRadioIndex == 0)
                {
                    mListView.ItemSource = mFunctionModeListData;
                }
                else if (mTabGroup.SelectRadioIndex == 2)
                {
                    mListView.ItemSource = mDisplayModeListData;
                }
                else
                {
                    return;
                }

                // Set after ItemSource so UpdateViews and the default check see the new tab.
                CurrentSettingMode = mTabGroup.SelectRadioIndex;
                mListView.NotifyCollectionChanged();
                UpdateViews(true);
            }
        }
        #endregion

        #region Button event handler
        private async void MSendButton_Clicked(object sender, System.EventArgs e)
        {
            // Needs a watch and data from a successful read; otherwise the tap is ignored.
            if (Watch != null && mWatchData != null)
            {
                // check without display.
                var hasUnchecked = false;
                // Only function rows count toward the warning; display rows are not checked here.
                foreach (var switchObj in mFunctionModeListData)
                {
                    var switchItem = switchObj as DordarioSwitchCell.SwitchCellData;
                    if (!switchItem.IsChecked)
                    {
                        hasUnchecked = true;
                        break;
                    }
                }

                var allow = true;
                if (hasUnchecked)
                {
                    // DisplayAlert yields true for OK and false for cancel. Cancel leaves the data
                    // and the page unchanged.
                    allow = await DisplayAlert("", 
                        ObvaLix.Resx.AppResources.this_will_cancel_items_currently_set_with_the_clock_for_unused_functions, 
                        ObvaLix.Resx.AppResources.ok, 
                        ObvaLix.Resx.AppResources.cancel);
                }

                if (allow)
                {
                    // Keeps writing None into slot 0 until slot 0 reads back None.
                    while (mWatchData.GetFunctionMode(0) != CustomizeFunctionMode.None)
                    {
                        mWatchData.SetFunctionMode(0, CustomizeFunctionMode.None);
                    }
                    var functionIndex = 0;
                    // Checked rows fill consecutive slots from 0 in list order, and rows mapping
                    // to None are skipped. Example: checked Timer then Barometer go to slots 0 and
                    // 1.
                    foreach (var switchObj in mFunctionModeListData)
                    {
                        var switchItem = switchObj as DordarioSwitchCell.SwitchCellData;
                        if (switchItem.IsChecked)
                        {
                            var modeValue = FunctionModeOfName(switchItem.Text);
                            if (modeValue != CustomizeFunctionMode.None)
                            {
                                mWatchData.SetFunctionMode(functionIndex, modeValue);
                                ++functionIndex;
                            }
                        }
                    }

                    var displayIndex = 0;
                    // Display slots are cleared in the same way, then filled from the checked
                    // display rows in list order.
                    while (mWatchData.GetDisplayMode(0) != CustomizeDisplayMode.None)
                    {
                        mWatchData.SetDisplayMode(0, CustomizeDisplayMode.None);
                    }
                    foreach (var switchObj in mDisplayModeListData)
                    {
                        var switchItem = switchObj as DordarioSwitchCell.SwitchCellData;
                        if (switchItem.IsChecked)
                        {
                            var modeValue = DisplayModeOfName(switchItem.Text);
                            if(modeValue != CustomizeDisplayMode.None)
                            {
                                mWatchData.SetDisplayMode(displayIndex, modeValue);
                                ++displayIndex;
                            }
                        }
                    }

                    // Hides any existing overlay first, so only one is ever shown.
                    ClearLoadingOverlay();

                    mLoading = new LoadingOverlay();
                    Navigation.ShowOverlay(mLoading);
                    // The result arrives in Watch_OnWriteResponse, which verifies it with a read.
                    Watch.WriteCharacteristic(mWatchData);

                    // analytics
                    var analytics = AdobeMobileAnalytics.Instance;
                    analytics.ActionStartBLECommunication(Watch.ModelName, ReasonOfConnection.ModeCustomizeSetting, "event108");
                }
            }
        }
        #endregion

        #region IDordarioSwitchObserver

        /// <summary>
        /// Theme colours are read from the current theme on each access and applied to every row
        /// built.
        /// </summary>
        private Color CellBackgroundColor => App.Model.AppTheme().GetBackgroundColor(AppTheme.COLOR_CELL);

        private Color SwitchThumbColor
        {
            get
            {
                var theme = App.Model.AppTheme();
                return theme.GetBackgroundColor(AppTheme.COLOR_SLIDER_THUMB);
            }
        }

        private Color SwitchTrackOnColor
        {
            get
            {
                var theme = App.Model.AppTheme();
                return theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOnKey);
            }
        }

        private Color SwitchTrackOffColor
        {
            get
            {
                var theme = App.Model.AppTheme();
                return theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOffKey);
            }
        }

        /// <summary>
        /// Opacity used for switch cells that are dimmed.
        /// </summary>
        private double SwitchDimmedOpacity
        {
            get
            {
                var theme = App.Model.AppTheme();
                return theme.GetOpacity(AppTheme.OPACITY_DIMMED_CONTROL);
            }
        }
        #endregion

        #region TabButton
        /// <summary>
        /// Tab used inside the radio group: a centered label plus a 1.5-high red strip along the
        /// top that is visible only when checked.
        /// </summary>
        private class TabButton : DordarioCheckboxContainer
        {
            private DordarioLabel mLabel;
            private View mIndicator;

            public TabButton(string automationId, string text)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand;

                mLabel = new DordarioLabel
                {
                    AutomationId = automationId,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 12.0d,
                    Text = text
                };
                Children.Add(mLabel);

                // InputTransparent lets taps on the strip reach the button.
                mIndicator = new BoxView
                {
                    BackgroundColor = Color.FromHex("#e30b20"),
                    InputTransparent = true
                };
                Children.Add(mIndicator);
            }

            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);
                // Skips layout passes of zero size.
                if (width > 0 && height > 0)
                {
                    AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, width, height));
                    AbsoluteLayout.SetLayoutBounds(mIndicator, new Rectangle(0, 0, width, 1.5));
                }
            }

            /// <summary>
            /// Checked: white text, transparent background, strip shown. Unchecked: grey text on
            /// dark background, strip hidden.
            /// </summary>
            protected override void OnChangeButtonState()
            {
                base.OnChangeButtonState();
                if (IsChecked)
                {
                    mLabel.TextColor = Color.White;
                    BackgroundColor = Color.Transparent;
                    mIndicator.Opacity = 1;
                }
                else
                {
                    mLabel.TextColor = Color.FromHex("#999999");
                    BackgroundColor = Color.FromHex("#202020");
                    mIndicator.Opacity = 0;
                }
            }
        }
        #endregion
    }
    #endregion
}
