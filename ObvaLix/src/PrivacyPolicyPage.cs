/*
 * Shows the terms of use as locale-specific HTML in a web view, with an agree button along the
 * bottom. A dark cover and a prompt label hide that button until EnableCoverButton removes them.
 * The cover is lifted by scrolling the text, by confirming an alert after five taps on the prompt,
 * or, on Android, by an alert shown once near-top scroll events settle. Pressing the uncovered
 * button stores the agreement, pushes the privacy notice agreement page, and goes to the first
 * page when that page reports it has finished. Links starting with http are opened outside the
 * app.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using AdobeAnalytics;
using System.Globalization;

namespace ObvaLix
{
    public class PrivacyPolicyPage : GarrezoAppPage
    {

        /// <summary>
        /// Button whose label fills its bounds; pressing dims it and its children to 0.7 opacity,
        /// and cancel or click restores 1. Text can only be set, never read.
        /// </summary>
        private class AgreeButton : DordarioCompoundControl
        {

            private IDordarioTheme mTheme;

            private DordarioLabel mLabel;

            public string Text
            {
                set
                {
                    mLabel.Text = value;
                }
            }

            public AgreeButton(IDordarioTheme theme)
            {
                mTheme = theme;

                BackgroundColor = mTheme.GetBackgroundColor(AppTheme.COLOR_PRIVACY_ABLED);

                mLabel = new DordarioLabel()
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = mTheme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                    FontSize = 14,
                    MinimumFontSize = 8,
                    MaxLines = 2,
                    LineSpacingExtra = 3
                };
                Children.Add(mLabel);
            }


            public override void OnDown()
            {
                base.OnDown();
                this.Opacity = 0.7f;
                SetOpacityChildren(this, 0.7f);
            }

            public override void OnCancel()
            {
                base.OnCancel();
                this.Opacity = 1.0;
                SetOpacityChildren(this, 1.0f);
            }

            public override void OnClicked()
            {
                base.OnClicked();
                this.Opacity = 1.0f;
                SetOpacityChildren(this, 1.0f);
            }

            /// <summary>
            /// The label is given the full width and height on each layout pass, so its centred
            /// text follows the button's size.
            /// </summary>
            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);
                AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, width, height));
            }
        }

        /// <summary>
        /// Counts taps on the prompt label; it is reset only when the confirmation alert is
        /// cancelled.
        /// </summary>
        private int mTapCount = 0;
        private RelativeLayout mLayout;
        private DordarioImage bgImage;
        private AgreeButton mBtnOK;
        private DordarioLabel mButtonCoverLabel;
        private BoxView mButtonCover;
        private TapGestureRecognizer mTapRecognizer;
        private readonly int FONTSIZE = 16;

        /// <summary>
        /// Set when appearing finishes; on Android, scroll events within 700 ms of it are ignored.
        /// </summary>
        private DateTime mAppearedTime;
        private DateTime mLastScrollEventTime;
        /// <summary>
        /// Created lazily by the Android scroll path and never cleared, so the settle alert can be
        /// scheduled at most once per page.
        /// </summary>
        private Timer mScrollTimer;

        public PrivacyPolicyPage()
            : base()
        {
            ExpandContentToNavigationBar = true;

            BackgroundColor = Color.Transparent;

            Init();
        }

        public override void Dispose()
        {
            base.Dispose();

            // The timer exists only if the Android scroll path has run.
            if (mScrollTimer != null) {
                mScrollTimer.Dispose();
            }
        }

        private void Init()
        {

            mLayout = PrivacyPolicyView();

            Content = mLayout;
        }

        protected override void OnAppearingStarted()
        {
            // This calls the base started hook, so the base finished logic runs once per
            // appearance.
            base.OnAppearingStarted();

            // Hides the left navigation button and clears the bar's background before recording
            // the page view with analytics.
            NavigationBar.LeftButton.IsVisible = false;
            NavigationBar.BackgroundColor = Color.Transparent;

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.TrackState(AdobeTrackState.PRIVACY_POLICY_PAGE, null);
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            mAppearedTime = DateTime.Now;
        }

        private RelativeLayout PrivacyPolicyView()
        {
            IDordarioTheme casioTheme = App.Model.AppTheme();
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            bgImage = new DordarioImage()
            {
                Aspect = Aspect.Fill,
                Source = "cmn_background"
            };

            DordarioLabel headerLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Title",
                Text = AppResources.terms_of_use,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
                FontSize = FONTSIZE,
                Margin = new Thickness(42, 0, 42, 0),
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
            };

            DordarioSeparator separator1 = new DordarioSeparator();

            // The EULA HTML is requested for the current UI culture name, such as "ja-JP".
            string language = CultureInfo.CurrentUICulture.Name;
            string eulaHtml = dependencyUtils.GetEulaHtml(language);

            DordarioWebView eulaTextView = new DordarioWebView()
            {
                AutomationId = "ATWebView_Content",
                BackgroundColor = Color.Transparent,
                Source = new HtmlWebViewSource()
                {
                    Html = eulaHtml
                },
            };
            eulaTextView.Navigating += WebView_Navigating;
            eulaTextView.Scrolled += ContentView_Scrolled;

            // The button starts with empty text; EnableCoverButton sets the agree label once the
            // cover is removed.
            mBtnOK = new AgreeButton(casioTheme)
            {
                AutomationId = "ATButton_Agree",
                Text = ""
            };

            // Agreeing sets IsEulaAgreed and turns both optional permissions off before the
            // privacy notice page is pushed.
            mBtnOK.Clicked += (sender, e) =>
            {
                AppSettings settings = AppSettings.Instance;
                settings.IsEulaAgreed = true;
                settings.IsOptionPermitExtra = false;
                settings.IsOptionPermitMarketing = false;

                PrivacyNoticeAgreementPage page = new PrivacyNoticeAgreementPage(true);
                page.AgreementFinished += () => 
                {
                    // GoToFirstPage is posted to the UI thread, so it runs there whichever thread
                    // raises AgreementFinished.
                    Device.BeginInvokeOnMainThread(() => {
                        App.Model.GoToFirstPage(true);
                    });
                };
                AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
                analytics.ActionTermsOfServiceAgreement();
                Navigation.Push(page, true);
            };

            mButtonCoverLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_ReadAll",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = AppResources.please_check_the_full_text,
                TextColor = Color.White,
                FontSize = 14
            };

            // With InputTransparent false, the dark cover absorbs touches, so the button
            // underneath cannot be pressed while the cover is visible.
            mButtonCover = new BoxView()
            {
                InputTransparent = false,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.7)
            };
            mTapRecognizer = new TapGestureRecognizer()
            {
                AutomationId = "ATRecognizer_Tap"
            };
            // From the fifth tap on, every tap asks for confirmation; OK lifts the cover, and
            // Cancel resets the count so five more taps are needed.
            mTapRecognizer.Tapped += async (sender, e) =>
            {
                mTapCount++;
                if (mTapCount >= 5)
                {
                    bool confirm = await DisplayAlert(null, AppResources.please_check_the_full_text, AppResources.ok, AppResources.cancel);
                    if (confirm)
                    {
                        EnableCoverButton();
                    }
                    else
                    {
                        mTapCount = 0;
                    }
                }
            };
            mButtonCoverLabel.GestureRecognizers.Add(mTapRecognizer);

            // Children are added bottom to top: the cover and its label share the button's
            // rectangle and are added after it, so they sit above it.
            RelativeLayout topLayeout = new RelativeLayout();
            topLayeout.Children.Add(bgImage, 
                            Constraint.Constant(0),
                            Constraint.Constant(YPosition()),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Width),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Height));
            topLayeout.Children.Add(headerLabel, 
                            Constraint.Constant(0),
                            Constraint.Constant(YPosition()),
                            Constraint.RelativeToParent((p) => {
                                return p.Width;
                            }),
                            Constraint.Constant(44));
            topLayeout.Children.Add(separator1, 
                            Constraint.Constant(0),
                            Constraint.RelativeToView(headerLabel, (relativeLayout, view) => {
                                return view.Y + view.Height;
                            }),
                            Constraint.RelativeToParent((p) => {
                                return p.Width;
                            }),
                            null);
            topLayeout.Children.Add(eulaTextView, 
                            Constraint.Constant(0),
                            Constraint.RelativeToView(separator1, (relativeLayout, view) => {
                                return view.Y + view.Height;
                            }),
                            Constraint.RelativeToParent((p) => {
                                return p.Width;
                            }),
                            Constraint.RelativeToParent((p) => {
                                // The web view height leaves room for the top offset, 44.5 above
                                // the text and the 65-unit button band; on iOS with a parent
                                // height of 600 it is 600 - 20 - 44.5 - 65 = 470.5.
                                return p.Height - YPosition() - 44.5 - 65;
                            }));
            // The button band is fixed from the content area at load time: a content height of 640
            // puts it at y 575.
            topLayeout.Children.Add(mBtnOK, 
                            Constraint.Constant(0),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Height - 65),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Width),
                            Constraint.Constant(65));
            topLayeout.Children.Add(mButtonCover, 
                            Constraint.Constant(0),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Height - 65),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Width),
                            Constraint.Constant(65));
            topLayeout.Children.Add(mButtonCoverLabel, 
                            Constraint.Constant(0),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Height - 65),
                            Constraint.Constant(App.Model.Navigation.ContentsArea.Width),
                            Constraint.Constant(65));

            // Proportional position 0,0 with auto size pins the whole layout to the top-left of an
            // enclosing absolute layout.
            AbsoluteLayout.SetLayoutFlags(topLayeout, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(topLayeout, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            return topLayeout;
        }

        /// <summary>
        /// Content starts 20 units down on iOS, and at 0 on Android or any other platform.
        /// </summary>
        private double YPosition()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return 0;
                case Device.iOS:
                    return 20;
            }

            return 0;
        }

        private void ContentView_Scrolled(Point scrollPosition)
        {
            // Any scroll of at least one unit down counts as reading the text and lifts the cover.
            if (scrollPosition.Y >= 1)
            {
                EnableCoverButton();
            }
            else
            {
                // Otherwise, Android scroll events at the top are acted on only once the page has
                // appeared and 700 ms have passed since appearing finished.
                if (Device.RuntimePlatform == Device.Android &&
                    State == PageState.Appeared)
                {

                    TimeSpan tsAppearInterval = DateTime.Now - mAppearedTime;
                    if (tsAppearInterval.TotalMilliseconds > 700)
                    {
                        // Each such event pushes back the settle time that the timer checks.
                        mLastScrollEventTime = DateTime.Now;
                        if (mScrollTimer == null)
                        {
                            mScrollTimer = new Timer();
                            // The 100 ms callback waits until more than 200 ms pass without a new
                            // event: events at 800 and 900 ms let a tick after 1100 ms stop the
                            // timer, show the alert and then lift the cover.
                            mScrollTimer.Start(new TimeSpan(0, 0, 0, 0, 100), async () =>
                            {
                                TimeSpan tsScrollInterval = DateTime.Now - mLastScrollEventTime;
                                if (tsScrollInterval.TotalMilliseconds > 200)
                                {
                                    mScrollTimer.Stop();

                                    // The cover is lifted only after the alert is closed.
                                    await DisplayAlert(null, AppResources.please_check_the_full_text, AppResources.ok, " ");
                                    EnableCoverButton();
                                }
                            });
                        }
                    }
                }
            }
        }

        private void EnableCoverButton()
        {
            // The IsVisible check makes this run once, so repeated scroll events do not keep
            // resetting the button text.
            if (mButtonCover.IsVisible)
            {
                mButtonCover.IsVisible = false;
                mButtonCoverLabel.IsVisible = false;
                mBtnOK.Text = AppResources.agree_to_all_and_continue;
            }
        }

        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The page's own HTML is allowed to load in place.
            if (e.Source is HtmlWebViewSource)
            {
                e.Cancel = false;
            }
            else if (e.Url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                // Any URL starting with http, in any case, is opened outside the app and its load
                // in the web view is cancelled; other schemes keep the event's default.
                Device.OpenUri(new Uri(e.Url));
                e.Cancel = true;
            }
        }
    }
}
