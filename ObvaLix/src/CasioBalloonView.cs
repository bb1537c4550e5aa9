/*
 * Lays out a fixed 260 by 78 balloon: a bordered shape view fills the whole area, and three labels
 * sit on top of it: a title, a message and an optional alternative message. Callers set the texts
 * through the write-only properties and then call UpdateLayout. UpdateLayout measures the title
 * and message to place them and resets every label to its starting opacity. If an alternative
 * message was set, StartAnimationIfNecessary loops a ten-second crossfade that swaps the title and
 * message for the alternative and back. StopAnimation ends that loop and shows the title and
 * message again.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class DordarioBalloonView : AbsoluteLayout {
        /// <summary>
        /// Shared by Commit and both AbortAnimation calls, so a restart or a stop targets the same
        /// running crossfade on this view.
        /// </summary>
        private const string ANIMATION_NAME = "ANIMATION_CROSSFADE";

        public DordarioBalloonView() {
            var theme = App.Model.AppTheme();
            WidthRequest = 260;
            HeightRequest = 78;

            // create child views.
            mShapeView = new DordarioShapeView() {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_POP_BACKGROUND),
                Color = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                BorderWidth = 1,
            };
            // All-proportional bounds of 0, 0, 1, 1 stretch the shape over the whole balloon, so
            // it follows the width and height requests.
            SetLayoutFlags(mShapeView, AbsoluteLayoutFlags.All);
            SetLayoutBounds(mShapeView, new Rectangle(0, 0, 1, 1));
            Children.Add(mShapeView);

            // The title and message get no layout bounds here; UpdateLayout sets them once their
            // texts are known.
            mTitle = new DordarioLabel() {
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 13
            };
            Children.Add(mTitle);

            mMessage = new DordarioLabel() {
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 12,
                LineSpacingExtra = 3,
                MaxLines = 2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Children.Add(mMessage);

            mAlternative = new DordarioLabel() {
                Margin = new Thickness(15, 0),
                FontSize = 11,
                LineSpacingExtra = 3
            };
            Children.Add(mAlternative);
        }

        DordarioShapeView mShapeView;
        DordarioLabel mTitle;
        DordarioLabel mMessage;
        DordarioLabel mAlternative;

        internal string TitleAutomationID {
            set {
                mTitle.AutomationId = value;
            }
        }

        internal string Title {
            set {
                mTitle.Text = value;
            }
        }

        internal DordarioLabel.DordarioLabelFontFamily TitleNonJapaneseFontFamily {
            set {
                mTitle.NonJapaneseFontFamily = value;
            }
        }

        internal string MessageAutomationID {
            set {
                mMessage.AutomationId = value;
            }
        }

        internal string Message {
            set {
                mMessage.Text = value;
                // Font size and line count depend on the text and the current language, so they
                // are recomputed on each set; in Japanese the text length is read here.
                SetMessageFontSize();
            }
        }

        internal DordarioLabel.DordarioLabelFontFamily MessageNonJapaneseFontFamily {
            set {
                mMessage.NonJapaneseFontFamily = value;
            }
        }

        private bool mAlernate;

        private bool mRepeating;

        internal string AlternativeMessage {
            set {
                mAlternative.Text = value;
                // A null value turns off both the alternative's placement in UpdateLayout and the
                // crossfade in StartAnimationIfNecessary.
                mAlernate = (value != null);
            }
        }

        internal void UpdateLayout() {
            // create layout informations.
            if (mTitle.Text == null) {
                // Without a title the message alone is centred: a proportional Y of 0.5 puts it in
                // the vertical middle, and a proportional width of 1 spans the balloon.
                SetLayoutFlags(mMessage, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                SetLayoutBounds(mMessage, new Rectangle(0, 0.5, 1, AbsoluteLayout.AutoSize));
            }
            else {
                var sizeGetter = DependencyService.Get<IDependencyUtils>();
                // Heights are measured against the 260 width request, so the texts must be set
                // before this call for the positions to fit them.
                double titleHeight = sizeGetter.GetHeight2(mTitle, WidthRequest);
                double messageHeight = sizeGetter.GetHeight2(mMessage, WidthRequest);
                // Centres the title-plus-message block: with a title height of 17.5 and a message
                // height of 30, y = (78 - 16 - 10 - 30) / 2 = 11, and messageY below becomes 11 +
                // 17.5 + 8.5 = 37.
                double y = (HeightRequest - (titleHeight - 1.5) - 10 - messageHeight) / 2;
                SetLayoutFlags(mTitle, AbsoluteLayoutFlags.WidthProportional);
                SetLayoutBounds(mTitle, new Rectangle(0, y, 1, AbsoluteLayout.AutoSize));

                double messageY = y + titleHeight + 8.5;
                SetLayoutFlags(mMessage, AbsoluteLayoutFlags.WidthProportional);
                SetLayoutBounds(mMessage, new Rectangle(0, messageY, 1, AbsoluteLayout.AutoSize));
            }

            if (mAlernate) {
                SetLayoutFlags(mAlternative, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                SetLayoutBounds(mAlternative, new Rectangle(0, 0.5, 1, AbsoluteLayout.AutoSize));
            }

            // set initial state manually.
            FadeAnimation(0);
        }

        /// <summary>
        /// Japanese messages over 44 characters drop to size 10 and shorter ones use 11. The listed
        /// European languages and Russian allow three lines instead of two, with Russian at 10 and
        /// Italian and Portuguese at 11, while the rest keep their current size. Other languages
        /// are left as they are, and MaxLines is not set back to 2 here.
        /// </summary>
        internal void SetMessageFontSize() {
            mMessage.MinimumFontSize = 8;
            if (GarrezoAppPage.IsJapanese()) {
                if (mMessage.Text.Length > 44) {
                    mMessage.FontSize = 10;
                }
                else {
                    mMessage.FontSize = 11;
                }
            }
            else if (GarrezoAppPage.IsEnglish() || GarrezoAppPage.IsSpain() || GarrezoAppPage.IsFrance() || GarrezoAppPage.IsRussian() || GarrezoAppPage.IsItaliano() || GarrezoAppPage.IsPortuguese() || GarrezoAppPage.IsDeutsch()) {
                mMessage.MaxLines = 3;
                if (GarrezoAppPage.IsRussian()) {
                    mMessage.FontSize = 10;
                }
                if (GarrezoAppPage.IsItaliano()) {
                    mMessage.FontSize = 11;
                }
                if (GarrezoAppPage.IsPortuguese()) {
                    mMessage.FontSize = 11;
                }
            }
        }

        internal void StartAnimationIfNecessary() {
            if (mAlernate) {
                // Aborting first keeps a second call from running two crossfades at once.
                this.AbortAnimation(ANIMATION_NAME);

                mRepeating = true;
                var animation = new Animation();
                // Over the 10000 ms run, the alternative fades in between 4.5 and 5 s and fades
                // out between 9.5 and 10 s, so each text holds for about 4.5 s.
                animation.Add(0.45, 0.5, new Animation(o => FadeAnimation(o), 0, 1));
                animation.Add(0.95, 1, new Animation(o => FadeAnimation(o), 1, 0));
                // The finished callback restarts the cycle only when the cycle was not aborted and
                // repeating is still set, so stopping ends the loop.
                animation.Commit(this, ANIMATION_NAME, 16, 10000, Easing.Linear, (arg1, arg2) => { if (mRepeating && !arg2) { StartAnimationIfNecessary(); } });
            }
        }

        internal void StopAnimation() {
            if (mRepeating) {
                // Cleared before the abort so the finished callback cannot start a new cycle.
                mRepeating = false;
                this.AbortAnimation(ANIMATION_NAME);
                FadeAnimation(0);
            }
        }

        /// <summary>
        /// An aOpacity of 0 shows only the title and message, and 1 shows only the alternative; 0.3
        /// gives the title and message 0.7 and the alternative 0.3.
        /// </summary>
        private void FadeAnimation(double aOpacity) {
            mTitle.Opacity = 1 - aOpacity;
            mMessage.Opacity = 1 - aOpacity;
            mAlternative.Opacity = aOpacity;
        }
    }
}
