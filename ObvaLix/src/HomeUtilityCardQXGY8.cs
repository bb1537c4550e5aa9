/*
 * Shows a utility card that lists five alarms and a time signal setting read from a connected
 * watch. Each entry is a row beside the watch image, with a tap area that opens an edit page. When
 * the card starts to appear with a ConnectingWatch, it asks for the ALM settings characteristic.
 * ConnectingWatch_OnUpdatedResponse parses the reply into mALMData and the five AlarmInfo fields,
 * and SetDataRetrievalState(AlarmRead) then writes the row values. mDataRetrievalState is shared
 * between these steps, so a later appearance redraws stored data instead of reading again. Edit
 * pages return changed settings through AlarmResultCallback, which only stores them; the rows are
 * redrawn on the next OnAppearingStarted.
 */
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using System.Diagnostics;
using ObvaLix.Resx;

using Debug = DORDARIO_Lib.Log;
using System.Globalization;
using System;

namespace ObvaLix
{
    /// <summary>
    /// Each entry is made of two elements: an input-transparent InfoView that spans the full card
    /// width, and a transparent DordarioCompoundControl that receives the tap. LayoutContents
    /// places the button only over the part of the row to the right of the watch.
    /// </summary>
    public class HomeUtilityCardQXGY8 : CardItem
    {
        /// <summary>
        /// A fixed culture for number formatting in CreateTimeString, so hours and minutes are
        /// written the same way whatever the device culture is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The last ALM settings block, taken either from the watch read or from an edit page
        /// through AlarmResultCallback. It stays null until one of those arrives and is passed as
        /// it is to the edit pages.
        /// </summary>
        private WatchSettingForALMData mALMData = null;
        /// <summary>
        /// Per-alarm data taken from mALMData with indexes 1 to 5. UpdateAlarmDescription reads all
        /// five, and mAlarmInfo1 also supplies the time signal flag.
        /// </summary>
        private AlarmInfo mAlarmInfo1 = null;
        private AlarmInfo mAlarmInfo2 = null;
        private AlarmInfo mAlarmInfo3 = null;
        private AlarmInfo mAlarmInfo4 = null;
        private AlarmInfo mAlarmInfo5 = null;

        /// <summary>
        /// One row: a translucent white highlight that slides in from the left, a red caption, a
        /// disclosure arrow, a value label and a no-data dash. All of them are positioned
        /// absolutely from the row's right edge.
        /// </summary>
        private class InfoView : AbsoluteLayout
        {
            public BoxView BackgroundView { get; private set; }
            public DordarioLabel Caption { get; private set; }
            public DordarioImage DisclosureIcon { get; private set; }
            public DordarioLabel Description { get; private set; }
            /// <summary>
            /// The dash shown in place of the value when there is no data; only IsNoData and
            /// SetFadeAnimationPosition change its opacity.
            /// </summary>
            private DordarioImage NoDataIcon { get; set; }

            /// <summary>
            /// Row width from the last LayoutContent call, kept so SetBackgroundAnimationPosition
            /// can slide the highlight by exactly one row width.
            /// </summary>
            private double mWidth = 0;

            public InfoView()
            {
                var theme = App.Model.AppTheme();

                BackgroundView = new BoxView()
                {
                    BackgroundColor = Color.FromRgba(255, 255, 255, (int)(0.45 * 255)),
                    InputTransparent = true,
                };
                Children.Add(BackgroundView);
                // Kept hidden until SetBackgroundAnimationPosition receives a position above 0.2.
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel()
                {
                    TextColor = Color.FromRgb(236, 42, 29),
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage()
                {
                    WidthRequest = 10,
                    HeightRequest = 8,
                    Source = "cmn_st_arrow",
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel()
                {
                    TextColor = Color.FromRgb(26, 26, 26),
                    DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Description);

                NoDataIcon = new DordarioImage()
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata_blk",
                };
                Children.Add(NoDataIcon);

                // Starts in the no-data look. The setter touches Caption, NoDataIcon,
                // DisclosureIcon and Description, so this line must stay after all four are
                // created.
                IsNoData = true;
            }

            /// <summary>
            /// Positions every child from the right edge of a row of the given size. With width 375
            /// the arrow sits at x 299 and the caption spans 190 to 290. The dash and the value
            /// both end at 360, so they share one slot and IsNoData decides which one is visible.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                mWidth = width;

                SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                // Starts one full width to the left, off the row, which matches position 0 of
                // SetBackgroundAnimationPosition.
                BackgroundView.TranslationX = -width;

                var centerY = height / 2;

                // x is width minus 76, so the 10-wide arrow ends 66 from the edge; y is centerY -
                // 4, which centers its 8-point height.
                var disclosureBounds = new Rectangle(width - 66 - 10, centerY - 4, 10, 8);
                SetLayoutBounds(DisclosureIcon, disclosureBounds);

                var captionWidth = 100.0;
                var captionDescent = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);
                // The caption's height is measured for its current text and font at a width of
                // 100, and the label is then centered vertically in the row.
                var captionHeight = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).GetHeight2(Caption, captionWidth);
                Rectangle captionBounds = new Rectangle(width - 85 - captionWidth, (height - captionHeight) / 2, captionWidth, captionHeight);
                SetLayoutBounds(Caption, captionBounds);

