/*
 * Builds a home-screen card with three utility rows: alarm, timer and reminder. Each row is a
 * full-width caption view drawn behind the watch image, with a transparent button in front of it
 * that covers only the area right of the watch. The constructor creates the pairs and
 * LayoutContents stacks them around the card's vertical center once the size is known.
 * OnAppearingStarted enables or disables the rows depending on the watch type the provider
 * returns. InitTransitionAnimations registers fade and background-slide animations, and
 * OnTransitionAnimationFinished sets their end state and switches the watch face to utility mode.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Utility カード QXトリプルセンサー用
    /// </summary>
    class HomeUtilityCardQXTF7 : CardItem
    {
        /// <summary>
        /// Kept so that the current watch can be queried each time the card appears, and so that it
        /// can be handed to the alarm list page.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Each row has a caption view, which only draws, paired with a button, which only takes
        /// taps.
        /// </summary>
        private CaptionView mAlarmCaptionView;
        private DordarioCompoundControl mAlarmButton;

        private CaptionView mTimerCaptionView;
        private DordarioCompoundControl mTimerButton;

        private CaptionView mReminderCaptionView;
        private DordarioCompoundControl mReminderButton;

        public HomeUtilityCardQXTF7(IWatchProvider watchProvider)
        {
            //アラーム、ストップウォッチ、リマインダーの文字列はWatchViewと同期する
            TabTitle = Resx.AppResources.utility_a;

            // The animation windows below are written as fractions of PageShowAnimDuration, so
            // with 700 the fade-in window 0 to 700/700 covers exactly the page-show time.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // Create Elements

            // Alarm
            mAlarmCaptionView = new CaptionView();
            // The caption ignores touches, so taps fall through to the button placed over its
            // right part.
            mAlarmCaptionView.InputTransparent = true;
            mAlarmCaptionView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmCaptionView.Caption.Text = Resx.AppResources.alarm_b;
            // IsBehindWatch true draws the caption under the watch image; the button below is
            // added with false so it sits above.
            Elements.Add(new CardItemElement() { View = mAlarmCaptionView, IsBehindWatch = true });

            mAlarmButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent,
            };
            // Tapping the alarm button opens the alarm list page.
            mAlarmButton.Clicked += MAlarmCaptionView_Clicked;
            Elements.Add(new CardItemElement { View = mAlarmButton, IsBehindWatch = false });

            // Timer
            mTimerCaptionView = new CaptionView();
            mTimerCaptionView.InputTransparent = true;
            mTimerCaptionView.Caption.AutomationId = "ATLabel_Timer";
            mTimerCaptionView.Caption.Text = Resx.AppResources.timer_b;
            Elements.Add(new CardItemElement() { View = mTimerCaptionView, IsBehindWatch = true });

            mTimerButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent,
            };
            mTimerButton.Clicked += MTimerCaptionView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton, IsBehindWatch = false });

            // Reminder
            mReminderCaptionView = new CaptionView();
            mReminderCaptionView.InputTransparent = true;
            mReminderCaptionView.Caption.AutomationId = "ATLabel_Reminder";
            mReminderCaptionView.Caption.Text = Resx.AppResources.reminder;
            Elements.Add(new CardItemElement() { View = mReminderCaptionView, IsBehindWatch = true });

            mReminderButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Reminder",
                BackgroundColor = Color.Transparent,
            };
            mReminderButton.Clicked += MReminderCaptionView_Clicked;
            Elements.Add(new CardItemElement { View = mReminderButton, IsBehindWatch = false });
        }

        private void MAlarmCaptionView_Clicked(object sender, EventArgs e)
        {
            // The page gets the same provider so it works with the same watch as the card.
            var page = new UtilityAlarmListPageQXTF7(mWatchProvider);
            CardNavigation.Owner.Navigation.Push(page, true);
        }

        private void MTimerCaptionView_Clicked(object sender, EventArgs e)
        {
            var page = new UtilityTimerMSPage();
            CardNavigation.Owner.Navigation.Push(page, true);
        }

        private void MReminderCaptionView_Clicked(object sender, EventArgs e)
        {
            // The analytics action is recorded, and the flag is set on the shared model, before
            // the reminder settings screen is shown.
            AdobeAnalytics.AdobeMobileAnalytics hAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            hAnalytics.ActionStartReminderSetting();

            App.Model.IsShouldReturnHomeFromTF = true;
            CardNavigation.Owner.ShowReminderSettingQXGV1();
        }

        /// <summary>
        /// サイズが確定してから呼ばれるメソッド。
        /// Elements をレイアウトする
        /// </summary>
        /// <param name="parentWidth"></param>
        /// <param name="parentHeight"></param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            // Utility

            double cardCenterY = parentHeight / 2;
            // BraroVex_WATCH_WIDTH and BraroVex_WATCH_HEIGHT are the fixed watch size taken from
            // CardNavigation.
            double BraroVex_WATCH_WIDTH = CardNavigation.WATCH_WIDTH;
            double BraroVex_WATCH_HEIGHT = CardNavigation.WATCH_HEIGHT;
            double BraroVex_UPPER_AREA_HEIGHT = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;
            // The watch is centered at 15% of the card width and centered vertically; for a width
            // of 375 its center X is 56.25.
            WatchBounds = new Rectangle(parentWidth * 0.15 - BraroVex_WATCH_WIDTH / 2, (parentHeight - BraroVex_WATCH_HEIGHT) / 2,
                BraroVex_WATCH_WIDTH, BraroVex_WATCH_HEIGHT);

            double utilityMenuHeight = 80;
            double utilityMenuMargin = 83;
            // Three 80-point rows spaced 83 apart leave 3-point gaps, so the block is 246 high and
            // utilityTop is ceil(123) = 123. With a height of 600, the rows start at 177, 260 and
            // 343, and the block ends at 423 = 300 + 123, centered on 300.
            double utilityMenuTotal = utilityMenuHeight * 3 + 6;
            double utilityTop = Math.Ceiling(utilityMenuTotal / 2);
            double utilityMenuY = cardCenterY - utilityTop;

            // Alarm
            Rectangle alarmResultBounds = new Rectangle(0, utilityMenuY, parentWidth, utilityMenuHeight);
            // CaptionView places its children by hand, so its LayoutContent must be called with
            // the row size after its bounds are set.
            FindElement(mAlarmCaptionView).Bounds = alarmResultBounds;
            mAlarmCaptionView.LayoutContent(alarmResultBounds.Width, alarmResultBounds.Height);

            // The button runs from the watch's right edge to the card's right edge, so taps on the
            // watch area are not taken by it.
            Rectangle alarmBounds = new Rectangle(WatchBounds.Right, utilityMenuY, parentWidth - WatchBounds.Right, utilityMenuHeight);
            FindElement(mAlarmButton).Bounds = alarmBounds;

            // Timer
            utilityMenuY += utilityMenuMargin;
            Rectangle timerResultBounds = new Rectangle(0, utilityMenuY, parentWidth, utilityMenuHeight);
            FindElement(mTimerCaptionView).Bounds = timerResultBounds;
            mTimerCaptionView.LayoutContent(timerResultBounds.Width, timerResultBounds.Height);

            // Offset moves the alarm button's rectangle down by one row pitch, so the button lines
            // up with the timer caption row.
            Rectangle timerBounds = alarmBounds.Offset(0, utilityMenuMargin);
            FindElement(mTimerButton).Bounds = timerBounds;

            // Reminder
            utilityMenuY += utilityMenuMargin;
            Rectangle reminderResultBounds = new Rectangle(0, utilityMenuY, parentWidth, utilityMenuHeight);
            FindElement(mReminderCaptionView).Bounds = reminderResultBounds;
            mReminderCaptionView.LayoutContent(reminderResultBounds.Width, reminderResultBounds.Height);

            Rectangle reminderBounds = timerBounds.Offset(0, utilityMenuMargin);
            FindElement(mReminderButton).Bounds = reminderBounds;
        }

        /// <summary>
        /// このカードが表示される際に呼ばれるメソッド
        /// </summary>
        /// <param name="isPageTransition">ページ遷移のためのアニメーションならば true （Utility カードの「受動的」な遷移）</param>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // For page transitions the watch face is switched right away; in the other case it is
            // switched in OnTransitionAnimationFinished.
            if (isPageTransition)
            {
                // ページ遷移の時は文字盤の更新をここで行う
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
            // These flags are set before the disclosure flags below, because a change there
            // re-runs LayoutContent, which reads IsPageTransition.
            mAlarmCaptionView.IsPageTransition = isPageTransition;
            mTimerCaptionView.IsPageTransition = isPageTransition;
            mReminderCaptionView.IsPageTransition = isPageTransition;

            DORDARIO_Lib.IWatch w = mWatchProvider.GetWatch();
            // Only a ConnectingWatch enables the rows; any other result, including null, disables
            // the buttons and hides the arrows, which also makes SetFadeAnimationPosition show the
            // captions at half opacity.
            if (w is DORDARIO_Lib.ConnectingWatch)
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
            // The captions are released before the base dispose, and the three click handlers are
            // detached from the buttons.
            mAlarmCaptionView = null;
            mTimerCaptionView = null;
            mReminderCaptionView = null;
            mAlarmButton.Clicked -= MAlarmCaptionView_Clicked;
            mTimerButton.Clicked -= MTimerCaptionView_Clicked;
            mReminderButton.Clicked -= MReminderCaptionView_Clicked;
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The lambdas below capture this array, so they always act on these three captions.
            CaptionView[] CaptionViews = new CaptionView[]{mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView};

            if ( willAppear )
            {
                foreach ( var v in CaptionViews )
                {
                    // 背景アニメーション
                    v.SetBackgroundAnimationPosition(0);
                }

                // アイテム全体をフェードイン
                var fadeInAnim = new CardAnimation(0, 700.0 / PageShowAnimDuration,
                    (v) => 
                    {
                        foreach (var view in CaptionViews)
                        {
                            view.Opacity = v;
                            // 背景アニメーション
                            view.SetBackgroundAnimationPosition(v);
                        }
                    },
                    0, 1, Easing.Linear,
                    () =>
                    {
                        foreach (var view in CaptionViews)
                        {
                            view.Opacity = 0;
                            // 背景アニメーション
                            view.SetBackgroundAnimationPosition(0);

                            view.SetFadeAnimationPosition(0);
                        }
                    },
                    () => 
                    {
                        foreach (var view in CaptionViews)
                        {
                            view.Opacity = 1;
                            // 背景アニメーション
                            view.SetBackgroundAnimationPosition(1);

                            view.SetFadeAnimationPosition(1);
                        }
                    }
                );
                AddPageCardAnimation(fadeInAnim);

                // The watch face fades into utility mode over positions 400/700 ≈ 0.57 to 800/700
                // ≈ 1.14 of the page-show time, and is then prepared for the transition in the end
                // callback.
                var showAlarm = new CardAnimation(400.0 / PageShowAnimDuration, 800.0 / PageShowAnimDuration,
                    (o) =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, o);
                    },
                    0, 1, Easing.Linear,
                    null,
                    () =>
                    {
                        CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                    });
                AddPageCardAnimation(showAlarm);
            }
            else
            {
                // アイテム全体をフェードアウト
                var PageHideAnimDuration_Anim = (double)PageHideAnimDuration;
                {
                    // The hide animation takes values from 1 down to 0 over the whole window,
                    // passes null for the easing, and changes only the caption opacity; the fade
                    // and background positions are left unchanged.
                    var fadeOutAnim = new CardAnimation(0, 1,
                        (o) =>
                        {
                            foreach (var view in CaptionViews)
                            {
                                view.Opacity = o;
                            }
                        }, 
                        1, 0, null,
                        () =>
                        {
                            foreach (var view in CaptionViews)
                            {
                                view.Opacity = 1;
                            }
                        },
                        () =>
                        {
                            foreach (var view in CaptionViews)
                            {
                                view.Opacity = 0;
                            }
                        });
                    AddPageCardAnimation(fadeOutAnim);
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if ( willAppear )
            {
                // Fade and background are forced to their end values and the watch face is set to
                // utility mode whenever the card finishes appearing.
                CaptionView[] CaptionViews = new CaptionView[]{mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView};
                foreach ( var v in CaptionViews )
                {
                    v.SetFadeAnimationPosition(1);
                    v.SetBackgroundAnimationPosition(1);
                }

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        /// <summary>
        /// AbsoluteLayout holding a half-transparent black background bar, a right-aligned caption
        /// label and a red arrow icon. Their frames are set only by LayoutContent, so it must run
        /// after any size or arrow-visibility change.
        /// </summary>
        private class CaptionView : AbsoluteLayout
        {
            internal BoxView BackgroundView { get; private set; }
            internal DordarioLabel Caption { get; private set; }
            internal DordarioImage DisclosureIcon { get; private set; }

            private bool mIsDisclosureIconVisible;
            /// <summary>
            /// There is only a setter. The layout is redone only when the value changes, and
            /// because the field starts false, the icon's initial Opacity of 0 matches it.
            /// </summary>
            internal bool IsDisclosureIconVisible
            {
                set
                {
                    if (value != mIsDisclosureIconVisible)
                    {
                        mIsDisclosureIconVisible = value;
                        DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1 : 0;
                        LayoutContent(Width, Height);
                    }
                }
            }
            internal bool IsPageTransition { get; set; }

            /// <summary>
            /// The last width passed to LayoutContent, used by SetBackgroundAnimationPosition as
            /// the slide distance.
            /// </summary>
            private double mWidth;

            public CaptionView()
            {
                var theme = App.Model.AppTheme();


                BackgroundView = new BoxView
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, (int)(255 * 0.5f)),
                    InputTransparent = true,
                };
                Children.Add(BackgroundView);
                // The bar stays hidden until SetBackgroundAnimationPosition gets a position above
                // 0.2.
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel
                {
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 17,
                    HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage
                {
                    Source = "cmn_button_red_arrow",
                    Opacity = 0,
                };
                Children.Add(DisclosureIcon);
            }

            internal void LayoutContent(double width, double height)
            {
                IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>();

                mWidth = width;
                // 背景アニメーション
                AbsoluteLayout.SetLayoutFlags(BackgroundView, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                // Outside a page transition, the bar starts one full width to the left, off the
                // row.
                BackgroundView.TranslationX = IsPageTransition ? 0 : -width;

                double dcCenterY = height / 2;
                // The 8×14 arrow sits 20 points from the right edge and is centered vertically;
                // with a height of 80 its top is at 33.
                var dcFrame = new Rectangle(width - 20 - 8, dcCenterY - 7, 8, 14);
                AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, dcFrame);

                Rectangle frame;
                // The caption frame is sized to the measured text plus 1 point. With the arrow
                // shown, the caption ends 12 points left of the arrow; without it, the caption
                // ends 20 points from the right edge. With a width of 375 and text 60 wide, X is
                // 275 or 295, and Y is 33.5.
                double textWidth = mDependencyUtils.GetMeasureText(Caption) + 1;
                double textHeight = mDependencyUtils.GetHeight2(Caption, textWidth);
                if (mIsDisclosureIconVisible)
                {
                    frame = new Rectangle(dcFrame.X - 12 - textWidth, dcFrame.Y + 0.5, textWidth, textHeight);
                }
                else
                {
                    frame = new Rectangle(width - 20 - textWidth, dcFrame.Y + 0.5, textWidth, textHeight);
                }
                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Caption, frame);
            }

            // フェードアニメーション
            internal void SetFadeAnimationPosition(double opacity)
            {
                // Enabled rows fade the caption and arrow together; disabled rows reach only half
                // opacity for the caption and keep the arrow hidden.
                if (mIsDisclosureIconVisible)
                {
                    Caption.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = 0.5 * opacity;
                    DisclosureIcon.Opacity = 0;
                }
            }

            // 背景アニメーション
            internal void SetBackgroundAnimationPosition(double position)
            {
                // The slide uses CubicOut while the opacity follows the position linearly. At
                // position 0.5 the ease is 0.875, so with a width of 375 the bar is at −46.875.
                double easeRate = Easing.CubicOut.Ease(position);
                BackgroundView.TranslationX = -mWidth * (1 - easeRate);
                BackgroundView.Opacity = position;
                if ( position <= 0.2 )
                {
                    BackgroundView.IsVisible = false;
                }
                else
                {
                    BackgroundView.IsVisible = true;
                }
            }
        }
    }
}
