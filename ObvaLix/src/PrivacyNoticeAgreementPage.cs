/*
 * Shows the privacy notice HTML in a web view, with an agree-all checkbox, two optional checkboxes
 * and a consent button stacked below it. The checkboxes and button start dimmed and disabled.
 * Scrolling the web view unlocks them through EnableCheckbox, and on Android a scroll burst that
 * comes after the first 700 ms unlocks them too, once an alert has been shown. Tapping the button
 * sends GDPR consent through Privacy.Instance and subscribes to its result. The result handler
 * writes the privacy setting and stores the optional choices, and AgreementFinished is raised when
 * the write callback runs. OnSizeChanged lays out every view from the bottom upward, starting at
 * the button.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using AdobeAnalytics;
using SyvoVik.Common;
using DORDARIO_Lib;

using Xamarin.Forms;

using BraroVex;

namespace ObvaLix
{
    public class PrivacyNoticeAgreementPage : GarrezoAppPage
    {
        /// <summary>
        /// 同意完了を通知するデリゲート型
        /// </summary>
        public delegate void AgreementFinishedHandler();
        /// <summary>
        /// 本画面の終了に際して呼び出されるイベントハンドラ
        /// </summary>
        public event AgreementFinishedHandler AgreementFinished = () => { };

        bool IsMandatoryEditable
        {
            set
            {
                mandatoryEditable = value;
            }
        }

        bool mandatoryEditable;

        DordarioWebView mWebView;
        DordarioSeparator mWebViewSeparator;
        DordarioCheckbox mAgreeAllCheckbox;
        DordarioSeparator mAgreeAllSeparator;
        /// <summary>
        /// The order of this list matters: index 0 is the extra-data option and index 1 is the
        /// marketing option. The consent, analytics and settings code reads them by those
        /// positions.
        /// </summary>
        List<DordarioCheckbox> mOptionalCheckboxes = new List<DordarioCheckbox>();
        PrivacyAgreeButton mOkButton;
        /// <summary>
        /// A BoxView given the same bounds as the button and added after it, so it lies on top and
        /// catches taps while it is visible. SetOkButtonEnabled hides it once the button becomes
        /// Enabled.
        /// </summary>
        View mOkButtonCover;
        TapGestureRecognizer mTapRecognizer;


        static readonly Thickness CheckboxLabelMargin = new Thickness(10, 0, 0, 0);

        /// <summary>
        /// Set in OnAppearingFinished. The Android scroll handling ignores events within 700 ms of
        /// this time.
        /// </summary>
        DateTime mAppearedTime;
        /// <summary>
        /// Updated on each Android scroll event that is handled. The timer compares against it to
        /// detect when scrolling has stopped.
        /// </summary>
        DateTime mLastScrollEventTime;
        /// <summary>
        /// Created at most once per page. After it stops it stays non-null, so the alert path
        /// cannot start again.
        /// </summary>
        Timer mScrollTimer;

        public PrivacyNoticeAgreementPage(bool isMandatoryEditable)
        {
            Title = ObvaLix.Resx.AppResources.privacy_notice;
            IsMandatoryEditable = isMandatoryEditable;
            PrivacySetting privact = AppModel.PrivacySetting;
            AppSettings appSetting = AppSettings.Instance;
            DordarioTheme theme = (DordarioTheme)App.Model.AppTheme();

            mWebView = new DordarioWebView()
            {
                AutomationId = "ATWebView_Notice",
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Source = new HtmlWebViewSource()
                {
                    Html = GetHtml()
                }
            };
            mWebView.Scrolled += MWebView_Scrolled;
            mWebView.Navigating += MWebView_Navigating;

            mWebViewSeparator = new DordarioSeparator()
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_PRIVACY_NOTICE_BASE_BORDER)
            };

            // Agree-all starts checked only when both stored options are true. If either one is
            // false, it starts unchecked.
            bool isOptionalChecked = appSetting.IsOptionPermitExtra && appSetting.IsOptionPermitMarketing;

            mAgreeAllCheckbox = new DordarioCheckbox()
            {
                CheckedImageSource = "cmn_gdpr_check",
                UncheckedImageSource = "cmn_gdpr_checkbox",
                Opacity = 0.5,
                IsEnabled = false, // 下で変更するが、誤入力防止のためあらかじめdisableにしておく
                IsChecked = isOptionalChecked,
                Label =
                {
                    AutomationId = "ATLabel_AgreeAll",
                    Margin = CheckboxLabelMargin,
                    FontSize = 12,
                    LineSpacingExtra = 3,
                    Text = ObvaLix.Resx.AppResources.agree_to_all,
                }
            };
            mAgreeAllCheckbox.Tapped += MAgreeAllCheckbox_Tapped;
            mAgreeAllSeparator = new DordarioSeparator()
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSeparator.ThemeKey)
            };

            // The texts and checkeds arrays are parallel. The loop indexes checkeds by
            // texts.Length, so both arrays must keep the same length and order.
            string[] texts = new[]{
                ObvaLix.Resx.AppResources.i_agree_that_dordario_uses_my_personal_data_related_to_use_of_this_app_and_connected_watch,
                ObvaLix.Resx.AppResources.i_agree_to_receive_casios_information_materials_about_casios_products_and_services,
            };
            bool[] checkeds = new[] {
                appSetting.IsOptionPermitExtra,
                appSetting.IsOptionPermitMarketing
            };

            for(int i = 0; i < texts.Length; i++)
            {
                var checkbox = new DordarioCheckbox
                {
                    CheckedImageSource = "cmn_gdpr_check",
                    UncheckedImageSource = "cmn_gdpr_checkbox",
                    Opacity = 0.5,
                    IsChecked = checkeds[i],
                    IsEnabled = false,
                    Label =
                    {
                        Margin = CheckboxLabelMargin,
                        FontSize = 9.0d,
                        LineSpacingExtra = 3,
                        Text = texts[i],
                    }
                };
                checkbox.Tapped += MCheckbox_Tapped;
                mOptionalCheckboxes.Add(checkbox);
            }

            // The button starts Disabled and shows the read-the-full-text prompt until
            // EnableCheckbox changes its text and state.
            mOkButton = new PrivacyAgreeButton()
            {
                AutomationId = "ATButton_Ok",
                Text = ObvaLix.Resx.AppResources.please_check_the_full_text,
                CurrentState = PrivacyAgreeButton.State.Disabled
            };
            mOkButton.Clicked += MOkButton_Clicked;

            mOkButtonCover = new BoxView()
            {
                AutomationId = "ATView_Cover",
                InputTransparent = false
            };
            mTapRecognizer = new TapGestureRecognizer()
            {
                AutomationId = "ATRecognizer_Tap"
            };
            mOkButtonCover.GestureRecognizers.Add(mTapRecognizer);

            // Children added later are drawn on top, which is why the cover follows the button in
            // this list.
            var layout = new AbsoluteLayout
            {
                Children =
                {
                    mWebView,
                    mWebViewSeparator,

                    mOkButton,
                    mOkButtonCover,

                    mAgreeAllCheckbox,
                    mAgreeAllSeparator,
                }
            };
            foreach(var c in mOptionalCheckboxes)
            {
                layout.Children.Add(c);
            }
            Content = layout;
        }

        public override void OnSizeChanged()
        {
            base.OnSizeChanged();
            Size size = PageContent.Bounds.Size;
            // The button takes the bottom 65 units across the full width, and the cover reuses the
            // same rectangle.
            Rectangle okButtonBounds = new Rectangle(0, size.Height-65.0d, size.Width, 65);
            AbsoluteLayout.SetLayoutBounds(mOkButton, okButtonBounds);
            AbsoluteLayout.SetLayoutBounds(mOkButtonCover, okButtonBounds);

            var base2WebViewPadding = 10.0d;
            var webViewRight = 20.0d;

            // For example, with a width of 360: optionalCheckboxWidth = 310, checkboxLeft = 45,
            // checkboxWidth = 315, and checkboxLabelWidth = 280.
            double optionalCheckboxWidth = size.Width - 30.0d - webViewRight;
            double checkboxLeft = 35.0d + CheckboxLabelMargin.Left;
            double checkboxWidth = size.Width - checkboxLeft;
            double checkboxLabelWidth = optionalCheckboxWidth - CheckboxLabelMargin.Left - 20;
            // Heightの計算で使用できるのは、Width*Heightが正確に制約されているLabelだけなのでLabelを使用するがLabelが別途持っている設定は使用しない。
            var utils = DependencyService.Get<IDependencyUtils>();
            // Measured heights are raised to at least 20, so an empty or unmeasurable label still
            // gets a row.
            var agreeAllCheckboxHeight = utils.GetHeight2(mAgreeAllCheckbox.Label, optionalCheckboxWidth);
            agreeAllCheckboxHeight = Math.Max(agreeAllCheckboxHeight, 20);
            var optionalCheckboxHeights = new double[mOptionalCheckboxes.Count];
            for (int i = 0; i < mOptionalCheckboxes.Count; ++i)
            {
                var checkboxHeight = utils.GetHeight2(mOptionalCheckboxes[i].Label, checkboxLabelWidth);
                optionalCheckboxHeights[i] = Math.Max(checkboxHeight, 20);
            }

            // The cursor starts 10 units above the button and moves upward as each view is placed.
            var cursor = okButtonBounds.Top - base2WebViewPadding;

            // Optional checkbox between boxview and (agree all) checkbox
            for (int i = mOptionalCheckboxes.Count - 1; i >= 0; --i)
            {
                var h = optionalCheckboxHeights[i];
                // Each optional checkbox takes a 20-unit gap plus its height. Placing them from
                // last to first leaves index 0 highest. For example, with a height of 640, the
                // cursor starts at 565, and two rows of 30 land at 515 and 465.
                cursor -= 20 + h;
                var r = new Rectangle(checkboxLeft, cursor, checkboxWidth - 15, h);
                AbsoluteLayout.SetLayoutBounds(mOptionalCheckboxes[i], r);
            }
            // This gap above the first optional checkbox moves the cursor from 465 to 445 in the
            // example.
            cursor -= 20;

            // Separator between (agree all) checkbox and optional checkboxes
            var separatorBounds = new Rectangle(checkboxLeft, cursor, size.Width - checkboxLeft, 0.5);
            AbsoluteLayout.SetLayoutBounds(mAgreeAllSeparator, separatorBounds);
            // The cursor moves past the 0.5-unit separator, a 15-unit gap and the agree-all row.
            // With a row height of 20, it goes from 445 to 409.5.
            cursor -= separatorBounds.Height + 15 + agreeAllCheckboxHeight;

            // (agree all) checkbox between separator and webview
            var agreeAllCheckboxBounds = new Rectangle(15, cursor, size.Width - 30, agreeAllCheckboxHeight);
            AbsoluteLayout.SetLayoutBounds(mAgreeAllCheckbox, agreeAllCheckboxBounds);
            // After the 15-unit gap the cursor reaches 394.5 in the example, which becomes both
            // the separator's top and the web view's height.
            cursor -= 15;

            // Theck seperator between webview and (agree all) checkbox
            var checkSeparatorBounds = new Rectangle(0, cursor, size.Width, 0.5);
            AbsoluteLayout.SetLayoutBounds(mWebViewSeparator, checkSeparatorBounds);

            // Web view
            var webViewBounds = new Rectangle(0, 0, size.Width, cursor);
            // The web view takes all of the space from the top down to the separator. If the
            // checkboxes grow taller, the web view shrinks.
            AbsoluteLayout.SetLayoutBounds(mWebView, webViewBounds);
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.TrackState(AdobeTrackState.PageEvaccept_cooperation_on_privacy_notice, null);
            analytics.ActionApplicationAuthority(ApplicationAuthority.Ready);
            // This time is recorded after the analytics calls, and the 700 ms window in
            // UpdateViewVisibilities is measured from it.
            mAppearedTime = DateTime.Now;
        }

		void MOkButton_Clicked(object sender, EventArgs e)
		{
            Privacy privacy = Privacy.Instance;
            // The handler is attached before sending so that it is in place for the result. The
            // handler detaches itself, and Dispose detaches it too.
            privacy.OnSendGdprConsentResults += OnSendGdprConsentResults;
            // Google Analytics follows checkbox 0 and Adobe follows checkbox 1, matching the list
            // order.
            var data = new SyvoVik.Common.Native.GdprConsentData(){
                GdprConsent = true,
                SendGoogleAnalytics = mOptionalCheckboxes[0].IsChecked,
                SendAdobeAnalytics = mOptionalCheckboxes[1].IsChecked
            };
            privacy.SendGdprConsent(data);
            mOkButton.IsEnabled = false;

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            var SendState = new PrivactNotice()
            {
                Development = mOptionalCheckboxes[0].IsChecked,
                Marketing = mOptionalCheckboxes[1].IsChecked,
                LocationInfo = true  // ANDの場合はalwaysのみなので必ず許可いただいた扱いになる
            };
            analytics.ActionConfirmPrivacyNotice(SendState);


            // 2019/11/14 Privacy Notice改定 ThailandのプライバシーポリシーはRev.0のみ（≒改定前のバージョン）に対応しているので保護顧客のために99％が回避可能な複雑な対応を行う。
            // Rev.1以降のFirstInstallTimeForThaiを記録し、ユーザが本画面で次へボタンをタップしたときにRev.0以前に初回インストールをしていたユーザをExclude＝データ取り扱いの対象から除外する。
            string timeStamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US"));
            AppSettings.Instance.FirstInstallTimeForThai = timeStamp;
        }

        void OnSendGdprConsentResults(object sender, SyvoVik.Common.Native.OnSendGdprConsentResultsEventArgs args)
        {
            Privacy privacy = Privacy.Instance;
            // Detaching first means one send produces one handling of its result.
            privacy.OnSendGdprConsentResults -= OnSendGdprConsentResults;
            PrivacySetting privact = AppModel.PrivacySetting;
            privact.IsAnswered = true; // 必須項目設定完了がTrue
            privact.Mandatory = true;  // #Deprecate
            privact.OptionGoogleAnalytics = true;  // #Deprecate&Ignore(許諾が必要なくなった)
            privact.OptionAdobeAnalytics = true;  // #Deprecate&Ignore(許諾が必要なくなった)
            // AgreementFinished is raised inside the write callback whatever the success value is,
            // so the page is finished even if the write fails.
            App.Model.WritePrivacySetting(privact, (success) =>
            {
                AgreementFinished();
            });

            var appSetting = AppSettings.Instance;
            // The optional choices are saved by list position, matching the values read back into
            // checkeds in the constructor.
            appSetting.IsOptionPermitExtra = mOptionalCheckboxes[0].IsChecked;
            appSetting.IsOptionPermitMarketing = mOptionalCheckboxes[1].IsChecked;
        }

        void MAgreeAllCheckbox_Tapped(object sender, EventArgs e)
        {
            // Copies agree-all's current checked state to every optional checkbox, overwriting any
            // individual choices.
            bool state = mAgreeAllCheckbox.IsChecked;
            foreach (var c in mOptionalCheckboxes)
            {
                c.IsChecked = state;
            }
        }

        void MCheckbox_Tapped(object sender, EventArgs e)
        {
            // Agree-all ends up checked only if every optional checkbox is checked, and the loop
            // stops at the first unchecked one.
            bool isAllChecked = true;
            if (isAllChecked)
            {
                foreach (var c in mOptionalCheckboxes)
                {
                    if (!c.IsChecked)
                    {
                        isAllChecked = false;
                        break;
                    }
                }
            }
            mAgreeAllCheckbox.IsChecked = isAllChecked;
        }

        void MWebView_Scrolled(Point scrollPosition)
        {
            UpdateViewVisibilities();
        }

        internal static bool IsExternalUrlScheme(string url)
        {
            if (url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                return true;
            if (url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        void MWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The initial load of the embedded HTML is always allowed so that the notice itself
            // can render.
            if (e.Source is HtmlWebViewSource)
            {
                e.Cancel = false;
                return;
            }

            // Web and mail links open outside the app and are cancelled here. Any other URL falls
            // through with Cancel left unchanged.
            if (IsExternalUrlScheme(e.Url))
            {
                Device.OpenUri(new Uri(e.Url));
                e.Cancel = true;
            }
        }

        void UpdateViewVisibilities()
        {
            // Any vertical scroll of at least 1 unit unlocks the controls at once, on every
            // platform.
            if (mWebView.ScrollPosition.Y >= 1)
            {
                // Setting Ready first and then calling EnableCheckbox ends in Enabled, because
                // SetOkButtonEnabled switches any state other than Enabled. This runs again on
                // each scroll event.
                mOkButton.CurrentState = PrivacyAgreeButton.State.Ready;
                EnableCheckbox();
            }else if (Device.RuntimePlatform == Device.Android && State == PageState.Appeared)
            {
                TimeSpan ts = DateTime.Now - mAppearedTime;
                // 画面start後700msのスクロールは"スプラッシュ画面→同意説明画面起動時にスクロールする"という事象のケアのためキャンセルする。
                if (ts.TotalMilliseconds <= 700)
                {
                    return;
                }
                mLastScrollEventTime = DateTime.Now;
                // The timer polls every 100 ms and acts once more than 200 ms pass without a new
                // scroll event. Only then is the alert shown and the controls unlocked.
                if (mScrollTimer == null)
                {
                    mScrollTimer = new Timer();
                    mScrollTimer.Start(new TimeSpan(0, 0, 0, 0, 100), async () =>
                    {
                        ts = DateTime.Now - mLastScrollEventTime;
                        if(ts.TotalMilliseconds > 200)
                        {
                            mScrollTimer.Stop();
                            // The code waits for the alert to close before unlocking, so the
                            // controls stay disabled while the prompt is up.
                            await DisplayAlert(null, ObvaLix.Resx.AppResources.please_check_the_full_text, ObvaLix.Resx.AppResources.ok, " ");
                            mOkButton.CurrentState = PrivacyAgreeButton.State.Ready;
                            EnableCheckbox();
                        }
                    }, -1);
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly: it only sets fixed values, and SetOkButtonEnabled changes the
        /// button's state only when needed.
        /// </summary>
        private void EnableCheckbox()
        {
            mAgreeAllCheckbox.Opacity = 1;
            mAgreeAllCheckbox.IsEnabled = true;

            foreach (var c in mOptionalCheckboxes)
            {
                c.Opacity = 1;
                c.IsEnabled = true;
            }
            mOkButton.Text = ObvaLix.Resx.AppResources.agree_and_continue;
            SetOkButtonEnabled(true);
        }

        void SetOkButtonEnabled(bool enabled)
        {
            // The cover's visibility is changed only together with a state change, which keeps the
            // cover hidden exactly while the button is Enabled.
            if (enabled)
            {
				// (メモ)ステートを変更する条件とIsVisibleを変更する条件が衝突するため一旦フラグを立てて判定する
				if (mOkButton.CurrentState != PrivacyAgreeButton.State.Enabled)
                {
					mOkButtonCover.IsVisible = false;
					mOkButton.CurrentState = PrivacyAgreeButton.State.Enabled;
				}
            }
            else
            {
				if (mOkButton.CurrentState == PrivacyAgreeButton.State.Enabled)
                {
					mOkButtonCover.IsVisible = true;
					mOkButton.CurrentState = PrivacyAgreeButton.State.Disabled;
                }
            }
        }

        static string GetHtml()
        {
			// The full UI culture name, such as "en-US", is passed through to the platform code
			// that returns the matching notice HTML.
			string currentCulture = CultureInfo.CurrentUICulture.Name;
			return DependencyService.Get<IDependencyUtils>().GetPrivacyNoticeHtml(currentCulture);
		}

        public override void Dispose()
        {
            Privacy privacy = Privacy.Instance;
            // Detaching here stops a consent result that arrives after disposal from reaching this
            // page.
            privacy.OnSendGdprConsentResults -= OnSendGdprConsentResults;
            // The timer exists only if the Android scroll path created it.
            if (mScrollTimer != null)
            {
                mScrollTimer.Dispose();
            }
        }
    }
}