                // centerY - 1 centers the 3-point dash vertically.
                var noDataBounds = new Rectangle(width - 15 - 20, centerY - 1, 20, 3);
                SetLayoutBounds(NoDataIcon, noDataBounds);

                // Description placement is kept separate so UpdateAlarmDescription can redo it
                // after changing text and font size without moving the other children.
                LayoutDescription(width, height);
            }

            /// <summary>
            /// Places the value label 51 wide, ending 15 from the right, and centers it vertically
            /// using its measured height. That height depends on FontSize, so this must run again
            /// whenever the font size switches between 15 and 18.
            /// </summary>
            public void LayoutDescription(double width, double height)
            {
                var descriptionWidth = 51.0;
                var descriptionDescent = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
                var descriptionHeight = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance).GetHeight2(Description, descriptionWidth);
                var DescriptionX = width - 15 - descriptionWidth;
                var DescriptionY = (height - descriptionHeight) / 2;
                Rectangle descriptionBounds = new Rectangle(DescriptionX, DescriptionY, descriptionWidth, descriptionHeight);
                SetLayoutBounds(Description, descriptionBounds);
            }

            private bool mIsNoData = true;
            /// <summary>
            /// A write-only switch between the no-data look and the value look. It sets final
            /// opacities directly, so it overrides any fade that is in progress.
            /// </summary>
            public bool IsNoData
            {
                set
                {
                    mIsNoData = value;

                    // With no data the caption is half transparent, the dash is shown, and the
                    // arrow and value are hidden. With data it is the reverse, and the caption is
                    // fully opaque.
                    Caption.Opacity = mIsNoData ? 0.5f : 1.0f;
                    NoDataIcon.Opacity = mIsNoData ? 1.0f : 0.0f;
                    DisclosureIcon.Opacity = mIsNoData ? 0.0f : 1.0f;
                    Description.Opacity = mIsNoData ? 0.0f : 1.0f;
                }
            }

            /// <summary>
            /// Scales the opacities that IsNoData would set by opacity in the range 0 to 1,
            /// touching only the children visible in the current mode. For example, 0.6 in no-data
            /// mode gives the caption 0.3 and the dash 0.6, while the arrow and value keep the 0
            /// set by the setter.
            /// </summary>
            public void SetFadeAnimationPosition(double opacity)
            {
                if (mIsNoData)
                {
                    Caption.Opacity = 0.5 * opacity;
                    NoDataIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = opacity;
                    Description.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
            }

            /// <summary>
            /// Moves the highlight for a position from 0 to 1. The slide follows the eased value
            /// and the opacity follows the raw position. For example, position 0.5 eases through
            /// CubicOut to 0.875, so on a 375-wide row TranslationX is -375 * 0.125 = -46.875 and
            /// Opacity is 0.5.
            /// </summary>
            public void SetBackgroundAnimationPosition(double position)
            {
                var positionEase = Easing.CubicOut.Ease(position);
                BackgroundView.TranslationX = -mWidth * (1.0 - positionEase);
                BackgroundView.Opacity = position;

                // The 0.2 threshold applies to the raw position, which is also the highlight
                // opacity at that point.
                if (position > 0.2)
                {
                    BackgroundView.IsVisible = true;
                }
                else
                {
                    // 表示ページへのスワイプ中は最初の透明なときは表示しない
                    BackgroundView.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Source of the current watch object. It is queried on each use, so each decision sees the
        /// watch as it is at that moment.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Row views and their tap targets, paired by number. DisposeItem nulls the views but keeps
        /// the buttons so it can detach their Clicked handlers.
        /// </summary>
        private InfoView mAlarmInfoView1;
        private DordarioCompoundControl mAlarmButton1;
        private InfoView mAlarmInfoView2;
        private DordarioCompoundControl mAlarmButton2;
        private InfoView mAlarmInfoView3;
        private DordarioCompoundControl mAlarmButton3;
        private InfoView mAlarmInfoView4;
        private DordarioCompoundControl mAlarmButton4;
        private InfoView mAlarmInfoView5;
        private DordarioCompoundControl mAlarmButton5;
        private InfoView mTimeSignalInfoView;
        private DordarioCompoundControl mTimeSignalButton;

        public HomeUtilityCardQXGY8(IWatchProvider watchProvider)
        {
            // Tab header images and size for this card in the card navigation.
            TabTitle = "cmn_st_navi_utility";
            TabTitleOffImage = "cmn_st_navi_utility_off";
            TabTitleWidth = 37.0;
            TabTitleHeight = 12.0;

            // SwipeAnimDuration and PageShowAnimDuration together set where the highlight slide
            // ends within the show animation: 600 / 700, about 0.857, in InitTransitionAnimations.
            SwipeAnimDuration = 600;

            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // The row view ignores input, so taps fall through to the button added next.
            mAlarmInfoView1 = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView1.Caption.AutomationId = "ATLabel_Alarm1";
            mAlarmInfoView1.Description.AutomationId = "ATLabel_AlarmDescription1";
            mAlarmInfoView1.Caption.Text = AppResources.alarm_1;
            // Rows are added with IsBehindWatch true and their buttons with false, so the CardItem
            // base handles the two differently. The order of row first, then button, repeats for
            // all six entries.
            Elements.Add(new CardItemElement
            {
                View = mAlarmInfoView1,
                IsBehindWatch = true,
            });

            mAlarmButton1 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm1",
                BackgroundColor = Color.Transparent,
            };
            // Each alarm button has its own handler, which passes a fixed alarm number from 1 to 5
            // to UtilityAlarmPage.
            mAlarmButton1.Clicked += MAlarmInfoView_Clicked1;
            Elements.Add(new CardItemElement
            {
                View = mAlarmButton1,
                IsBehindWatch = false,
            });

            mAlarmInfoView2 = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView2.Caption.AutomationId = "ATLabel_Alarm2";
            mAlarmInfoView2.Description.AutomationId = "ATLabel_AlarmDescription2";
            mAlarmInfoView2.Caption.Text = AppResources.alarm_2;
            Elements.Add(new CardItemElement
            {
                View = mAlarmInfoView2,
                IsBehindWatch = true,
            });

            mAlarmButton2 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm2",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton2.Clicked += MAlarmInfoView_Clicked2;
            Elements.Add(new CardItemElement
            {
                View = mAlarmButton2,
                IsBehindWatch = false,
            });

            mAlarmInfoView3 = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView3.Caption.AutomationId = "ATLabel_Alarm3";
            mAlarmInfoView3.Description.AutomationId = "ATLabel_AlarmDescription3";
            mAlarmInfoView3.Caption.Text = AppResources.alarm_3;
            Elements.Add(new CardItemElement
            {
                View = mAlarmInfoView3,
                IsBehindWatch = true,
            });

            mAlarmButton3 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm3",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton3.Clicked += MAlarmInfoView_Clicked3;
            Elements.Add(new CardItemElement
            {
                View = mAlarmButton3,
                IsBehindWatch = false,
            });

            mAlarmInfoView4 = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView4.Caption.AutomationId = "ATLabel_Alarm4";
            mAlarmInfoView4.Description.AutomationId = "ATLabel_AlarmDescription4";
            mAlarmInfoView4.Caption.Text = AppResources.alarm_4;
            Elements.Add(new CardItemElement
            {
                View = mAlarmInfoView4,
                IsBehindWatch = true,
            });

            mAlarmButton4 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm4",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton4.Clicked += MAlarmInfoView_Clicked4;
            Elements.Add(new CardItemElement
            {
                View = mAlarmButton4,
                IsBehindWatch = false,
            });

            mAlarmInfoView5 = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView5.Caption.AutomationId = "ATLabel_Alarm5";
            mAlarmInfoView5.Description.AutomationId = "ATLabel_AlarmDescription5";
            mAlarmInfoView5.Caption.Text = AppResources.alarm_5;
            Elements.Add(new CardItemElement
            {
                View = mAlarmInfoView5,
                IsBehindWatch = true,
            });

            mAlarmButton5 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm5",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton5.Clicked += MAlarmInfoView_Clicked5;
            Elements.Add(new CardItemElement
            {
                View = mAlarmButton5,
                IsBehindWatch = false,
            });

            mTimeSignalInfoView = new InfoView()
            {
                InputTransparent = true,
            };
            mTimeSignalInfoView.Caption.AutomationId = "ATLabel_TimeSignal";
            mTimeSignalInfoView.Description.AutomationId = "ATLabel_TimeSignalDescription";
            mTimeSignalInfoView.Caption.Text = AppResources.signal;
            Elements.Add(new CardItemElement
            {
                View = mTimeSignalInfoView,
                IsBehindWatch = true,
            });

            mTimeSignalButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_TimeSignal",
                BackgroundColor = Color.Transparent,
            };
            // The time signal button opens its own page, which gets the same ALM block and
            // callback as the alarm pages.
            mTimeSignalButton.Clicked += MTimeSignalView_Clicked;
            Elements.Add(new CardItemElement
            {
                View = mTimeSignalButton,
                IsBehindWatch = false,
            });
        }

        /// <summary>
        /// Opens the edit page for alarm 1 with the current mALMData and AlarmResultCallback, so
        /// changes made there come back to this card. The buttons are enabled only while the watch
        /// is a ConnectingWatch.
        /// </summary>
        private void MAlarmInfoView_Clicked1(object sender, System.EventArgs e)
        {
            UtilityAlarmPage page;
            page = new UtilityAlarmPage(mALMData, 1, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }
        /// <summary>
        /// Same as alarm 1, with index 2; the handlers for alarms 3 to 5 follow the same pattern.
        /// </summary>
        private void MAlarmInfoView_Clicked2(object sender, System.EventArgs e)
        {
            UtilityAlarmPage page;
            page = new UtilityAlarmPage(mALMData, 2, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }
        private void MAlarmInfoView_Clicked3(object sender, System.EventArgs e)
        {
            UtilityAlarmPage page;
            page = new UtilityAlarmPage(mALMData, 3, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }
        private void MAlarmInfoView_Clicked4(object sender, System.EventArgs e)
        {
            UtilityAlarmPage page;
            page = new UtilityAlarmPage(mALMData, 4, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }
        private void MAlarmInfoView_Clicked5(object sender, System.EventArgs e)
        {
            UtilityAlarmPage page;
            page = new UtilityAlarmPage(mALMData, 5, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }
        private void MTimeSignalView_Clicked(object sender, System.EventArgs e)
        {
            UtilityTimeSignalPage page = new UtilityTimeSignalPage(mALMData, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page, true);
        }

        /// <summary>
        /// Places the watch on the left and stacks six rows, each 45 high and 46 apart, around the
        /// same vertical center as the watch.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            var watchWidth = CardNavigation.WATCH_WIDTH;
            var watchHeight = CardNavigation.WATCH_HEIGHT;
            var watchCenter = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // x = 37 - watchWidth / 2 puts the watch center at x 37, so the watch extends past the
            // left edge when watchWidth exceeds 74. y centers it on (parentHeight + watchCenter -
            // 40) / 2, the same center used for the list.
            WatchBounds = new Rectangle(37 - watchWidth / 2, (parentHeight + watchCenter - 40 - watchHeight) / 2, watchWidth, watchHeight);

            var listCenter = System.Math.Ceiling((parentHeight + watchCenter - 40f) / 2);
            var itemHeight = 45.0;
            var ItemMargin = 46.0;
            // Six rows of 45 plus 5 gives 275, which equals the span from the top of the first row
            // to the bottom of the last: 5 * 46 + 45 = 275. Half of that is Ceiling(137.5) = 138,
            // so with a list center of 300 the rows start at y 162, 208, 254, 300, 346 and 392.
            var oneListHeight = itemHeight * 6 + 5;
            var listHalfHeight = System.Math.Ceiling(oneListHeight / 2);
            var listY = listCenter - listHalfHeight;

            FindElement(mAlarmInfoView1).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mAlarmInfoView1.LayoutContent(parentWidth, itemHeight);
            // The tap area covers the row only from the watch's right edge to the card's right
            // edge, so the watch image is never part of a button. Each later area is this one
            // moved down by 46.
            var buttonArea = new Rectangle(WatchBounds.Right, listY, parentWidth - WatchBounds.Right, itemHeight);
            FindElement(mAlarmButton1).Bounds = buttonArea;
            listY += ItemMargin;

            FindElement(mAlarmInfoView2).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mAlarmInfoView2.LayoutContent(parentWidth, itemHeight);
            var buttonArea2 = buttonArea.Offset(0, ItemMargin);
            FindElement(mAlarmButton2).Bounds = buttonArea2;
            listY += ItemMargin;

            FindElement(mAlarmInfoView3).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mAlarmInfoView3.LayoutContent(parentWidth, itemHeight);
            var buttonArea3 = buttonArea2.Offset(0, ItemMargin);
            FindElement(mAlarmButton3).Bounds = buttonArea3;
            listY += ItemMargin;

            FindElement(mAlarmInfoView4).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mAlarmInfoView4.LayoutContent(parentWidth, itemHeight);
            var buttonArea4 = buttonArea3.Offset(0, ItemMargin);
            FindElement(mAlarmButton4).Bounds = buttonArea4;
            listY += ItemMargin;

            FindElement(mAlarmInfoView5).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mAlarmInfoView5.LayoutContent(parentWidth, itemHeight);
            var buttonArea5 = buttonArea4.Offset(0, ItemMargin);
            FindElement(mAlarmButton5).Bounds = buttonArea5;
            listY += ItemMargin;

            // The time signal row takes the sixth slot, one more 46-point step below alarm 5.
            FindElement(mTimeSignalInfoView).Bounds = new Rectangle(0, listY, parentWidth, itemHeight);
            mTimeSignalInfoView.LayoutContent(parentWidth, itemHeight);
            var TimeSignbuttonArea = buttonArea5.Offset(0, ItemMargin);
            FindElement(mTimeSignalButton).Bounds = TimeSignbuttonArea;
        }

        //----------------------------------------
        // Override methods
        //----------------------------------------
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // Whenever this card starts to appear, the watch image is set to full opacity and, on
            // QXGY8 navigation, the bar background is hidden.
            CardNavigation.WatchView.Opacity = 1.0;
            if (CardNavigation is CardNavigationControlQXGY8 cardNavi)
            {
                cardNavi.IsVisibleNavigationBarBackground = false;
            }


            // Only a page transition switches the watch to the utility menu mode here. The show
            // animation prepares and fades into the same mode separately.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Any watch that is not a ConnectingWatch, including null, gets the no-data look with
            // all buttons disabled.
            var watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch cWatch)
            {
                mAlarmInfoView1.IsNoData = false;
                mAlarmInfoView2.IsNoData = false;
                mAlarmInfoView3.IsNoData = false;
                mAlarmInfoView4.IsNoData = false;
                mAlarmInfoView5.IsNoData = false;
                mTimeSignalInfoView.IsNoData = false;
                mAlarmButton1.IsEnabled = true;
                mAlarmButton2.IsEnabled = true;
                mAlarmButton3.IsEnabled = true;
                mAlarmButton4.IsEnabled = true;
                mAlarmButton5.IsEnabled = true;
                mTimeSignalButton.IsEnabled = true;

                // Reads the ALM characteristic unless an earlier read has already succeeded. After
                // a success, the stored mALMData, which AlarmResultCallback may have replaced, is
                // redrawn without talking to the watch.
                if (mDataRetrievalState != DataRetrievalState.AlarmRead)
                {
                    // NoData hides the value labels while the read is pending.
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // Removing the handler before adding it keeps exactly one subscription if the
                    // card appears again before a response arrives.
                    cWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    cWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse; // スリープ中は繋がっていない可能性もあるので、Disconnectにはしない
                    cWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
                }
                else
                {
                    // Entering AlarmRead again runs UpdateAlarmDescription, which is how edits
                    // returned through AlarmResultCallback reach the rows.
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                }
            }
            else
            {
                // mDataRetrievalState is left unchanged here; IsNoData alone hides the values by
                // setting their opacity to 0.
                mAlarmInfoView1.IsNoData = true;
                mAlarmInfoView2.IsNoData = true;
                mAlarmInfoView3.IsNoData = true;
                mAlarmInfoView4.IsNoData = true;
                mAlarmInfoView5.IsNoData = true;
                mTimeSignalInfoView.IsNoData = true;
                mAlarmButton1.IsEnabled = false;
                mAlarmButton2.IsEnabled = false;
                mAlarmButton3.IsEnabled = false;
                mAlarmButton4.IsEnabled = false;
                mAlarmButton5.IsEnabled = false;
                mTimeSignalButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// NoData means nothing is shown yet or a read is pending. AlarmRead means mAlarmInfo1 to 5
        /// are filled and drawn. Error means the reply could not be used.
        /// </summary>
        private enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            Error,
        }
        private DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;

        /// <summary>
        /// Stores the state and sets the visibility of the value labels to match. Only AlarmRead
        /// shows the labels and fills in their text.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // After DisposeItem has set the views to null, a late call logs and returns without
            // storing the state.
            if (mAlarmInfoView1 == null || mAlarmInfoView2 == null || mAlarmInfoView3 == null || mAlarmInfoView4 == null || mTimeSignalInfoView == null)
            {
                Debug.Debug("", "HomeUtilityCardQXGY8.SetDataRetrievalState() : null exists");
                return;
            }

            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mAlarmInfoView1.Description.IsVisible = false;
                    mAlarmInfoView2.Description.IsVisible = false;
                    mAlarmInfoView3.Description.IsVisible = false;
                    mAlarmInfoView4.Description.IsVisible = false;
                    mAlarmInfoView5.Description.IsVisible = false;
                    mTimeSignalInfoView.Description.IsVisible = false;
                    break;
                case DataRetrievalState.AlarmRead:
                    mAlarmInfoView1.Description.IsVisible = true;
                    mAlarmInfoView2.Description.IsVisible = true;
                    mAlarmInfoView3.Description.IsVisible = true;
                    mAlarmInfoView4.Description.IsVisible = true;
                    mAlarmInfoView5.Description.IsVisible = true;
                    mTimeSignalInfoView.Description.IsVisible = true;
                    // Relies on mAlarmInfo1 to 5 being set. AlarmRead is first entered from the
                    // response handler right after it assigns them, and OnAppearingStarted enters
                    // it again only after that has happened.
                    UpdateAlarmDescription();
                    break;
                case DataRetrievalState.Error:
                default:
                    mAlarmInfoView1.Description.IsVisible = false;
                    mAlarmInfoView2.Description.IsVisible = false;
                    mAlarmInfoView4.Description.IsVisible = false;
                    mAlarmInfoView3.Description.IsVisible = false;
                    mAlarmInfoView5.Description.IsVisible = false;
                    mTimeSignalInfoView.Description.IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Handles every response from the watch while subscribed. Only Success results are acted
        /// on; any other result leaves the state and the subscription unchanged, so the handler
        /// keeps waiting.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Looks up the watch again instead of using sender, so it can detect a watch that
            // stopped being a ConnectingWatch during the read.
            var cWatch = mWatchProvider.GetWatch() as ConnectingWatch;

            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // The raw reply is parsed and split into alarms 1 to 5 before the state
                    // changes, so UpdateAlarmDescription sees the new values.
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                    mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                    mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                    mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                    mAlarmInfo5 = mALMData.GetAlarmInfo(5);

                    if (cWatch != null)
                    {
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                        cWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse; // 完了したら自ら Disconnect を呼び出しているので、ここで観測は解除しておく
                    }
                    else
                    {
                        // 一瞬状態変化を読み取った後のこのコールバック中に、Disconnectされたときはどう考えれば良いか悩ましい…とりあえずエラーにしておく…
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else
                {
                    // A successful reply for a different target is treated as an error for this
                    // card.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (cWatch != null)
                    {
                        cWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse; // 完了したら自ら Disconnect を呼び出しているので、ここで観測は解除しておく
                    }
                }
            }
        }

        /// <summary>
        /// Called by the edit pages with the settings they hold. It stores them and splits out
        /// alarms 1 to 5 but does not redraw; that happens on the next OnAppearingStarted.
        /// </summary>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }
        /// <summary>
        /// Writes each row's value. Alarms that are OFF show the off text at size 15, and the
        /// others show their time, such as 7:05, at size 18. The time signal row follows
        /// mAlarmInfo1.Signal, showing the on text at 18 or the off text at 15.
        /// </summary>
        private void UpdateAlarmDescription()
        {
            mAlarmInfoView1.Description.Text = (mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            mAlarmInfoView1.Description.FontSize = ConverttoFontSize(mAlarmInfo1.AlarmCondition);
            // Uses the row's current Width and Height, so the row must already have been laid out
            // by LayoutContents.
            mAlarmInfoView1.LayoutDescription(mAlarmInfoView1.Width, mAlarmInfoView1.Height);

            mAlarmInfoView2.Description.Text = (mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            mAlarmInfoView2.Description.FontSize = ConverttoFontSize(mAlarmInfo2.AlarmCondition);
            mAlarmInfoView2.LayoutDescription(mAlarmInfoView2.Width, mAlarmInfoView2.Height);

            mAlarmInfoView3.Description.Text = (mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            mAlarmInfoView3.Description.FontSize = ConverttoFontSize(mAlarmInfo3.AlarmCondition);
            mAlarmInfoView3.LayoutDescription(mAlarmInfoView3.Width, mAlarmInfoView3.Height);

            mAlarmInfoView4.Description.Text = (mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            mAlarmInfoView4.Description.FontSize = ConverttoFontSize(mAlarmInfo4.AlarmCondition);
            mAlarmInfoView4.LayoutDescription(mAlarmInfoView4.Width, mAlarmInfoView4.Height);

            mAlarmInfoView5.Description.Text = (mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            mAlarmInfoView5.Description.FontSize = ConverttoFontSize(mAlarmInfo5.AlarmCondition);
            mAlarmInfoView5.LayoutDescription(mAlarmInfoView5.Width, mAlarmInfoView5.Height);

            mTimeSignalInfoView.Description.Text = mAlarmInfo1.Signal ? AppResources.on_a : AppResources.off_a;
            mTimeSignalInfoView.Description.FontSize = mAlarmInfo1.Signal ? 18.0f : 15;
            mTimeSignalInfoView.LayoutDescription(mTimeSignalInfoView.Width, mTimeSignalInfoView.Height);
        }

        /// <summary>
        /// Returns 15 for OFF and 18 for any other condition, matching the sizes of the off text
        /// and the time text.
        /// </summary>
        public double ConverttoFontSize(AlarmCondition aCondition)
        {
            return aCondition == AlarmCondition.OFF ? 15 : 18;
        }
        /// <summary>
        /// Builds H:MM with the hour unpadded and the minute padded to two digits. For example, 7
        /// and 5 give 7:05, and 12 and 30 give 12:30. The values are not range-checked.
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string sMin = null;
            if (aMin < 10)
            {
                sMin = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                sMin = aMin.ToString(CULTUREINFO_US);
            }

            return aHour.ToString(CULTUREINFO_US) + ":" + sMin;
        }

        /// <summary>
        /// Removes the response subscription if the watch is still a ConnectingWatch, then nulls
        /// the row views, which makes SetDataRetrievalState return early on any later call. Finally
        /// it detaches the button handlers before the base cleanup.
        /// </summary>
        protected override void DisposeItem()
        {
            var cWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (cWatch != null)
            {
                cWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            mAlarmInfoView1 = null;
            mAlarmInfoView2 = null;
            mAlarmInfoView3 = null;
            mAlarmInfoView4 = null;
            mAlarmInfoView5 = null;
            mTimeSignalInfoView = null;
            mAlarmButton1.Clicked -= MAlarmInfoView_Clicked1;
            mAlarmButton2.Clicked -= MAlarmInfoView_Clicked2;
            mAlarmButton3.Clicked -= MAlarmInfoView_Clicked3;
            mAlarmButton4.Clicked -= MAlarmInfoView_Clicked4;
            mAlarmButton5.Clicked -= MAlarmInfoView_Clicked5;
            mTimeSignalButton.Clicked -= MTimeSignalView_Clicked;


            base.DisposeItem();

        }
        /// <summary>
        /// Adds the card animations for showing or hiding the card. The views array is built at
        /// this call, so it holds the row views as they are now.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);
            InfoView[] views = new InfoView[] { mAlarmInfoView1, mAlarmInfoView2, mAlarmInfoView3, mAlarmInfoView4, mAlarmInfoView5, mTimeSignalInfoView };

            if (willAppear)
            {
                var duration = (double)PageShowAnimDuration;

                // Slides the highlight of all rows over the first 600 / 700 (about 0.857) of the
                // show animation, with values from 0 to 1. The first lambda puts the rows at full
                // opacity with the highlight off-screen; the second puts the highlight fully in
                // place.
                var backgroundAnimation = new CardAnimation(
                    0.0,
                    SwipeAnimDuration / duration,
                    (double v) => {
                        foreach (var view in views)
                        {
                            view.SetBackgroundAnimationPosition(v);
                        }
                    },
                    0.0,
                    1.0,
                    null,
                    () =>
                    {
                        foreach (var view in views)
                        {
                            view.Opacity = 1.0;
                            view.SetBackgroundAnimationPosition(0.0);
                        }
                    },
                    () =>
                    {
                        foreach (var view in views)
                        {
                            view.SetBackgroundAnimationPosition(1.0);
                        }
                    },
                    false);
                AddPageCardAnimation(backgroundAnimation);

                // Fades the row contents in from 200 / 700 (about 0.286) to the end, so the
                // highlight starts moving before the text appears. The two lambdas set fade 0 and
                // fade 1 respectively.
                var fadeAnimation = new CardAnimation(
                    200 / duration,
                    1.0,
                    (double v) => {
                        foreach (var view in views)
                        {
                            view.SetFadeAnimationPosition(v);
                        }
                    },
                    0.0,
                    1.0,
                    null,
                    () =>
                    {
                        foreach (var view in views)
                        {
                            view.SetFadeAnimationPosition(0);
                        }
                    },
                    () =>
                    {
                        foreach (var view in views)
                        {
                            view.SetFadeAnimationPosition(1);
                        }
                    },
                    false);
                AddPageCardAnimation(fadeAnimation);

                // Fades the watch menu linearly over the first 400 / 700 (about 0.571), with
                // Prepare4Transition for the utility mode called in the first lambda.
                var watchAnimation = new CardAnimation(
                   0 / duration,
                   400 / duration,
                   (double v) => {
                       CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, v);
                   },
                   0.0,
                   1.0,
                   Easing.Linear,
                   () =>
                   {
                       CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                   },
                   null,
                   false);
                AddPageCardAnimation(watchAnimation);

            }
            else
            {
                var duration = (double)PageHideAnimDuration;

                // Hiding fades each whole row from 1 to 0 over the full hide animation; the two
                // lambdas set opacity 1 and 0 directly.
                var fadeAnimation = new CardAnimation(
                    0.0,
                    1.0,
                    (double v) => {
                        foreach (var view in views)
                        {
                            ((View)view).Opacity = v;
                        }
                    },
                    1.0,
                    0.0,
                    null,
                    () =>
                    {
                        foreach (var view in views)
                        {
                            ((View)view).Opacity = 1.0;
                        }
                    },
                    () =>
                    {
                        foreach (var view in views)
                        {
                            ((View)view).Opacity = 0.0;
                        }
                    },
                    false);
                AddPageCardAnimation(fadeAnimation);
            }
        }
        /// <summary>
        /// On appearing, forces every row into its final look and the watch into utility mode, even
        /// if the animations did not run to their end.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                // Prepareで処理されているが、Skiaアニメーション中に左右スワイプをしたときに早期に元に戻す処理を入れたとき、ハイライトやアニメーションがおかしくなるのを防止するため
                var views = new InfoView[] { mAlarmInfoView1, mAlarmInfoView2, mAlarmInfoView3, mAlarmInfoView4, mAlarmInfoView5, mTimeSignalInfoView };
                foreach (var view in views)
                {
                    view.Opacity = 1.0;
                    view.SetBackgroundAnimationPosition(1.0);
                    view.SetFadeAnimationPosition(1.0);
                }
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }
    }
}
