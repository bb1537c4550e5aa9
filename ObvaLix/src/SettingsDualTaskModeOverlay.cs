/*
 * Full-screen overlay listing five dual task modes. Each row's index is cast to DualTaskMode, so
 * the order of the strings fixes which mode each row picks. Choosing a row sets SelectMode and
 * raises ItemSelected but does not close the overlay, so the owner has to hide it. A background
 * tap or the back button hides it through the navigation reference stored by Show.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// デュアルタスク表示の選択リスト。行を選ぶと SelectMode が変わり ItemSelected が通知される。
    /// 背景をタップすると選ばずに閉じる。
    /// </summary>
    internal class SettingsDualTaskModeOverlay : AbsoluteLayout, IDordarioOverlay
    {
        /// <summary>
        /// The cast in the constructor maps index 0 to DualTaskMode 0, index 1 to 1 and so on.
        /// SettingsDualTaskModePage uses the same order for its row label.
        /// </summary>
        private static readonly string[] mContents = { AppResources.basic, AppResources.time_and_navigation, AppResources.time_and_barometer,
            AppResources.time_and_sunrise, AppResources.time_and_world };

        private DordarioNavigationPage mNavigation;

        public event EventHandler ItemSelected;

        public DualTaskMode SelectMode { get; private set; }

        public SettingsDualTaskModeOverlay(DualTaskMode aSelectMode)
        {
            SelectMode = aSelectMode;
            var theme = App.Model.AppTheme();
            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_BACKGROUND_OVERLAY);

            var tap = new TapGestureRecognizer();
            // mNavigation is null before Show and after OnCancel, so a tap then does nothing.
            tap.Tapped += (s, e) => mNavigation?.HideOverlay(this);
            GestureRecognizers.Add(tap);

            var list = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
            for (int i = 0; i < mContents.Length; i++)
            {
                // A fresh local for each pass, so every click handler captures its own mode rather
                // than the last index.
                var mode = (DualTaskMode)i;
                var line = SettingsConnectedWatchPage.CreateLineButton(mContents[i], "DualTaskMode" + i);
                // The row for the current mode is only dimmed to 0.5. It can still be clicked and
                // raises ItemSelected as usual.
                line.Opacity = mode == aSelectMode ? 0.5 : 1.0;
                line.Clicked += (s, e) =>
                {
                    SelectMode = mode;
                    ItemSelected?.Invoke(this, EventArgs.Empty);
                };
                // Separators go between rows only: five rows get four separators.
                if (i > 0)
                {
                    list.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                list.Children.Add(line);
            }
            SetLayoutFlags(list, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // The list is centered at full width with automatic height.
            SetLayoutBounds(list, new Rectangle(0.5, 0.5, 1, AutoSize));
            Children.Add(list);
        }

        bool IDordarioOverlay.IsCancelAtPop()
        {
            return true;
        }

        void IDordarioOverlay.OnCancel()
        {
            // Clearing the reference after a cancel makes later background taps and back presses
            // no-ops.
            mNavigation = null;
        }

        void IDordarioOverlay.Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent)
        {
            mNavigation = aNavigation;
            aParent.Children.Add(this);
        }

        bool IDordarioOverlay.SendBackButtonPressed()
        {
            mNavigation?.HideOverlay(this);
            // Returning true reports the back press as handled after the overlay has been hidden.
            return true;
        }
    }
}
