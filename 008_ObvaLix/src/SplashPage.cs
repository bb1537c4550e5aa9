using Xamarin.Forms;

using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Root page of the navigation. It shows the splash picture over the whole screen and, once it
    /// has appeared, leads on: to the terms of use on the first run, to the privacy notice while it
    /// is not answered, and otherwise to the first page. It is created inside the AppModel
    /// constructor, while App.Model is still null, so it builds its content on appearing.
    /// </summary>
    internal class SplashPage : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.sr_splash; }
        }

        public SplashPage()
        {
            ExpandContentToNavigationBar = true;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            NavigationBar.LeftButton.IsVisible = false;
            NavigationBar.BackgroundColor = Color.Transparent;

            if (Content == null) {
                var layout = new AbsoluteLayout();
                var image = new DordarioImage() {
                    Aspect = Aspect.AspectFill,
                    Source = "cmn_background"
                };
                layout.Children.Add(image);
                AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width,
                    DependencyService.Get<IDependencyUtils>().GetSplashScreenHeight()));
                Content = layout;
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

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
