/*
 * Shows a description and a button that withdraws consent to the privacy notice. A tap marks the
 * page busy, disables the button and sends a consent result with every option off. When the result
 * event arrives, the local privacy setting is reset to unanswered, the extra and marketing
 * permissions are cleared and the setting is written. The navigation stack is then cut down to a
 * fresh agreement page, and agreeing again from there leads to the first page.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using SyvoVik.Common;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// プライバシー通知への同意の撤回。撤回すると同意が未回答に戻り,
    /// 同意画面から始め直す。撤回の処理中は IsBusy (AppModel が切断時に参照する)。
    /// </summary>
    internal class PrivacyNoticeWithdrawPage : GarrezoAppPage
    {
        private DordarioButton mWithdrawButton;

        public PrivacyNoticeWithdrawPage()
        {
            Title = AppResources.change_agreement_to_privacy_notice;
            var theme = App.Model.AppTheme();

            mWithdrawButton = new DordarioButton
            {
                AutomationId = "ATButton_Withdraw",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Text = AppResources.withdrawal_of_agreement_contents_service_suspension,
            };
            mWithdrawButton.Clicked += WithdrawButton_Clicked;

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                        new DordarioLabel
                        {
                            AutomationId = "ATLabel_Description",
                            Style = SettingsStyle.DescriptionTextStyle(),
                            TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                            Text = AppResources.customers_who_do_not_agree_with_the_provision_of_functions_for_information_collection,
                        },
                        mWithdrawButton,
                    },
                },
            };
        }

        private void WithdrawButton_Clicked(object sender, EventArgs e)
        {
            IsBusy = true;
            // Disabled so a second tap can't send another withdrawal while the first is pending;
            // it is not re-enabled here, as the page is popped away afterwards.
            mWithdrawButton.IsEnabled = false;
            Privacy privacy = Privacy.Instance;
            // Subscribed before sending, so a result raised during SendGdprConsent is still
            // caught.
            privacy.OnSendGdprConsentResults += OnSendGdprConsentResults;
            privacy.SendGdprConsent(new SyvoVik.Common.Native.GdprConsentData()
            {
                GdprConsent = false,
                SendGoogleAnalytics = false,
                SendAdobeAnalytics = false
            });
        }

        private void OnSendGdprConsentResults(object sender, SyvoVik.Common.Native.OnSendGdprConsentResultsEventArgs args)
        {
            // Unsubscribed first, so the handler runs once per tap.
            Privacy.Instance.OnSendGdprConsentResults -= OnSendGdprConsentResults;
            PrivacySetting setting = AppModel.PrivacySetting;
            setting.IsAnswered = false;
            setting.Mandatory = false;
            AppSettings.Instance.IsOptionPermitExtra = false;
            AppSettings.Instance.IsOptionPermitMarketing = false;
            // The write's callback is marshalled to the main thread before any page work is done.
            App.Model.WritePrivacySetting(setting, (success) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // 同意画面だけを残し, 同意し直したら最初の画面へ
                    var page = new PrivacyNoticeAgreementPage(true);
                    page.AgreementFinished += () =>
                    {
                        Device.BeginInvokeOnMainThread(() => App.Model.GoToFirstPage(true));
                    };
                    // Inserted at the bottom of the stack so that PopTo can remove every page
                    // above it, this one included; IsBusy is cleared only after that pop finishes.
                    App.Model.Navigation.InsertPage(page, 0, AppModel.CreateBackgroundView());
                    App.Model.Navigation.PopTo(page, true, null, () => { IsBusy = false; }, true);
                });
            });
        }
    }
}
