/*
 * Builds a guidance page for one watch model, together with an animated view that shows how to
 * connect the watch. The page relies on its base class for layout and behaviour: it supplies the
 * model, analytics name and texts, then adjusts the built layout and the watch preview. The
 * animation view creates an image and a line in Initialize. StartAnimation then animates those two
 * views, and an optional balloon, as one named animation, so Initialize has to run before
 * StartAnimation. AbortAnimation cancels that animation by the same name.
 */
using System;

using Xamarin.Forms;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchUtils;

using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// A UI to guide a user to be a state when the watch can be realied connected.
    /// </summary>
    internal sealed class AnimConnectGuideViewQXGY8 : AnimConnectGuideView
    {
        BraroVex.DordarioImage mConnectImage;
        BoxView mLineView;

        public
        AnimConnectGuideViewQXGY8() : base(260, 97)
        {
            /* empty */
        }

        protected override void
        Initialize()
        {
            mConnectImage = new BraroVex.DordarioImage
            {
                Source = ImageSource.FromFile("cmn_st_figure_attention_connect"),
                Opacity = 0
            };
            AbsoluteLayout.SetLayoutFlags(mConnectImage, AbsoluteLayoutFlags.PositionProportional);
            // With PositionProportional, X and Y are proportions of the free space, so an X of 1
            // right-aligns the image. Width and height stay at 53 units.
            AbsoluteLayout.SetLayoutBounds(mConnectImage, new Rectangle(1, 4, 53, 53));
            this.Children.Add(mConnectImage);

            mLineView = new BoxView
            {
                BackgroundColor = Color.FromRgb(237, 42, 29),
            };
            AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
            // Zero bounds keep the line invisible until StartAnimation gives it a position and a
            // height.
            AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(0, 0, 0, 0));
            this.Children.Add(mLineView);
        }

        public override void
        StartAnimation(View aBalloon)
        {
            Animation animation = new Animation();

            Action<double> setLineValue = (v) =>
            {
                AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
                // The line grows downward from a fixed top of 30 as v rises. For example, v of 0.1
                // gives a height of 6.8 and v of 1 gives 68. The line sits 103 units right of half
                // the requested width.
                AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle((WidthRequest / 2) + 103, 30, 1, (68 * v)));
            };
            AnimUtils.AddAnimation(animation, setLineValue, 1000, 400, 400, 0.1, 1, Easing.CubicOut);

            Action<double> LineOpacity = (v) => { mLineView.Opacity = v; };
            AnimUtils.AddAnimation(animation, LineOpacity, 1000, 400, 400, 0, 1, Easing.Linear);

            Action<double> setConnectImgValue = (v) => { mConnectImage.Scale = v; };
            AnimUtils.AddAnimation(animation, setConnectImgValue, 1000, 200, 200, 0.5, 1, Easing.CubicOut);

            Action<double> ConnectImgOpacity = (v) => { mConnectImage.Opacity = v; };
            AnimUtils.AddAnimation(animation, ConnectImgOpacity, 1000, 300, 700, 0, 1, Easing.Linear);

            // The balloon is optional; a null balloon simply skips its fade.
            if (aBalloon != null)
            {
                // Opacity is reset to 0 first so the balloon starts hidden instead of showing
                // before its fade-in begins.
                aBalloon.Opacity = 0;
                Action<double> balloonOpacity = (v) => { aBalloon.Opacity = v; };
                AnimUtils.AddAnimation(animation, balloonOpacity, 1000, 600, 400, 0, 1, Easing.Linear);
            }

            // The animation ticks every 20 ms for 1000 ms and has no finished or repeat callback,
            // so it plays once.
            animation.Commit(this, ANIMATION_HANDLE, 20, 1000, null, null, null);
        }

        public override void
        AbortAnimation()
        {
            // The handle must match the one passed to Commit, or nothing is cancelled.
            this.AbortAnimation(ANIMATION_HANDLE);
        }

        /// <summary>
        /// This single name ties StartAnimation and AbortAnimation together.
        /// </summary>
        static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";
    }

    internal class BtOnGuidancePageQXGY8 : BtOnGuidancePage
    {
        /// <summary>
        /// The analytics name is the shared prefix followed by the short name of the fixed model
        /// below.
        /// </summary>
        protected override string ScreenNameForAnalytics => AppResources.sr_bton_guide_new_ + GetShortModelName(WatchModel);

        protected override WatchModel WatchModel => WatchModel.FB5000;

        protected override string GuideTitle => AppResources.hold_2_s;

        protected override string GuideMessage => AppResources.hold_down_the_connect_button_and_connect_to_the_watch;

        protected override string AlternativeMessage => AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;

        public
        BtOnGuidancePageQXGY8(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
        {
            /* empty */
        }

        protected override Layout
        InitContentLayout()
        {
            var content = base.InitContentLayout();

            // The modal slide-up variant swaps the watch name for a connection notice and hides
            // the guide button.
            if (mShowType == ShowType.ModalSlideUp)
            {
                mWatchNameLabel.Text = AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(26, 26, 26);
                // The top margin is reduced by PlatformMargin so the label keeps the same visual
                // offset across platforms.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);

                mGuideButton.IsVisible = false;
            }

            // A watch that is not registered keeps a 12-hour clock and a null home city.
            var is24h = false;
            City city = null;
            if (mWatch is RegisteredWatch)
            {
                is24h = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
                var rwatch = mWatch as RegisteredWatch;
                city = rwatch.HTCity;
            }
            mWatchView.Is24HourClock = is24h;
            mWatchView.AdjustHomeCity(city);
            // The preview always shows an empty battery.
            mWatchView.AdjustBatteryLevel(BatteryLevel.EMPTY);

            return content;
        }

        protected override void
        OnAppearingStarted()
        {
            // to avoid flickering for  on the navigation bar when page unwinding
            base.OnAppearingStarted();
            NavigationBar.SeparatorColor = Color.Transparent;
        }
    }
}
