/*
 * App settings screen. Each time the page starts to appear it rebuilds its content, so the watch
 * group follows the current connection state. The watch group, shown only when a watch is known,
 * opens that watch's settings page. A second group opens the demo mode, privacy notice and version
 * pages. AddGroup builds both groups the same way: a title label, then the rows framed and
 * separated by separators.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// アプリの設定画面: 接続中 (または最後に接続した) 時計の設定, デモモード,
    /// プライバシー通知への同意の変更, バージョン (簡易診断情報)
    /// </summary>
    internal class SettingsPage : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.settings;

        public SettingsPage()
        {
            Title = AppResources.settings;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // 接続状態で時計の行が変わるので表示のたびに作り直す
            Content = InitLayout();
        }

        private ScrollView InitLayout()
        {
            var theme = App.Model.AppTheme();
            var layout = new StackLayout { Spacing = 0 };

            // When connected, the connecting watch is used; otherwise the last connected one. If
            // neither exists, the watch group is left out and only the app group is shown.
            IWatch watch = App.Model.IsConnected ? BLEManager.Instance.ConnectingWatch : (IWatch)BLEManager.Instance.LastConnectedWatch;
            if (watch != null)
            {
                var lineWatch = SettingsConnectedWatchPage.CreateLineButton(watch.ModelName, "ConnectedWatch");
                // The lambda captures the watch chosen when the layout was built; a later
                // connection change takes effect on the next rebuild.
                lineWatch.Clicked += (s, e) => Navigation.Push(SettingsConnectedWatchPage.Create(watch), true);
                AddGroup(layout, theme, AppResources.connected_watch, lineWatch);
            }

            // Each row pushes a new page instance on every tap.
            var lineDemo = SettingsConnectedWatchPage.CreateLineButton(AppResources.demo_mode, "DemoMode");
            lineDemo.Clicked += (s, e) => Navigation.Push(new SettingsDemoModePage(), true);

            var linePrivacy = SettingsConnectedWatchPage.CreateLineButton(AppResources.change_agreement_to_privacy_notice, "PrivacyNotice");
            linePrivacy.Clicked += (s, e) => Navigation.Push(new PrivacyNoticeWithdrawPage(), true);

            var lineVersion = SettingsConnectedWatchPage.CreateLineButton(AppResources.version, "Version");
            lineVersion.Clicked += (s, e) => Navigation.Push(new AboutSimpleDiagnosticPage(), true);

            AddGroup(layout, theme, AppResources.app, lineDemo, linePrivacy, lineVersion);

            return new ScrollView { Content = layout };
        }

        /// <summary>
        /// グループの見出しと, 区切り線で分けた行
        /// </summary>
        private static void AddGroup(StackLayout aLayout, IDordarioTheme aTheme, string aTitle, params View[] aLines)
        {
            aLayout.Children.Add(new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = aTitle,
            });
            var group = new StackLayout { Style = SettingsStyle.SettingGroupStyle(aTheme) };
            // The top and bottom separators use the default style and span the full width, while
            // the separators between rows use the line style, indented by 15.
            group.Children.Add(new DordarioSeparator());
            // Example: three rows give seven children, in this order: top separator, row,
            // separator, row, separator, row, bottom separator.
            for (int i = 0; i < aLines.Length; i++)
            {
                if (i > 0)
                {
                    group.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                group.Children.Add(aLines[i]);
            }
            group.Children.Add(new DordarioSeparator());
            aLayout.Children.Add(group);
        }
    }
}
