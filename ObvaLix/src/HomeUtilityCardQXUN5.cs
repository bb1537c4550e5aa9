/*
 * Builds a home card that lists five alarms, a time signal and a timer for a watch, where each row
 * is a display-only InfoView with a transparent button over the part of the row right of the
 * watch. When the card starts appearing and the provider returns a ConnectingWatch, it subscribes
 * to OnUpdatedResponse and reads the alarm setting. A successful alarm response triggers the timer
 * read. The timer response sets mDataRetrievalState to TimerRead, which shows and fills every
 * description and drops the subscription. Without a ConnectingWatch the rows show the no-data look
 * and the buttons are disabled. Tapping a row pushes an edit page that gets the stored data and a
 * result callback.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Globalization;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    public class HomeUtilityCardQXUN5 : CardItem
    {
        // Resources
        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        // Fields
        WatchSettingForALMData mALMData;

        /// <summary>
        /// Per-alarm entries cached from mALMData through GetAlarmInfo(1) to GetAlarmInfo(5). They
        /// are refreshed each time an alarm response arrives or AlarmResultCallback runs, and they
        /// stay null until then.
        /// </summary>
        AlarmInfo mAlarmInfo1;
        AlarmInfo mAlarmInfo2;
        AlarmInfo mAlarmInfo3;
        AlarmInfo mAlarmInfo4;
        AlarmInfo mAlarmInfo5;

        /// <summary>
        /// Timer setting. It stays null until a timer read succeeds or TimerResultCallback sets it,
        /// and UpdateTimerDescription checks for that before use.
        /// </summary>
        WatchSettingForTMRData mTMRData;
        /// <summary>
        /// Asked for the current watch on each use rather than cached, so appearing, responses and
        /// disposal all act on whichever watch it returns at that moment.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Each row pairs a display-only InfoView with a DordarioCompoundControl that takes the
        /// tap. The same pattern repeats for alarms 2 to 5, the time signal and the timer.
        /// </summary>
        InfoView mAlarmInfoView1;
        DordarioCompoundControl mAlarmButton1;

        InfoView mAlarmInfoView2;
        DordarioCompoundControl mAlarmButton2;

        InfoView mAlarmInfoView3;
        DordarioCompoundControl mAlarmButton3;

        InfoView mAlarmInfoView4;
        DordarioCompoundControl mAlarmButton4;

        InfoView mAlarmInfoView5;
        DordarioCompoundControl mAlarmButton5;

        InfoView mTimeSignalInfoView;
        DordarioCompoundControl mTimeSignalButton;

        InfoView mTimerInfoView;
        DordarioCompoundControl mTimerButton;

        /// <summary>
        /// Progress of the two-step read. Only NoData, AlarmRead, TimerRead and Error are used, and
        /// every change goes through SetDataRetrievalState.
        /// </summary>
        DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;

        // Methods
        public HomeUtilityCardQXUN5(IWatchProvider watchProvider)
        {
            TabTitle = AppResources.utility_a;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;
            mWatchProvider = watchProvider;

            // Alarm1
            this.mAlarmInfoView1 = new InfoView();
            // Input-transparent so taps on the row fall through to the button element added after
            // it instead of being taken by the labels.
            this.mAlarmInfoView1.InputTransparent = true;
            // AutomationId values follow the ATLabel_ and ATButton_ pattern, which lets UI
            // automation find each label and button. Keep them unique per row.
            this.mAlarmInfoView1.Caption.AutomationId = "ATLabel_Alarm1";
            this.mAlarmInfoView1.Description.AutomationId = "ATLabel_AlarmDescription1";

            // Only the caption is set here. The description text is filled once data arrives, in
            // UpdateAlarmDescription.
            this.mAlarmInfoView1.Caption.Text = AppResources.alarm_1;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmInfoView1,
                IsBehindWatch = true
            });
            // The transparent background makes the button invisible, so it only adds a tap area.
            // Its bounds are set in LayoutContents.
            mAlarmButton1 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm1",
                BackgroundColor = Color.Transparent
            };
            // Each row has its own handler, which fixes the alarm number passed to the edit page.
            // The handlers are detached again in DisposeItem.
            this.mAlarmButton1.Clicked += MAlarmInfoView_Clicked1;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton1
            });

            // Alarm2
            this.mAlarmInfoView2 = new InfoView();
            this.mAlarmInfoView2.InputTransparent = true;
            this.mAlarmInfoView2.Caption.AutomationId = "ATLabel_Alarm2";
            this.mAlarmInfoView2.Description.AutomationId = "ATLabel_AlarmDescription2";

            this.mAlarmInfoView2.Caption.Text = AppResources.alarm_2;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmInfoView2,
                IsBehindWatch = true
            });
            mAlarmButton2 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm2",
                BackgroundColor = Color.Transparent
            };
            this.mAlarmButton2.Clicked += MAlarmInfoView_Clicked2;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton2
            });

            // Alarm3
            this.mAlarmInfoView3 = new InfoView();
            this.mAlarmInfoView3.InputTransparent = true;
            this.mAlarmInfoView3.Caption.AutomationId = "ATLabel_Alarm3";
            this.mAlarmInfoView3.Description.AutomationId = "ATLabel_AlarmDescription3";

            this.mAlarmInfoView3.Caption.Text = AppResources.alarm_3;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmInfoView3,
                IsBehindWatch = true
            });
            mAlarmButton3 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm3",
                BackgroundColor = Color.Transparent
            };
            this.mAlarmButton3.Clicked += MAlarmInfoView_Clicked3;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton3
            });

            // Alarm4
            this.mAlarmInfoView4 = new InfoView();
            this.mAlarmInfoView4.InputTransparent = true;
            this.mAlarmInfoView4.Caption.AutomationId = "ATLabel_Alarm4";
            this.mAlarmInfoView4.Description.AutomationId = "ATLabel_AlarmDescription4";

            this.mAlarmInfoView4.Caption.Text = AppResources.alarm_4;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmInfoView4,
                IsBehindWatch = true
            });
            mAlarmButton4 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm4",
                BackgroundColor = Color.Transparent
            };
            this.mAlarmButton4.Clicked += MAlarmInfoView_Clicked4;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton4
            });

            // Alarm5
            this.mAlarmInfoView5 = new InfoView();
            this.mAlarmInfoView5.InputTransparent = true;
            this.mAlarmInfoView5.Caption.AutomationId = "ATLabel_Alarm5";
            this.mAlarmInfoView5.Description.AutomationId = "ATLabel_AlarmDescription5";

            this.mAlarmInfoView5.Caption.Text = AppResources.alarm_5;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmInfoView5,
                IsBehindWatch = true
            });
            mAlarmButton5 = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm5",
                BackgroundColor = Color.Transparent
            };
            this.mAlarmButton5.Clicked += MAlarmInfoView_Clicked5;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton5
            });

            // TimeSignal
            this.mTimeSignalInfoView = new InfoView();
            this.mTimeSignalInfoView.InputTransparent = true;
            this.mTimeSignalInfoView.Caption.AutomationId = "ATLabel_TimeSignal";
            this.mTimeSignalInfoView.Description.AutomationId = "ATLabel_TimeSignalDescription";

            this.mTimeSignalInfoView.Caption.Text = AppResources.signal;
            // Set after the caption exists, so the setter switches the caption to the signal font.
            // The InfoView constructor always starts with the regular font.
            this.mTimeSignalInfoView.IsSignal = true;
            Elements.Add(new CardItemElement()
            {
                View = mTimeSignalInfoView,
                IsBehindWatch = true
            });
            mTimeSignalButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_TimeSignal",
                BackgroundColor = Color.Transparent
            };
            this.mTimeSignalButton.Clicked += MTimeSignalView_Clicked;
            // This button element sets IsBehindWatch to false explicitly, while the other button
            // elements leave the property unset.
            this.Elements.Add(new CardItemElement()
            {
                View = mTimeSignalButton,
                IsBehindWatch = false
            });

            // Timer
            this.mTimerInfoView = new InfoView();
            this.mTimerInfoView.InputTransparent = true;
            this.mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            this.mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";

            this.mTimerInfoView.Caption.Text = AppResources.timer_b;
            Elements.Add(new CardItemElement()
            {
                View = mTimerInfoView,
                IsBehindWatch = true
            });
            mTimerButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent
            };
            this.mTimerButton.Clicked += MTimerInfoView_Clicked;
            this.Elements.Add(new CardItemElement()
            {
                View = mTimerButton
            });
        }

        // Alarm1
        void MAlarmInfoView_Clicked1(object sender, EventArgs e)
        {
            // Alarm numbers are 1-based unsigned values, the same numbering as the GetAlarmInfo(1)
            // to GetAlarmInfo(5) calls used when parsing the alarm response.
            var alarmNumber = 1u;
            // The page gets mALMData as it is now, which stays null until the first alarm read
            // succeeds. It also gets AlarmResultCallback, which replaces the stored data and the
            // cached entries when called.
            UtilityAlarmPageQXUN5 tAlarmPage = new UtilityAlarmPageQXUN5(
                mALMData,
                alarmNumber,
                this.AlarmResultCallback,
                AppResources.alarm_1
            );
            CardNavigation.Owner.Navigation.Push(tAlarmPage, true);
        }

        // Alarm2
        void MAlarmInfoView_Clicked2(object sender, EventArgs e)
        {
            var alarmNumber = 2u;
            UtilityAlarmPageQXUN5 tAlarmPage = new UtilityAlarmPageQXUN5(
                mALMData,
                alarmNumber,
                this.AlarmResultCallback,
                AppResources.alarm_2
            );
            CardNavigation.Owner.Navigation.Push(tAlarmPage, true);
        }

        // Alarm3
        void MAlarmInfoView_Clicked3(object sender, EventArgs e)
        {
            var alarmNumber = 3u;
            UtilityAlarmPageQXUN5 tAlarmPage = new UtilityAlarmPageQXUN5(
                mALMData,
                alarmNumber,
                this.AlarmResultCallback,
                AppResources.alarm_3
            );
            CardNavigation.Owner.Navigation.Push(tAlarmPage, true);
        }

        // Alarm4
        void MAlarmInfoView_Clicked4(object sender, EventArgs e)
        {
            var alarmNumber = 4u;
            UtilityAlarmPageQXUN5 tAlarmPage = new UtilityAlarmPageQXUN5(
                mALMData,
                alarmNumber,
                this.AlarmResultCallback,
                AppResources.alarm_4
            );
            CardNavigation.Owner.Navigation.Push(tAlarmPage, true);
        }

        // Alarm5
        void MAlarmInfoView_Clicked5(object sender, EventArgs e)
        {
            var alarmNumber = 5u;
            UtilityAlarmPageQXUN5 tAlarmPage = new UtilityAlarmPageQXUN5(
                mALMData,
                alarmNumber,
                this.AlarmResultCallback,
                AppResources.alarm_5
            );
            CardNavigation.Owner.Navigation.Push(tAlarmPage, true);
        }

        // Time Signal
        void MTimeSignalView_Clicked(object sender, EventArgs e)
        {
            // Gets the same alarm data and callback as the alarm pages, since
            // UpdateAlarmDescription reads the time signal flag from alarm 1's entry.
            UtilityTimeSignalPage tTimeSignalPage = new UtilityTimeSignalPage(
                mALMData,
                this.AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(tTimeSignalPage, true);
        }

        // Timer
        void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            // Gets mTMRData and TimerResultCallback, which only stores the returned timer data and
            // does not change the displayed text.
            UtilityTimerHMPage tTimerHMPage = new UtilityTimerHMPage(
                mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(tTimerHMPage, true);
        }

        /// <summary>
        /// Runs after the base layout. It places the watch near the left edge, stacks seven
        /// 46-point rows starting 143 above the vertical centre, and sizes each button to cover
        /// only the row area right of the watch.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            //----- Common values -----//
            double shiftY = DordarioViewConstants.STATUS_BAR_HEIGHT - 20d;

            // The watch size comes from CardNavigation constants, so only the position of the
            // rectangle below depends on the parent size.
            double watch_width = CardNavigation.WATCH_WIDTH;
            double watch_height = CardNavigation.WATCH_HEIGHT;

            // Centres the watch horizontally at 11% of the width and vertically within the height
            // shifted by shiftY. For example, with parentWidth 375 the centre is at x 41.25, so X
            // is 41.25 minus half the watch width.
            WatchBounds = new Rectangle(
                parentWidth * 0.11f - (watch_width / 2),
                (parentHeight + shiftY - watch_height) / 2,
                watch_width,
                watch_height
             );

            //----- Info & Button -----//
            double centerY = System.Math.Ceiling((parentHeight + shiftY) / 2);
            double baseY = System.Math.Ceiling(143d);
            double infoViewHeight = 46d;
            double infoViewSpace = 47d;
            // Top of the first row. With parentHeight + shiftY = 600, centerY is 300 and infoPosY
            // starts at 157. Later rows step down by 47, leaving a 1-point gap below each 46-point
            // row.
            double infoPosY = centerY - baseY;

            //Alarm1
            FindElement(mAlarmInfoView1).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );

            // Must follow the bounds assignment for each row. It places the caption, icons and
            // description inside the given size and stores the width that the background slide
            // uses.
            this.mAlarmInfoView1.LayoutContent(parentWidth, infoViewHeight);

            // Starts at the watch's right edge and spans the rest of the width, so taps left of
            // WatchBounds.Right reach no row button.
            var buttonBounds1 = new Rectangle(
                WatchBounds.Right,
                infoPosY,
                parentWidth - WatchBounds.Right,
                infoViewHeight
            );

            FindElement(mAlarmButton1).Bounds = buttonBounds1;

            infoPosY += infoViewSpace;
            //Alarm2
            FindElement(mAlarmInfoView2).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mAlarmInfoView2.LayoutContent(parentWidth, infoViewHeight);

            // Each later button is the previous button's rectangle moved down by the same step as
            // its row. This keeps buttons aligned with their InfoViews only while both use the
            // same offsets.
            var buttonBounds2 = buttonBounds1.Offset(0, infoViewSpace);
            FindElement(mAlarmButton2).Bounds = buttonBounds2;

            infoPosY += infoViewSpace;
            //Alarm3
            FindElement(mAlarmInfoView3).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mAlarmInfoView3.LayoutContent(parentWidth, infoViewHeight);

            var buttonBounds3 = buttonBounds2.Offset(0, infoViewSpace);
            FindElement(mAlarmButton3).Bounds = buttonBounds3;

            infoPosY += infoViewSpace;
            //Alarm4
            FindElement(mAlarmInfoView4).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mAlarmInfoView4.LayoutContent(parentWidth, infoViewHeight);

            var buttonBounds4 = buttonBounds3.Offset(0, infoViewSpace);
            FindElement(mAlarmButton4).Bounds = buttonBounds4;

            infoPosY += infoViewSpace;
            //Alarm5
            FindElement(mAlarmInfoView5).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mAlarmInfoView5.LayoutContent(parentWidth, infoViewHeight);

            var buttonBounds5 = buttonBounds4.Offset(0, infoViewSpace);
            FindElement(mAlarmButton5).Bounds = buttonBounds5;


            infoPosY += infoViewSpace;
            //TimeSignal
            FindElement(mTimeSignalInfoView).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mTimeSignalInfoView.LayoutContent(parentWidth, infoViewHeight);

            // The + 0 keeps the time signal on the same 47-point step as the alarms.
            var buttonBoundsTimeSignal = buttonBounds5.Offset(0, infoViewSpace + 0);
            FindElement(mTimeSignalButton).Bounds = buttonBoundsTimeSignal;


            // The timer row uses a step of height plus 6, which is 52 points instead of 47. In the
            // example above the time signal sits at 392 and the timer at 444, and the timer button
            // below uses the same 52-point offset.
            infoPosY += infoViewHeight + 6d;
            //Timer
            FindElement(mTimerInfoView).Bounds = new Rectangle(
                0,
                infoPosY,
                parentWidth,
                infoViewHeight
            );
            this.mTimerInfoView.LayoutContent(parentWidth, infoViewHeight);

            var buttonBoundsTimer = buttonBoundsTimeSignal.Offset(0, infoViewHeight + 6d);
            FindElement(mTimerButton).Bounds = buttonBoundsTimer;
        }

        /// <summary>
        /// Chooses between the live look and the no-data look each time the card starts appearing.
        /// With a ConnectingWatch it also restarts the read sequence from the alarm setting.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            if (isPageTransition)
            {
                // On a page transition the watch view switches to the utility menu mode right
                // away. OnTransitionAnimationFinished also switches it when an appearing animation
                // ends.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
            var tWatch = mWatchProvider.GetWatch();

            // Connecting
            if (tWatch is ConnectingWatch)
            {
                var tConWatch = tWatch as ConnectingWatch;

                // Rows leave the no-data look and buttons are enabled before any data arrives, so
                // a tap at this point opens a page with whatever mALMData or mTMRData already
                // holds.
                mAlarmInfoView1.IsNoData = false;
                mAlarmInfoView2.IsNoData = false;
                mAlarmInfoView3.IsNoData = false;
                mAlarmInfoView4.IsNoData = false;
                mAlarmInfoView5.IsNoData = false;
                mTimeSignalInfoView.IsNoData = false;
                mTimerInfoView.IsNoData = false;

                mAlarmButton1.IsEnabled = true;
                mAlarmButton2.IsEnabled = true;
                mAlarmButton3.IsEnabled = true;
                mAlarmButton4.IsEnabled = true;
                mAlarmButton5.IsEnabled = true;
                mTimeSignalButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // Resetting to NoData hides all descriptions until the timer response completes
                // the sequence, so text from an earlier read is not shown in the meantime.
                SetDataRetrievalState(DataRetrievalState.NoData);
                // Removing the handler before adding it keeps one subscription from this card when
                // it appears again before an earlier sequence has unsubscribed.
                tConWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                tConWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                // The sequence starts with the alarm setting. The handler requests the timer
                // setting only after this response succeeds.
                tConWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
            }
            // Not connecting
            else
            {
                // Without a ConnectingWatch the rows show the no-data bar with a half-transparent
                // caption, and every button is disabled so no edit page can open.
                mAlarmInfoView1.IsNoData = true;
                mAlarmInfoView2.IsNoData = true;
                mAlarmInfoView3.IsNoData = true;
                mAlarmInfoView4.IsNoData = true;
                mAlarmInfoView5.IsNoData = true;
                mTimeSignalInfoView.IsNoData = true;
                mTimerInfoView.IsNoData = true;

                mAlarmButton1.IsEnabled = false;
                mAlarmButton2.IsEnabled = false;
                mAlarmButton3.IsEnabled = false;
                mAlarmButton4.IsEnabled = false;
                mAlarmButton5.IsEnabled = false;
                mTimeSignalButton.IsEnabled = false;
                mTimerButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Stores the new state and updates description visibility. NoData and Error hide all seven
        /// descriptions. TimerRead shows them and rebuilds the alarm, signal and timer text.
        /// AlarmRead leaves visibility and text as they are.
        /// </summary>
        void SetDataRetrievalState(DataRetrievalState state)
        {
            // After DisposeItem nulls the info views, a late call returns here before touching
            // them or changing the state.
            if (mAlarmInfoView1 == null || mAlarmInfoView2 == null ||
                mAlarmInfoView3 == null || mAlarmInfoView4 == null ||
                mTimerInfoView == null)
            {
                Log.Debug("", "HomeUtilityCardQXUN5.SetDataRetrievalState() : null exists");
                return;
            }

            this.mDataRetrievalState = state;

            if (this.mDataRetrievalState == DataRetrievalState.NoData)
            {
                this.mAlarmInfoView1.Description.IsVisible = false;
                this.mAlarmInfoView2.Description.IsVisible = false;
                this.mAlarmInfoView3.Description.IsVisible = false;
                this.mAlarmInfoView4.Description.IsVisible = false;
                this.mAlarmInfoView5.Description.IsVisible = false;
                this.mTimeSignalInfoView.Description.IsVisible = false;
                this.mTimerInfoView.Description.IsVisible = false;
            }
            else if (this.mDataRetrievalState == DataRetrievalState.TimerRead)
            {
                this.mAlarmInfoView1.Description.IsVisible = true;
                this.mAlarmInfoView2.Description.IsVisible = true;
                this.mAlarmInfoView3.Description.IsVisible = true;
                this.mAlarmInfoView4.Description.IsVisible = true;
                this.mAlarmInfoView5.Description.IsVisible = true;
                this.mTimeSignalInfoView.Description.IsVisible = true;
                this.mTimerInfoView.Description.IsVisible = true;
                // Alarm text is rebuilt from the cached AlarmInfo entries, which the alarm
                // response filled earlier in the read sequence started by OnAppearingStarted.
                this.UpdateAlarmDescription();
                this.UpdateTimerDescription();
            }
            else if (this.mDataRetrievalState != DataRetrievalState.AlarmRead)
            {
                this.mAlarmInfoView1.Description.IsVisible = false;
                this.mAlarmInfoView2.Description.IsVisible = false;
                this.mAlarmInfoView3.Description.IsVisible = false;
                this.mAlarmInfoView4.Description.IsVisible = false;
                this.mAlarmInfoView5.Description.IsVisible = false;
                this.mTimeSignalInfoView.Description.IsVisible = false;
                this.mTimerInfoView.Description.IsVisible = false;
            }
        }

        /// <summary>
        /// Advances the read sequence. A successful alarm response is parsed and triggers the timer
        /// read, a successful timer response completes the sequence, and any other target ends it
        /// as Error. Responses whose Result is not Success are ignored, so the state and the
        /// subscription stay as they were.
        /// </summary>
        void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Looked up again for each response. If the provider no longer returns a
            // ConnectingWatch, tConWatch is null and the branches below do not call it.
            var tConWatch = mWatchProvider.GetWatch() as ConnectingWatch;

            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // Parsing the raw response value is left to WatchSettingForALMData. The five
                    // entries are then cached, so UpdateAlarmDescription reads them without
                    // parsing again.
                    this.mALMData = new WatchSettingForALMData(e.Value);

                    this.mAlarmInfo1 = this.mALMData.GetAlarmInfo(1);
                    this.mAlarmInfo2 = this.mALMData.GetAlarmInfo(2);
                    this.mAlarmInfo3 = this.mALMData.GetAlarmInfo(3);
                    this.mAlarmInfo4 = this.mALMData.GetAlarmInfo(4);
                    this.mAlarmInfo5 = this.mALMData.GetAlarmInfo(5);

                    if (tConWatch != null)
                    {
                        // The timer read is issued before the state change. AlarmRead keeps the
                        // descriptions hidden, because NoData was set when the sequence began.
                        tConWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR, -1);
                        this.SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        // Without a ConnectingWatch no timer read can follow, so the sequence
                        // stops as Error and the descriptions are hidden. The subscription is not
                        // removed on this path.
                        this.SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
                {
                    this.mTMRData = new WatchSettingForTMRData(e.Value);
                    // TimerRead is the only state that makes descriptions visible. mTMRData is set
                    // just before, so UpdateTimerDescription finds it non-null.
                    this.SetDataRetrievalState(DataRetrievalState.TimerRead);
                    // Unsubscribing here ends the sequence. The next OnAppearingStarted subscribes
                    // again.
                    if (tConWatch != null)
                        tConWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                }
                else
                {
                    this.SetDataRetrievalState(DataRetrievalState.Error);
                    if (tConWatch != null)
                        tConWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                }
            }
        }

        /// <summary>
        /// Replaces the alarm data and re-caches the five entries. It changes no visible text
        /// itself, so the descriptions show the new values the next time TimerRead is set. A null
        /// alarmData throws at the first GetAlarmInfo call.
        /// </summary>
        public void AlarmResultCallback(DORDARIO_Lib.WatchSettingForALMData alarmData)
        {
            this.mALMData = alarmData;

            this.mAlarmInfo1 = this.mALMData.GetAlarmInfo(1);
            this.mAlarmInfo2 = this.mALMData.GetAlarmInfo(2);
            this.mAlarmInfo3 = this.mALMData.GetAlarmInfo(3);
            this.mAlarmInfo4 = this.mALMData.GetAlarmInfo(4);
            this.mAlarmInfo5 = this.mALMData.GetAlarmInfo(5);
        }

        /// <summary>
        /// Each alarm row shows the off text when AlarmCondition is 0 and otherwise the alarm time,
        /// so hour 7 and minute 5 give "7:05". After each text change the description is laid out
        /// again, because its x position depends on the measured text width.
        /// </summary>
        void UpdateAlarmDescription()
        {
            mAlarmInfoView1.Description.Text = mAlarmInfo1.AlarmCondition == 0 ? AppResources.off_a :
                this.CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            mAlarmInfoView1.LayoutDescription(mAlarmInfoView1.Width, mAlarmInfoView1.Height);
            mAlarmInfoView2.Description.Text = mAlarmInfo2.AlarmCondition == 0 ? AppResources.off_a :
                this.CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            mAlarmInfoView2.LayoutDescription(mAlarmInfoView2.Width, mAlarmInfoView2.Height);
            mAlarmInfoView3.Description.Text = mAlarmInfo3.AlarmCondition == 0 ? AppResources.off_a :
                this.CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            mAlarmInfoView3.LayoutDescription(mAlarmInfoView3.Width, mAlarmInfoView3.Height);
            mAlarmInfoView4.Description.Text = mAlarmInfo4.AlarmCondition == 0 ? AppResources.off_a :
                this.CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            mAlarmInfoView4.LayoutDescription(mAlarmInfoView4.Width, mAlarmInfoView4.Height);
            mAlarmInfoView5.Description.Text = mAlarmInfo5.AlarmCondition == 0 ? AppResources.off_a :
                this.CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            mAlarmInfoView5.LayoutDescription(mAlarmInfoView5.Width, mAlarmInfoView5.Height);
            // The time signal row reads the Signal flag from alarm 1's entry only, and shows the
            // on or off text.
            mTimeSignalInfoView.Description.Text = mAlarmInfo1.Signal ? AppResources.on_a : AppResources.off_a;
            mTimeSignalInfoView.LayoutDescription(mTimeSignalInfoView.Width, mTimeSignalInfoView.Height);
        }

        /// <summary>
        /// Only stores the returned timer data. UpdateTimerDescription rebuilds the timer
        /// description from it when TimerRead is next set.
        /// </summary>
        public void TimerResultCallback(DORDARIO_Lib.WatchSettingForTMRData timerData)
        {
            this.mTMRData = timerData;
        }

        void UpdateTimerDescription()
        {
            // Skipped while no timer data exists, which leaves whatever text the description
            // already has.
            if (this.mTMRData != null)
            {
                mTimerInfoView.Description.Text = this.CreateTimeString(mTMRData.Hour, mTMRData.Minute);
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }

        /// <summary>
        /// Formats the time as hour, colon, two-digit minute, using US digits. Only the minute is
        /// padded, so (9, 5) gives "9:05", (12, 30) gives "12:30" and (0, 0) gives "0:00".
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string tResult;

            if (aMin < 10)
                tResult = "0" + aMin.ToString(CULTUREINFO_US);
            else
                tResult = aMin.ToString(CULTUREINFO_US);

            return aHour.ToString(CULTUREINFO_US) + ":" + tResult;
        }

        /// <summary>
        /// Detaches from the watch and the buttons before the base class disposes the card. Nulling
        /// the info views makes SetDataRetrievalState return early if it is still reached. The
        /// buttons keep their references and are only unhooked.
        /// </summary>
        protected override void DisposeItem()
        {
            var tConWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (tConWatch != null)
            {
                tConWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            mAlarmInfoView1 = null;
            mAlarmInfoView2 = null;
            mAlarmInfoView3 = null;
            mAlarmInfoView4 = null;
            mAlarmInfoView5 = null;
            mTimeSignalInfoView = null;
            mTimerInfoView = null;

            mAlarmButton1.Clicked -= MAlarmInfoView_Clicked1;
            mAlarmButton2.Clicked -= MAlarmInfoView_Clicked2;
            mAlarmButton3.Clicked -= MAlarmInfoView_Clicked3;
            mAlarmButton4.Clicked -= MAlarmInfoView_Clicked4;
            mAlarmButton5.Clicked -= MAlarmInfoView_Clicked5;
            mTimeSignalButton.Clicked -= MTimeSignalView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;

            base.DisposeItem();
        }

        // Enum for DataRetrievalState
        enum DataRetrievalState
        {
            /// <summary>
            /// TimerRead and Error take the implicit values 2 and 3. This class only compares the
            /// states by name.
            /// </summary>
            NoData = 0,
            AlarmRead = 1,
            TimerRead,
            Error
        }

        // Animation

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            // Called before a transition. For appearing it sets the start values and queues two
            // card animations. For disappearing it hides the rows and the watch at once.
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The same seven views are listed again in OnTransitionAnimationFinished, so a new row
            // must be added to both arrays.
            InfoView[] infoViews = new[]
            {
                    this.mAlarmInfoView1,
                    this.mAlarmInfoView2,
                    this.mAlarmInfoView3,
                    this.mAlarmInfoView4,
                    this.mAlarmInfoView5,
                    this.mTimeSignalInfoView,
                    this.mTimerInfoView
            };

            if (willAppear)
            {
                double scale = 300d;
                foreach (var v in infoViews)
                {
                    // Rows start fully faded, with their background already at slide position 1,
                    // so only the fade animates. The view Opacity of 1 lets the per-child
                    // opacities set by the fade show through.
                    v.SetFadeAnimationPosition(0);
                    v.SetBackgroundAnimationPosition(1);
                    v.Opacity = 1;
                }
                CardNavigation.WatchView.Opacity = 0;

                // One callback drives the fade of every row and the watch opacity together as p
                // goes from 0.0 to 1.0. Its second argument is 400d / scale, about 1.33.
                var anim1 = new CardAnimation(0, 400d / scale,
                    (double p) =>
                    {
                        foreach (var v in infoViews)
                        {
                            v.SetFadeAnimationPosition(p);
                        }

                        CardNavigation.WatchView.Opacity = p;
                    },
                    0.0, 1.0);
                this.AddPageCardAnimation(anim1);

                // Fades and zooms the watch into the utility menu mode with linear easing over p
                // from 0 to 1, after originAction has called Prepare4Transition for that mode.
                var anim2 = new CardAnimation(0, 1,
                    callBack: p =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
                        CardNavigation.WatchView.ZoomDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
                    },
                    from: 0.0,
                    to: 1.0,
                    easing: Easing.Linear,
                    originAction: () =>
                    {
                        CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                    });
                this.AddPageCardAnimation(anim2);
            }
            else
            {
                // Disappearing hides the watch and the rows immediately, and no animation is
                // queued.
                CardNavigation.WatchView.Opacity = 0;
                foreach (var v in infoViews)
                {
                    v.Opacity = 0;
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // After an appearing transition, sets every row and the watch to their final values
            // directly. The end state therefore does not depend on the last progress value the
            // animations delivered. It then switches the watch to the utility menu mode.
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                var infoViews = new[]
                {
                    this.mAlarmInfoView1,
                    this.mAlarmInfoView2,
                    this.mAlarmInfoView3,
                    this.mAlarmInfoView4,
                    this.mAlarmInfoView5,
                    this.mTimeSignalInfoView,
                    this.mTimerInfoView
                };

                foreach (var v in infoViews)
                {
                    v.Opacity = 1;
                    // For a no-data row, SetFadeAnimationPosition(1) still caps the caption at 0.5
                    // opacity, which matches what IsNoData set.
                    v.SetFadeAnimationPosition(1);
                    v.SetBackgroundAnimationPosition(1);
                }
                CardNavigation.WatchView.Opacity = 1;

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        /// <summary>
        /// A row drawn in an AbsoluteLayout. On the right it shows a caption with a disclosure
        /// arrow, or a no-data bar, plus a right-aligned description. Behind them is a
        /// half-transparent background that slides in from the left. LayoutContent places the
        /// children and needs the row size. LayoutDescription places the description again whenever
        /// its text changes.
        /// </summary>
        class InfoView : AbsoluteLayout
        {
            // Properties
            public BoxView BackgroundView { get; private set; }
            public DordarioLabel Caption { get; private set; }
            public DordarioImage DisclosureIcon { get; private set; }
            public DordarioLabel Description { get; private set; }
            bool mIsSignal = false;
            /// <summary>
            /// Switches the caption between the W6 font and the theme's regular font. The null
            /// check covers a call made before Caption exists.
            /// </summary>
            public bool IsSignal
            {
                get => this.mIsSignal;
                set
                {
                    this.mIsSignal = value;
                    if (this.Caption != null)
                    {
                        var tDordarioTheme = App.Model.AppTheme();
                        this.Caption.DesignFont = this.mIsSignal ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : tDordarioTheme.GetDesignFont(AppTheme.FONT_CO2_REGULAR);
                    }
                }
            }
            DordarioImage NoDataIcon { get; set; }
            /// <summary>
            /// Starts true, and the constructor applies it through IsNoData so a new row shows the
            /// no-data look. IsNoData has only a setter, so SetFadeAnimationPosition reads this
            /// field.
            /// </summary>
            bool mIsNoData = true;

            /// <summary>
            /// Width from the last LayoutContent call. SetBackgroundAnimationPosition slides the
            /// background by this width, so it is 0 until LayoutContent runs.
            /// </summary>
            double mWidth;

            public InfoView()
            {
                var tDordarioTheme = App.Model.AppTheme();

                // Black at alpha 127 (255 × 0.5, truncated), hidden until the slide passes
                // position 0.2.
                BackgroundView = new BoxView()
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, (int)(255 * 0.5)),
                    InputTransparent = true
                };
                this.Children.Add(BackgroundView);
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel()
                {
                    TextColor = tDordarioTheme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = this.IsSignal ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : tDordarioTheme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 13d,
                    HorizontalTextAlignment = TextAlignment.End
                };
                this.Children.Add(Caption);

                DisclosureIcon = new DordarioImage()
                {
                    WidthRequest = 8d,
                    HeightRequest = 14d,
                    Source = "qx_gx7_red_arrow"
                };
                this.Children.Add(DisclosureIcon);

                Description = new DordarioLabel()
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontSize = 17d
                };
                this.Children.Add(Description);

                NoDataIcon = new DordarioImage()
                {
                    WidthRequest = 20d,
                    HeightRequest = 3d,
                    Source = "cmn_icon_utility_nodata"
                };
                this.Children.Add(NoDataIcon);

                // Applied last, because the setter touches Caption, NoDataIcon, DisclosureIcon and
                // Description, which must all exist by then.
                IsNoData = true;
            }

            public void LayoutContent(double width, double height)
            {
                // Kept for the background slide. The background starts shifted left by a full
                // width, which puts it outside the row.
                mWidth = width;
                AbsoluteLayout.SetLayoutBounds(
                    BackgroundView,
                    new Rectangle(0, 0, width, height)
                );
                BackgroundView.TranslationX = -width;

                // Central Y-Axis Point of InfoView
                double yCenter = height / 2;

                // The arrow sits 75 from the right edge and is centred vertically by its 14-point
                // height. For example, width 375 puts it at x 300.
                Rectangle disclosureRect = new Rectangle(
                    width - 80d + 5d,
                    yCenter - 7,
                    8d,
                    14d
                );
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);

                // Caption width is measured through the platform service, and the caption ends 5
                // left of the arrow. With width 375 and a caption 50 wide, its x is 245.
                double captionWidth = DependencyService.Get<IDependencyUtils>()
                    .GetMeasureText(Caption);
                Rectangle captionRect = new Rectangle(
                    (disclosureRect.X - 5d) - captionWidth,
                    yCenter - 6d,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize
                );
                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Caption, captionRect);

                // The no-data bar is 20 wide and ends 15 from the right edge, the same right
                // margin the description uses.
                Rectangle noDataIconRect = new Rectangle(
                    width - 15d - 20d,
                    yCenter - 1,
                    20d,
                    3d
                );
                AbsoluteLayout.SetLayoutBounds(NoDataIcon, noDataIconRect);

                LayoutDescription(width, height);
            }

            public void LayoutDescription(double width, double height)
            {
                // Width is the measured text width plus 2, and height is measured for that width.
                // The label's right edge stays 15 from the row's right edge and the label is
                // centred vertically. For example, width 375 and text 40 wide give x 318.
                double descriptionWidth = DependencyService.Get<IDependencyUtils>()
                    .GetMeasureText(Description) + 2d;
                double descriptionHeight = DependencyService.Get<IDependencyUtils>()
                    .GetHeight2(Description, descriptionWidth);

                double descriptionPosX = width - 15d - descriptionWidth;
                double descriptionPosY = (height - descriptionHeight) / 2;

                AbsoluteLayout.SetLayoutBounds(Description,
                    new Rectangle(descriptionPosX, descriptionPosY,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            public bool IsNoData
            {
                set
                {
                    this.mIsNoData = value;
                    // No-data rows keep a half-opaque caption and show the bar. Rows with data
                    // show the arrow and the description instead.
                    Caption.Opacity = this.mIsNoData ? 0.5f : 1.0f;
                    NoDataIcon.Opacity = this.mIsNoData ? 1.0f : 0.0f;
                    DisclosureIcon.Opacity = this.mIsNoData ? 0.0f : 1.0f;
                    Description.Opacity = this.mIsNoData ? 0.0f : 1.0f;
                }
            }

            public void SetFadeAnimationPosition(double opacity)
            {
                // Only the children visible in the current mode are faded. In no-data mode the
                // caption never passes 0.5, and the description and arrow keep the 0 set by
                // IsNoData.
                if (this.mIsNoData)
                {
                    Caption.Opacity = System.Math.Min(0.5, opacity);
                    NoDataIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = opacity;
                    Description.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
            }

            public void SetBackgroundAnimationPosition(double position)
            {
                // Position 0 places the background a full width to the left and position 1 places
                // it at x 0. With width 375 and position 0.5 it sits at -187.5. It is hidden at
                // 0.2 and below.
                BackgroundView.TranslationX = -mWidth * (1 - position);

                if (position <= 0.2)
                    BackgroundView.IsVisible = false;
                else
                    BackgroundView.IsVisible = true;
            }
        }
    }
}
