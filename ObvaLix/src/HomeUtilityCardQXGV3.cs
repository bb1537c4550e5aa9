/*
 * Shows three tappable rows (alarm, timer, reminder) next to the watch graphic on a card of the
 * home navigation. Each row pairs an input-transparent CaptionView drawn behind the watch with a
 * transparent compound control in front that takes the tap and opens that row's page.
 * LayoutContents stacks the rows around the watch's vertical centre. OnAppearingStarted enables
 * the rows and shows their arrows only when the provider returns a ConnectingWatch.
 * InitTransitionAnimations registers card animations that drive the CaptionView animation methods,
 * and OnTransitionAnimationFinished forces their end state.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public partial class HomeUtilityCardQXGV3 : CardItem
    {
        /// <summary>
        /// Queried on every appearance and handed to the alarm list page.
        /// </summary>
        readonly IWatchProvider mWatchProvider;

        CaptionView mAlarmCaptionView;

        DordarioCompoundControl mAlarmButton;

        CaptionView mTimerCaptionView;

        DordarioCompoundControl mTimerButton;

        CaptionView mReminderCaptionView;

        DordarioCompoundControl mReminderButton;

        public HomeUtilityCardQXGV3(IWatchProvider watchProvider)
        {
            TabTitle = "cmn_st_navi_utility";
            TabTitleOffImage = "cmn_st_navi_utility_off";
            TabTitleWidth = 37;
            TabTitleHeight = 12;

            // PageShowAnimDuration is the divisor for the show animation timings in
            // InitTransitionAnimations, so changing 600 rescales them.
            SwipeAnimDuration = 500;
            PageShowAnimDuration = 600;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // Alarm
            mAlarmCaptionView = new CaptionView();
            // The caption views ignore input so that taps reach the buttons laid over them.
            mAlarmCaptionView.InputTransparent = true;
            mAlarmCaptionView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmCaptionView.Caption.Text = Resx.AppResources.alarm_b;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmCaptionView,
                IsBehindWatch = true,
            });
            
            mAlarmButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent
            };
            // Each Clicked handler added here is removed in DisposeItem.
            mAlarmButton.Clicked += MAlarmCaptionView_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mAlarmButton,
                IsBehindWatch = false,
            });

            // Timer
            mTimerCaptionView = new CaptionView();
            mTimerCaptionView.InputTransparent = true;
            mTimerCaptionView.Caption.AutomationId = "ATLabel_Timer";
            mTimerCaptionView.Caption.Text = Resx.AppResources.timer_b;
            Elements.Add(new CardItemElement()
            {
                View = mTimerCaptionView,
                IsBehindWatch = true,
            });
            
            mTimerButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent
            };
            mTimerButton.Clicked += MTimerCaptionView_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mTimerButton,
                IsBehindWatch = false,
            });
            
            // Reminder
            mReminderCaptionView = new CaptionView();
            mReminderCaptionView.InputTransparent = true;
            mReminderCaptionView.Caption.AutomationId = "ATLabel_Reminder";
            mReminderCaptionView.Caption.Text = Resx.AppResources.reminder;
            Elements.Add(new CardItemElement()
            {
                View = mReminderCaptionView,
                IsBehindWatch = true,
            });

            mReminderButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Reminder",
                BackgroundColor = Color.Transparent
            };
            mReminderButton.Clicked += MReminderCaptionView_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mReminderButton,
                IsBehindWatch = false,
            });
        }
        
        void MAlarmCaptionView_Clicked(object sender, EventArgs e)
        {
            // A new alarm list page is built on every tap.
            UtilityAlarmListPageQXGV3 theNext = new UtilityAlarmListPageQXGV3(mWatchProvider);
            CardNavigation.Owner.Navigation.Push(theNext, true, null, null, false);
        }
        
        void MTimerCaptionView_Clicked(object sender, EventArgs e)
        {
            UtilityTimerHMSPage theNext = new UtilityTimerHMSPage();
            CardNavigation.Owner.Navigation.Push(theNext, true, null, null, false);
        }
        
        void MReminderCaptionView_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = true;
            CardNavigation.Owner.ShowReminderSettingQXGV1();
        }
        
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            
            // On 4:3 screens the watch centre sits 20 above the middle (parentHeight 600 gives
            // 280); other screens use a fixed 264.
            double watchY = App.ScreenType == App.AppScreenType.ScreenType4_3 ? 
                (parentHeight / 2f - 20f) : 264f;
            double posY = watchY - CardNavigation.WATCH_HEIGHT / 2f;
            
            double posX = CardNavigation.WATCH_WIDTH;
            double height = CardNavigation.WATCH_HEIGHT;

            double OFFSET_Y = -(20 - DordarioViewConstants.STATUS_BAR_HEIGHT);
            
            // The watch box is horizontally centred on x = 60.
            WatchBounds = new Rectangle(60 - posX / 2f, posY, posX, height);
            
            // Layout card contents
            
            double CAPTION_HEIGHT = 80;
            double CAPTION_SPACING = 83;

            // Three 80-high rows at 83 spacing span 80 + 2 × 83 = 246, so frameY = watchY - 123
            // centres the stack on the watch.
            double totalHeight = (CAPTION_HEIGHT * 3) + 6;
            double totalHalfHeight = Math.Ceiling(totalHeight / 2);
            
            double frameY = watchY - totalHalfHeight;
            
            // Alarm
            
            FindElement(mAlarmCaptionView).Bounds = 
                new Rectangle(0, frameY, parentWidth, CAPTION_HEIGHT);

            // Each CaptionView places its own children, so it needs this call after its bounds are
            // set.
            mAlarmCaptionView.LayoutContent(parentWidth, CAPTION_HEIGHT);
            
            // The tap area starts at the watch's right edge, so touches on the watch are not
            // taken, and it spans the rest of the width.
            var alarmBound = new Rectangle(WatchBounds.Right, 
                                            frameY,
                                            parentWidth  - WatchBounds.Right, 
                                            CAPTION_HEIGHT);
            FindElement(mAlarmButton).Bounds = alarmBound;

            // Timer
            frameY += CAPTION_SPACING;
            FindElement(mTimerCaptionView).Bounds = 
                new Rectangle(0, frameY, parentWidth, CAPTION_HEIGHT);

            mTimerCaptionView.LayoutContent(parentWidth, CAPTION_HEIGHT);
            
            // Offset keeps x and width and moves the area down by the row spacing.
            var timerBound = alarmBound.Offset(0, CAPTION_SPACING);
            FindElement(mTimerButton).Bounds = timerBound;

            // Reminder
            frameY += CAPTION_SPACING;
            FindElement(mReminderCaptionView).Bounds =
                new Rectangle(0, frameY, parentWidth, CAPTION_HEIGHT);

            mReminderCaptionView.LayoutContent(parentWidth, CAPTION_HEIGHT);
            
            var reminderBound = timerBound.Offset(0, CAPTION_SPACING);
            
            FindElement(mReminderButton).Bounds = reminderBound;
        }
        
        static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");
        
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            CardNavigation.WatchView.Opacity = 1;
            
            // Hide navigation bar background
            if (CardNavigation is CardNavigationControlQXGV3 nav)
            {
                nav.IsVisibleNavigationBarBackground = false;
            }
            
            // WatchView
            if (isPageTransition)
            {
                // During a page transition the watch switches to utility mode at once; the show
                // animations and OnTransitionAnimationFinished also set that mode.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Captions
            mAlarmCaptionView.IsPageTransition = isPageTransition;
            mTimerCaptionView.IsPageTransition = isPageTransition;
            mReminderCaptionView.IsPageTransition = isPageTransition;

            var connection = mWatchProvider.GetWatch();
                
            // Only a ConnectingWatch counts as connected; any other result, null included,
            // disables all three rows and hides their arrows.
            if (connection is DORDARIO_Lib.ConnectingWatch)
            {
                mAlarmCaptionView.IsDisclosureIconVisible = true;
                mTimerCaptionView.IsDisclosureIconVisible = true;
                mReminderCaptionView.IsDisclosureIconVisible = true;

                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;
                mReminderButton.IsEnabled = true;
            }
            else
            {
                mAlarmCaptionView.IsDisclosureIconVisible = false;
                mTimerCaptionView.IsDisclosureIconVisible = false;
                mReminderCaptionView.IsDisclosureIconVisible = false;

                mAlarmButton.IsEnabled = false;
                mTimerButton.IsEnabled = false;
                mReminderButton.IsEnabled = false;
            }
        }

        protected override void DisposeItem()
        {
            mAlarmCaptionView = null;
            mTimerCaptionView = null;
            mReminderCaptionView = null;
            
            // The buttons are still referenced here, so their handlers can be detached.
            mAlarmButton.Clicked -= MAlarmCaptionView_Clicked;
            mTimerButton.Clicked -= MTimerCaptionView_Clicked;
            mReminderButton.Clicked -= MReminderCaptionView_Clicked;
            
            base.DisposeItem();
        }
        
        //--------------------------------------------------
        //
        // Transition
        //
        //--------------------------------------------------

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);
            // The lambdas below capture this array, so they act on the views present when the
            // animations are built.
            var views = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView };
            
            if (willAppear)
            {
                // The first two arguments are fractions of the whole show time. With 600, the
                // background runs from 0 to about 0.83, the label fade from about 0.17 to 1 and
                // the watch from 0 to about 0.67.
                double duration = (double)PageShowAnimDuration;
                
                // Background (500ms)

                var showBackgroundCardAnimation = new CardAnimation(
                    0,
                    500 / duration,
                    (position) =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.SetBackgroundAnimationPosition(position);
                        }
                    },
                    
                    0,
                    1,
                    
                    null,
                    
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            // Opacity is restored because the hide animation leaves the rows at 0;
                            // the background starts hidden and off to the left.
                            captionView.Opacity = 1;
                            captionView.SetBackgroundAnimationPosition(0);
                        }
                    },
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.SetBackgroundAnimationPosition(1);
                        }
                    },
                    false
                );
                AddPageCardAnimation(showBackgroundCardAnimation);

                // Caption (starts after 100ms)

                var showFadeCardAnimation = new CardAnimation(
                    100 / duration,
                    1,
                    (position) =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.SetFadeAnimationPosition(position);
                        }
                    },
                    0,
                    1,
                    
                    null,
                    
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            // Position 0 makes the label (and the arrow, when shown) fully
                            // transparent before the fade begins.
                            captionView.SetFadeAnimationPosition(0);
                        }
                    },
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.SetFadeAnimationPosition(1);
                        }
                    },
                    false
                );
                AddPageCardAnimation(showFadeCardAnimation);

                // WatchView (400ms)

                var showWatchViewCardAnimation = new CardAnimation(
                    0, 400/duration,
                    (position) =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, position);
                    },
                    0, 1,
                    Easing.Linear,
                    () =>
                    {
                        // Readies the watch view before FadeDordarioMenuMode is driven with a
                        // linear position.
                        CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                    },
                    null,
                    false
                );
                AddPageCardAnimation(showWatchViewCardAnimation);
            }
            else
            {
                double duration = (double)PageHideAnimDuration;
                
                // Hide all (300ms)
                
                var hideCardAnimation = new CardAnimation(
                    0,
                    1,
                    (position) =>
                    {
                        foreach (var captionView in views)
                        {
                            // With the 1 and 0 range given after this callback, opacity falls as
                            // the animation runs; the next two callbacks pin it at 1 and at 0.
                            captionView.Opacity = position;
                        }
                    },
                    1,
                    0,
                    
                    null,
                    
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.Opacity = 1;
                        }
                    },
                    () =>
                    {
                        foreach (var captionView in views)
                        {
                            captionView.Opacity = 0;
                        }
                    },
                    false
                );
                AddPageCardAnimation(hideCardAnimation);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                // The final state is set directly, whatever progress the animations reached.
                var views = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView };
                foreach (var captionView in views)
                {
                    captionView.Opacity = 1;
                    captionView.SetBackgroundAnimationPosition(1);
                    captionView.SetFadeAnimationPosition(1);
                }

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }
    }
}
