/*
 * Builds and shows a centred popup that explains how step data is aggregated and shows the
 * aggregation time, then closes it on OK, the back button or erase. The constructor runs Update,
 * which lays out a white 280-wide panel, four labels and a red OK button in a RelativeLayout, sets
 * every offset from measured label heights, and fades the panel in. DateTimeText writes into
 * mDateLabel, which Update creates, so it only works after construction; it rounds a same-day time
 * down to the half hour. Show and hide overlay subscribers are called with this popup as sender
 * when the panel appears and when it is dismissed.
 */
using System;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 歩数同期情報ポップアップ
    /// </summary>
    public class StepTrackerInfoPopup : DordarioPopupBase
    {
        /// <summary>
        /// Panel built by Update. Both fade animations act on this field, not on their argument,
        /// and the OK and back handlers pass it in.
        /// </summary>
        private RelativeLayout mPopupLayout;
        /// <summary>
        /// Private delegate invoked by ExecHideOverlay on each close path (OK, back, erase).
        /// Because it is a field and not a public event, only this class can add to it.
        /// </summary>
        private EventHandler OnHideOverlay;
        /// <summary>
        /// Last text written to mDateLabel. It holds either the rounded form or the raw input when
        /// that cannot be parsed.
        /// </summary>
        private string mDateTimeText;
        /// <summary>
        /// Label that shows the aggregation time. It starts as "--" and is replaced by every
        /// DateTimeText assignment.
        /// </summary>
        private DordarioLabel mDateLabel;

        /// <summary>
        /// オーバーレイ表示イベント
        /// </summary>
        public event EventHandler OnShowOverlay;

        /// <summary>
        /// オーバーレイ表示イベントを登録します。
        /// </summary>
        /// <value>The show event.</value>
        public EventHandler ShowEvent
        {
            // Assigning null drops every subscriber, and any other value is appended. Assigning
            // the same handler twice therefore makes it run twice per show.
            set
            {
                if (null == value)
                {
                    OnShowOverlay = null;
                }
                else
                {
                    OnShowOverlay += value;
                }

                // When both show and hide handlers are present, Update runs again. It builds a new
                // panel, adds it to Children and raises the show event, so the new subscriber is
                // called.
                if (null != OnShowOverlay && null != OnHideOverlay)
                {
                    this.Update();
                }
            }
        }

        /// <summary>
        /// 歩数同期時間
        /// </summary>
        public string DateTimeText
        {
            // Expects today's date in "MMM. dd, yyyy (ddd)" form followed by " HH:mm". The value
            // must not be null, because its Length is read first.
            set
            {
                // Strings of three characters or fewer are shown as given, without any parsing.
                if(value.Length > 3)
                {
                    try
                    {
                        // Removing the last six characters strips the " HH:mm" suffix (space, two
                        // hour digits, colon, two minute digits). That leaves only the date part
                        // to compare.
                        String Date = value.Substring(0, value.Length - 6);
                        DateTime Today = DateTime.Now;
                        // The en-US culture keeps month and weekday abbreviations in English
                        // whatever the device language is, so the comparison can match the
                        // incoming text. The value comes from the local clock.
                        String TodayDateTime = Today.ToString("MMM. dd, yyyy (ddd)", new CultureInfo("en-US"));

                        if (TodayDateTime.Equals(Date))
                        {
                            // Keeps everything up to and including the colon, so the rounded
                            // minutes can be appended straight after it.
                            String Time = value.Substring(0, value.Length - 2);
                            String Min = value.Substring(value.Length - 2, 2);
                            int IMin = Int32.Parse(Min);

                            // Minutes are floored to the half hour. "<today> 14:47" becomes
                            // "<today> 14:30", and "<today> 14:12" becomes "<today> 14:00".
                            if (IMin >= 0 && IMin < 30)
                            {
                                Min = "00";
                            }
                            else if (IMin <= 59)
                            {
                                Min = "30";
                            }
                            
                            // A minute value above 59 matches neither branch and is appended
                            // unchanged.
                            mDateTimeText = Time + Min;
                        }
                        else
                        {
                            // Any date other than today is replaced with today's date at 00:00, so
                            // the label always shows the current day.
                            mDateTimeText = TodayDateTime + " 00:00";
                        }
                    }
                    catch(FormatException)
                    {
                        // Int32.Parse throws FormatException for non-digit minutes, and the raw
                        // text is then shown unchanged.
                        mDateTimeText = value;
                    }
                }
                else
                {
                    mDateTimeText = value;
                }
                // Runs on every path, so the label always mirrors mDateTimeText after an
                // assignment.
                mDateLabel.Text = mDateTimeText;
            }
        }

        /// <summary>
        /// Construction builds and animates the popup at once. OnShowOverlay has no subscribers yet
        /// here, so the show event raised by Update reaches no one.
        /// </summary>
        public StepTrackerInfoPopup() : base()
        {
            this.Update();
            
        }

        /// <summary>
        /// Creates every control anew. Each call therefore adds another panel to Children and
        /// repoints mPopupLayout and mDateLabel at the newest ones.
        /// </summary>
        private void Update()
        {
            IDordarioTheme theme = App.Model.AppTheme();

            DordarioShapeView shapeView = new DordarioShapeView()
            {
                BackgroundColor = Color.White,
                CornerRadius = 0.0f,
                Shape = DordarioShapeView.ShapeType.RoundRect,
            };

            // Red OK button placed directly under the white panel. Its child label fixes its size
            // at 280 by 60, matching the constraints below.
            DordarioImageButton CancleButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_RegistWatch",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#ed2a1d"),
                Children = {
                    new DordarioLabel() {
                        AutomationId = "ATLabel_RegistWatch",
                        HeightRequest = 60,
                        WidthRequest = 280,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = AppResources.ok,
                        FontSize = 14,
                        TextColor = Color.White,
                    },
                }
            };

            // The close order is fade out, base cancel, then the hide-overlay event. FadeTo is
            // started but not awaited, so the cancel runs while the fade plays.
            CancleButton.Clicked += (sender, e) =>
            {
                this.HideLayoutAnimation(mPopupLayout);
                base.ExecCancel();
                this.ExecHideOverlay();
            };

            DordarioLabel mTitleLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Title",
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = AppResources.updating_activity_data,
                FontSize = 14,
                TextColor = Color.FromHex("#ed2a1d"),
                DesignFont = DordarioLabel.ROBOTO_BOLD,
            };

            DordarioLabel mDetailLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Detail",
                Text = AppResources.activity_data_recorded_in_the_watch_is_aggregated_every_30_minutes,
                LineSpacingExtra = 3,
                FontSize = 14,
                TextColor = Color.FromRgb(26, 26, 26),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
            };

            DordarioLabel mDateTitleLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Title",
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = AppResources.aggregation_date_and_time_of_displayed_data,
                FontSize = 14,
                TextColor = Color.FromRgb(26, 26, 26),
                DesignFont = DordarioLabel.ROBOTO_BOLD,
            };


            mDateLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Title",
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "--",
                FontSize = 14,
                TextColor = Color.FromRgb(26, 26, 26),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
            };

            // Each label height is measured for a 250-wide text area through the dependency
            // service. The panel height then follows the text actually loaded from resources.
            double titleLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mTitleLabel,250);
            double detailLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mDetailLabel, 250);
            double dateTitleLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mDateTitleLabel, 250);
            double dateLabelHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mDateLabel, 250);
            // Adds 100 units of fixed padding to the four heights: 20 above the title, 20 between
            // title and detail, 30 before the date block and 30 below it. With heights 20, 60, 20
            // and 20, the panel is 220 tall.
            double topTotalHeight = 20 + titleLabelHeight + 20 + detailLabelHeight + 30 + dateTitleLabelHeight + dateLabelHeight + 30; 

            this.mPopupLayout = new RelativeLayout();
            // The left edge p.Width / 2 - 140 centres the 280-wide panel. The top sits 30 above
            // true centre, and on iOS the height is taken as 20 larger, which shifts everything 10
            // down. For a 600-tall parent on Android with a total of 220, top = 300 - 110 - 30 =
            // 160.
            this.mPopupLayout.Children.Add(shapeView,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30;
                }),
                Constraint.Constant(280),
                Constraint.Constant(topTotalHeight)
                );
            // The button's top is the panel's top plus topTotalHeight, so it sits directly below
            // the panel. In the example it starts at 380.
            this.mPopupLayout.Children.Add(CancleButton,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30 + topTotalHeight;
                }),
                Constraint.Constant(280),
                Constraint.Constant(60)
                );
            // Labels are inset 15 from the panel's left edge and are 250 wide, leaving 15 on each
            // side. A null height lets the label size itself.
            this.mPopupLayout.Children.Add(mTitleLabel,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140 + 15;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30 + 20;
                }),
                Constraint.Constant(250),
                null
                );
            // Placed 40 plus the title height below the panel top: the 20 top padding, the title,
            // then a 20 gap. In the example that gives 160 + 40 + 20 = 220.
            this.mPopupLayout.Children.Add(mDetailLabel,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140 + 15;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30 + 40+ titleLabelHeight;
                }),
                Constraint.Constant(250),
                Constraint.Constant(detailLabelHeight)
                );
            // Adds the detail height and the 30 gap to the detail label's top.
            this.mPopupLayout.Children.Add(mDateTitleLabel,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140 + 15;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30 + 40 + titleLabelHeight + detailLabelHeight + 30;

                }),
                Constraint.Constant(250),
                null
                );
            // Sits straight under the date title with no gap, so the last 30 of padding falls
            // below it.
            this.mPopupLayout.Children.Add(mDateLabel,
                Constraint.RelativeToParent((p) =>
                {
                    return p.Width / 2 - 140 + 15;
                }),
                Constraint.RelativeToParent((p) =>
                {
                    return (p.Height + Device.OnPlatform<int>(iOS: 20, Android: 0, WinPhone: 0)) / 2 - topTotalHeight / 2 - 30 + 40 + titleLabelHeight + detailLabelHeight + 30 + dateTitleLabelHeight;
                }),
                Constraint.Constant(250),
                null
                );
            
            // The RelativeLayout is centred in this popup by proportional position with automatic
            // size. The constraints above then place its children relative to its own bounds.
            AbsoluteLayout.SetLayoutFlags(this.mPopupLayout, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(this.mPopupLayout, new Rectangle(
                0.5,
                0.5,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize));
            this.Children.Add(this.mPopupLayout);

            // Fades the panel to opacity 1 over 100 ms, linearly.
            ShowLayoutAnimation(mPopupLayout);
            this.ExecShowOverlay();
        }


        /// <summary>
        /// レイアウトのフェードイン表示処理
        /// </summary>
        /// <param name="aLayout">表示対象のレイアウトを指定します。</param>
        private void ShowLayoutAnimation(View aLayout)
        {
            // Only the argument is null-checked; the animation always targets mPopupLayout.
            if (null != aLayout)
            {
                this.mPopupLayout.FadeTo(
                    opacity: 1.0,
                    length: 100,
                    easing: Easing.Linear
                );
            }
        }


        /// <summary>
        /// レイアウトのフェードアウト表示処理
        /// </summary>
        /// <param name="aLayout">非表示対象のレイアウトを指定します。</param>
        private void HideLayoutAnimation(View aLayout)
        {
            if (null != aLayout)
            {
                this.mPopupLayout.FadeTo(
                    opacity: 0.0,
                    length: 100,
                    easing: Easing.Linear
                );
            }
        }


        /// <summary>
        /// デバイスの戻るボタンが押された時の処理です。
        /// </summary>
        /// <returns>
        /// <c>true</c> エラー無し.
        /// <c>false</c> エラー有り.
        /// </returns>
        public override bool SendBackButtonPressed()
        {
            // The back button runs the same fade, cancel and hide-event sequence as the OK button,
            // then returns false.
            this.HideLayoutAnimation(mPopupLayout);
            base.ExecCancel();
            this.ExecHideOverlay();
            return false;
        }

        /// <summary>
        /// オーバーレイ表示イベント処理
        /// </summary>
        public void ExecShowOverlay()
        {
            // Raises the event with a fresh EventArgs and this popup as sender. The null check
            // skips the call when nothing is subscribed.
            if (null != OnShowOverlay)
            {
                OnShowOverlay(this, new EventArgs());
            }
        }

        /// <summary>
        /// オーバーレイ非表示イベント処理
        /// </summary>
        public void ExecHideOverlay()
        {
            if (null != OnHideOverlay)
            {
                OnHideOverlay(this, new EventArgs());
            }
        }

        /// <summary>
        /// When the base removes the popup, listeners are still told the overlay is hidden, after
        /// the base work is done.
        /// </summary>
        protected override void ExecErased()
        {
            base.ExecErased();
            this.ExecHideOverlay();
        }
    }
}
