using Xamarin.Forms;

using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Root page of the navigation. Once it has appeared it shows the splash picture over the whole
    /// screen and leads on: to the terms of use on the first run, to the privacy notice while it
    /// is not answered, and otherwise to the first page.
    /// </summary>
    internal class SplashPage : GarrezoAppPage
    {
        private bool mIsAppeared;
        private bool mIsLedOn;

        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.sr_splash; }
        }

        public SplashPage()
        {
            ExpandContentToNavigationBar = true;
            NavigationBar.LeftButton.IsVisible = false;
            NavigationBar.BackgroundColor = Color.Transparent;
        }

        /// <summary>
        /// The first appearance runs inside the AppModel constructor, so the lead-on waits for the
        /// main loop, when App.Model is set.
        /// </summary>
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            mIsAppeared = true;
            Device.BeginInvokeOnMainThread(LeadOn);
        }

        public override void OnSizeChanged()
        {
            base.OnSizeChanged();
            Device.BeginInvokeOnMainThread(LeadOn);
        }

        /// <summary>
        /// Runs once, when the page has appeared and the navigation has its size: the next pages
        /// lay themselves out in Navigation.ContentsArea as they are built.
        /// </summary>
        private void LeadOn()
        {
            if (mIsLedOn || !mIsAppeared || App.Model == null || Navigation == null || Navigation.ContentsArea.Width <= 0) {
                return;
            }
            mIsLedOn = true;

            var layout = new AbsoluteLayout();
            var image = new DordarioImage() {
                Aspect = Aspect.AspectFill,
                Source = "cmn_background"
            };
            layout.Children.Add(image);
            AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 0, Navigation.ContentsArea.Width,
                DependencyService.Get<IDependencyUtils>().GetSplashScreenHeight()));
            Content = layout;

            if (!AppSettings.Instance.IsEulaAgreed) {
                Navigation.Push(new PrivacyPolicyPage(), false);
            } else if (!AppModel.PrivacySetting.IsAnswered) {
                var page = new PrivacyNoticeAgreementPage(true);
                page.AgreementFinished += () => {
                    Device.BeginInvokeOnMainThread(() => App.Model.GoToFirstPage(true));
                };
                Navigation.Push(page, false);
            } else {
                App.Model.GoToFirstPage(true);
            }
        }
    }
}
