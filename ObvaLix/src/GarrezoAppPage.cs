/*
 * Base page that ties each page to its Navigation. It sends the analytics screen name after
 * appearing finishes, switches a settings button on the navigation bar on and off, and shows alert
 * overlays over the whole navigation through one shared helper. Each overlay has its own field,
 * which both stops a second copy from being shown and serves as the handle for hiding it. The
 * close callbacks set the field back to null. The page also offers static slide and fade
 * transition animations, label font fitting measured through IDependencyUtils, and one-line
 * forwarders to native screens.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Base of the app's pages: the analytics screen name, the settings button of the navigation
    /// bar, the popups and overlays that AppModel shows on the current page, the page transition
    /// animations and the openers of the native extension screens.
    /// </summary>
    public class GarrezoAppPage : DordarioContentPage
    {
        private static readonly uint TRANSITION_LENGTH = 300;

        /// <summary>
        /// Each overlay field is non-null only while its overlay is shown. Show methods return
        /// early while it is set, and the close callbacks or the Hide methods set it back to null.
        /// </summary>
        private AlertOverlay mBtOffPopup;
        private AlertOverlay mBtRebootOverlay;
        private AlertOverlay mLocationOffPopup;
        private AlertOverlay mBtDisconnectOverlay;
        private AlertOverlay mLocationPermissionPopup;
        private AlertOverlay mDAChargingOverlay;
        private AlertOverlay mDAMagneticOverlay;
        private TimeAdjustmentSynchronizingOverlay mTimeAdjustmentSynchronizingOverlay;

        /// <summary>
        /// Backing value of SettingsNavigationEnabled. It is stored only after the navigation bar
        /// has been updated.
        /// </summary>
        private bool mSettingsNavigationEnabled;

        /// <summary>
        /// Screen name sent to analytics when the page has appeared; an empty name sends nothing.
        /// </summary>
        protected virtual string ScreenNameForAnalytics
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Message of the popup shown after a connection that only adjusted the time.
        /// </summary>
        protected virtual string GetTimeConnectPopupMessage
        {
            get { return AppResources.the_watch_time_has_been_adjusted; }
        }

        /// <summary>
        /// Shows the settings button on the right of the navigation bar; a tap calls
        /// OnSettingsNavigationClicked.
        /// </summary>
        public virtual bool SettingsNavigationEnabled
        {
            get { return mSettingsNavigationEnabled; }
            set
            {
                // The handler is always removed first, so setting true twice does not subscribe it
                // twice and one tap calls OnSettingsNavigationClicked only once. Removing a
                // handler that is not subscribed does nothing.
                NavigationBar.RightButtonTapped -= NavigationBar_RightButtonTapped;
                if (value) {
                    NavigationBar.RightImage = App.Model.AppTheme().GetImageString(AppTheme.IMAGE_BARBUTTON_SETTING);
                    NavigationBar.RightButtonTapped += NavigationBar_RightButtonTapped;
                } else {
                    // Clearing the image removes the button. The tap handler was already detached
                    // above.
                    NavigationBar.RightImage = null;
                }
                mSettingsNavigationEnabled = value;
            }
        }

        public virtual bool IsVisiblePageContent
        {
            // Only PageContent is shown or hidden. NavigationBar is a separate view, as the
            // transition animations below also show.
            get { return PageContent.IsVisible; }
            set { PageContent.IsVisible = value; }
        }

        public bool IsUserInteractionEnable
        {
            // Without a Navigation the page reports interaction as enabled and ignores writes.
            // Otherwise it reads and writes the flag of the whole navigation, so disabling it here
            // affects every page in that navigation.
            get { return Navigation == null || Navigation.IsUserInteractionEnable; }
            set
            {
                if (Navigation != null) {
                    Navigation.IsUserInteractionEnable = value;
                }
            }
        }

        /// <summary>
        /// True while this page is the top page of a navigation that is in the foreground.
        /// </summary>
        public bool IsForegroundPage
        {
            get
            {
                // The top page sits at index CountPages - 1. The CountPages > 0 test keeps PageAt
                // from being called with -1 on an empty navigation.
                return Navigation != null && Navigation.IsForeground && Navigation.CountPages > 0
                    && Navigation.PageAt(Navigation.CountPages - 1) == this;
            }
        }

        public GarrezoAppPage()
        {
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // Tracked once the appearing transition has finished rather than when it starts.
            SendScreenTracker(ScreenNameForAnalytics);
        }

        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
            // Only the location permission popup is closed when the page starts to leave. The
            // other overlays stay until HideOverlay or their own Hide methods run.
            HideLocationPermission();
        }

        protected void SendScreenTracker(string aScreenName)
        {
            if (!string.IsNullOrEmpty(aScreenName)) {
                Analytics.Instance.SendScreenTracker(aScreenName);
            }
        }

        private void NavigationBar_RightButtonTapped(object sender, EventArgs e)
        {
            OnSettingsNavigationClicked();
        }

        protected virtual void OnSettingsNavigationClicked()
        {
            // Pushes a new SettingsPage with the app's background view. Pages override
            // OnSettingsNavigationClicked to change what the button opens.
            Navigation.Push(new SettingsPage(), AppModel.CreateBackgroundView(), true, null);
        }

        /// <summary>
        /// Tells the connected watch that the user is still working, so it keeps the link.
        /// </summary>
        protected void KeepConnection()
        {
            BLEManager.Instance.ConnectingWatch?.KeepConnection();
        }

        public void SendAppDate(CityTimeInfo aHTCityTimeInfo)
        {
            // Forwards the city time info to the platform's IDependencyUtils implementation.
            DependencyService.Get<IDependencyUtils>().SendAppDate(aHTCityTimeInfo);
        }

        #region Popups and overlays

        /// <summary>
        /// Shows an AlertOverlay over the whole navigation. aOnOk runs for the left button and
        /// aOnClose for every way of closing it; each returns the overlay so its owner can hide it.
        /// </summary>
        private AlertOverlay ShowAlertOverlay(string aDescription, string aLeftButton, string aRightButton, Action aOnOk, Action aOnClose)
        {
            // Without a Navigation nothing is shown and null is returned. The caller's field then
            // stays null, so a later Show call tries again.
            if (Navigation == null) {
                return null;
            }
            var overlay = new AlertOverlay {
                Description = aDescription,
                LeftButtonMessage = aLeftButton,
                RightButtonMessage = aRightButton,
            };
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            // The bounds equal the navigation's current width and height, so the overlay covers
            // the whole navigation, navigation bar included. It is laid out once at that size.
            AbsoluteLayout.SetLayoutBounds(overlay, new Rectangle(0, 0, Navigation.Width, Navigation.Height));
            overlay.LayoutContent(Navigation.Width, Navigation.Height);
            // OK runs aOnOk before aOnClose, while cancel and erase run only aOnClose. aOnClose
            // therefore runs on every way of closing, and that is where the owners reset their
            // fields.
            overlay.OnOK += (sender, e) => {
                aOnOk?.Invoke();
                aOnClose?.Invoke();
            };
            overlay.OnCancel += (sender, e) => aOnClose?.Invoke();
            overlay.OnErased += (sender, e) => aOnClose?.Invoke();
            Navigation.ShowOverlay(overlay);
            return overlay;
        }

        /// <summary>
        /// The field is taken by ref so it can be cleared in place. It is set to null even when
        /// Navigation is null, so the page forgets the overlay in both cases.
        /// </summary>
        private void HideAlertOverlay(ref AlertOverlay aOverlay)
        {
            if (aOverlay != null) {
                Navigation?.HideOverlay(aOverlay);
                aOverlay = null;
            }
        }

        /// <summary>
        /// Hides every popup and overlay that this page shows; pages with their own overlays add
        /// theirs.
        /// </summary>
        public virtual void HideOverlay()
        {
            HideBtOffPopup();
            HideBtRebootOverlay();
            HideBtDisconnectOverlay();
            // The location-off popup has no Hide method of its own, so it is hidden directly here.
            HideAlertOverlay(ref mLocationOffPopup);
            HideLocationPermission();
            HideTimeAdjustmentSynchronizingOverlay();
        }

        public virtual void ShowBtOffPopup()
        {
            // Guard that stops a second copy from stacking while one is shown.
            if (mBtOffPopup != null) {
                return;
            }
            // The left button opens the Bluetooth settings. Any way of closing clears mBtOffPopup,
            // so the popup can be shown again later.
            mBtOffPopup = ShowAlertOverlay(AppResources.activate_bluetooth_for_the_device,
                AppResources.make_bluetooth_settings, AppResources.close,
                () => DependencyService.Get<IDependencyUtils>().LaunchBluetoothSettings(),
                () => mBtOffPopup = null);
        }

        public void HideBtOffPopup()
        {
            HideAlertOverlay(ref mBtOffPopup);
        }

        public bool IsBtOffPopup()
        {
            // True from ShowBtOffPopup until a button, an erase or HideBtOffPopup clears the
            // field.
            return mBtOffPopup != null;
        }

        public void ShowBtRebootOverlay()
        {
            if (mBtRebootOverlay != null) {
                return;
            }
            // Same buttons and callbacks as the Bluetooth-off popup, with its own message and
            // field.
            mBtRebootOverlay = ShowAlertOverlay(AppResources.activate_bluetooth_from_the_setting,
                AppResources.make_bluetooth_settings, AppResources.close,
                () => DependencyService.Get<IDependencyUtils>().LaunchBluetoothSettings(),
                () => mBtRebootOverlay = null);
        }

        public void HideBtRebootOverlay()
        {
            HideAlertOverlay(ref mBtRebootOverlay);
        }

        public void ShowLocationOffPopup()
        {
            if (mLocationOffPopup != null) {
                return;
            }
            // The left button opens the location source settings rather than the Bluetooth
            // settings.
            mLocationOffPopup = ShowAlertOverlay(AppResources.activate_location_for_the_device,
                AppResources.to_smartphone_settings, AppResources.close,
                () => DependencyService.Get<IDependencyUtils>().LaunchLocationSourceSettings(),
                () => mLocationOffPopup = null);
        }

        public void ShowBtDisconnectOverlay()
        {
            if (mBtDisconnectOverlay != null) {
                return;
            }
            // Same pattern as the Bluetooth popups above. The overlay is kept in
            // mBtDisconnectOverlay and cleared on close.
            mBtDisconnectOverlay = ShowAlertOverlay(AppResources.please_disconnect_from_the_watch_and_try_again,
                AppResources.make_bluetooth_settings, AppResources.close,
                () => DependencyService.Get<IDependencyUtils>().LaunchBluetoothSettings(),
                () => mBtDisconnectOverlay = null);
        }

        public void HideBtDisconnectOverlay()
        {
            HideAlertOverlay(ref mBtDisconnectOverlay);
        }

        /// <summary>
        /// Asks for the location permission when the app does not hold it yet.
        /// </summary>
        protected void CheckLocationPermission()
        {
            // Short-circuit order: while the popup is shown the platform is not asked at all.
            // Otherwise the permission is checked on every call, so the popup appears only while
            // the permission is missing.
            if (mLocationPermissionPopup != null || DependencyService.Get<IDependencyUtils>().IsSetLocationPermission()) {
                return;
            }
            // The left button opens the app's details page in the phone settings, where the
            // permission can be granted.
            mLocationPermissionPopup = ShowAlertOverlay(AppResources.to_use_this_app_you_need_to_turn_the_location,
                AppResources.to_smartphone_settings, AppResources.close,
                () => DependencyService.Get<IDependencyUtils>().LaunchApplicationDetailsSettings(),
                () => mLocationPermissionPopup = null);
        }

        protected void HideLocationPermission()
        {
            HideAlertOverlay(ref mLocationPermissionPopup);
        }

        public void ShowGetTimeConnectPopup()
        {
            // The alert's task is not returned, so the caller goes on at once. Pages change the
            // message by overriding GetTimeConnectPopupMessage.
            DisplayAlert(null, GetTimeConnectPopupMessage, AppResources.ok);
        }

        /// <summary>
        /// Shown while the phone finder rings; AppModel closes it with DismissAlert when it stops.
        /// </summary>
        public Task ShowFindMePopup()
        {
            // Returns the alert's task so the caller can await the user's OK.
            return DisplayAlert(AppResources.findme, AppResources.guide_phone_finder, AppResources.ok);
        }

        public void ShowTimeAdjustmentSynchronizingOverlay()
        {
            // Not shown twice and not shown without a navigation. Unlike ShowAlertOverlay, this
            // overlay subscribes only to OK.
            if (mTimeAdjustmentSynchronizingOverlay != null || Navigation == null) {
                return;
            }
            mTimeAdjustmentSynchronizingOverlay = new TimeAdjustmentSynchronizingOverlay();
            AbsoluteLayout.SetLayoutFlags(mTimeAdjustmentSynchronizingOverlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTimeAdjustmentSynchronizingOverlay, new Rectangle(0, 0, Navigation.Width, Navigation.Height));
            mTimeAdjustmentSynchronizingOverlay.LayoutContent(Navigation.Width, Navigation.Height);
            // Only OK clears the field, which lets the overlay be shown again after the user
            // closes it.
            mTimeAdjustmentSynchronizingOverlay.OnOK += (sender, e) => mTimeAdjustmentSynchronizingOverlay = null;
            Navigation.ShowOverlay(mTimeAdjustmentSynchronizingOverlay);
        }

        public void HideTimeAdjustmentSynchronizingOverlay()
        {
            if (mTimeAdjustmentSynchronizingOverlay != null) {
                // The field is cleared even when Navigation is null.
                Navigation?.HideOverlay(mTimeAdjustmentSynchronizingOverlay);
                mTimeAdjustmentSynchronizingOverlay = null;
            }
        }

        /// <summary>
        /// Digital attention: low charge. Closing it lets AppModel run its next check; with the
        /// support center button the user is sent to the support center first.
        /// </summary>
        public void ShowDAChargingOverlay(bool isSupportCenterButton, bool isSupportCenterSolarCell)
        {
            // Example: isSupportCenterSolarCell true picks the solar cell message and false picks
            // the low charge message. isSelfCheck is passed as false, so the AppModel
            // notifications below run.
            ShowDAChargingOverlay(isSupportCenterSolarCell ? AppResources.possibility_of_solar_cell_deterioration : AppResources.the_amount_of_charge_is_insufficient_,
                isSupportCenterButton, false);
        }

        public void ShowDAChargingSelfCheckOverlay(bool isSupportCenterButton, bool isSupportCenterSolarCell, bool isSelfCheck)
        {
            // Same message choice as ShowDAChargingOverlay, but isSelfCheck is passed through.
            ShowDAChargingOverlay(isSupportCenterSolarCell ? AppResources.possibility_of_solar_cell_deterioration : AppResources.the_amount_of_charge_is_insufficient_,
                isSupportCenterButton, isSelfCheck);
        }

        public void ShowDAChargingSelfCheckOverlay2(bool isSupportCenterButton, bool isSupportCenterSolarCell, bool isSelfCheck)
        {
            ShowDAChargingOverlay(AppResources.possibility_of_solar_cell_deterioration, isSupportCenterButton, isSelfCheck);
        }

        private void ShowDAChargingOverlay(string aDescription, bool isSupportCenterButton, bool isSelfCheck)
        {
            // An overlay that is already shown is hidden and replaced, so the new description and
            // buttons take effect.
            HideAlertOverlay(ref mDAChargingOverlay);
            // Set by the OK callback, which ShowAlertOverlay runs before the close callback. This
            // lets the close callback tell OK apart from cancel or erase.
            bool showSupportCenter = false;
            // The left button reads repair when the support center path is offered, and OK
            // otherwise. The right button only closes.
            mDAChargingOverlay = ShowAlertOverlay(aDescription,
                isSupportCenterButton ? AppResources.postal_bringin_repair : AppResources.ok,
                AppResources.close,
                () => showSupportCenter = isSupportCenterButton,
                () => {
                    mDAChargingOverlay = null;
                    // Cases: OK with the support center button asks AppModel to show the support
                    // center, and also notifies the support overlay close unless this is a self
                    // check. Without that path, SetToCloseChargeWarning runs outside self check,
                    // and nothing more happens in self check.
                    if (showSupportCenter) {
                        App.Model.SetToShowSupportCenter();
                        if (!isSelfCheck) {
                            App.Model.NotifyDAContactSupportOverlayClose();
                        }
                    } else if (!isSelfCheck) {
                        App.Model.SetToCloseChargeWarning();
                    }
                });
        }

        /// <summary>
        /// Digital attention: the hands may have moved under a magnetic field.
        /// </summary>
        public void ShowDAMagneticEnvironmentOverlay()
        {
            // The non-retry message with the same close handling.
            ShowDAMagneticSelfCheckEnvironmentOverlay(false);
        }

        public void ShowDAMagneticSelfCheckEnvironmentOverlay(bool isRetry)
        {
            // isRetry true picks the strong magnetism message and false the hand misalignment
            // message. An overlay already shown is hidden and replaced first.
            HideAlertOverlay(ref mDAMagneticOverlay);
            mDAMagneticOverlay = ShowAlertOverlay(
                isRetry ? AppResources.if_the_watch_receives_strong_magnetism : AppResources.the_hand_position_may_be_misaligned_due_to_magnetism_connect_the_watch_and_check_by_adjusting_the_home_positions,
                AppResources.ok, AppResources.close,
                null,
                () => {
                    mDAMagneticOverlay = null;
                    App.Model.SetToCloseMagneticField();
                });
        }

        /// <summary>
        /// The magnetic overlay asks for a connected watch, so it goes when the watch disconnects.
        /// </summary>
        public virtual void DisconnectDAMagneticEnvironmentOverlay()
        {
            // Hides the overlay through HideAlertOverlay, which also clears mDAMagneticOverlay.
            HideAlertOverlay(ref mDAMagneticOverlay);
        }

        #endregion

        #region Native screens

        /// <summary>
        /// Each opener resolves IDependencyUtils at call time and forwards its arguments unchanged.
        /// The page keeps no state for these screens.
        /// </summary>
        public void ShowWalkThrough(bool showSlideUp) => DependencyService.Get<IDependencyUtils>().ShowWalkThrough(showSlideUp);
        public void ShowUnitSetting() => DependencyService.Get<IDependencyUtils>().ShowUnitSetting();
        public void ShowMissionAllData(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowMissionAllData(watchIdentifier);
        public void ShowMissionDetail(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowMissionDetail(watchIdentifier);
        public void ShowRouteSettingQXGX7(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowRouteSettingQXGX7(watchIdentifier);
        public void ShowAllActivityQXGX7(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowAllActivityQXGX7(watchIdentifier);
        public void ShowTIDEGraphQXGX7(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowTIDEGraphQXGX7(watchIdentifier);
        public void ShowWalkThroughQXGX7(bool showSlideUp) => DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXGX7(showSlideUp);
        public void ShowActivityCalendarDataQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowActivityCalendarDataQXSA8(watchIdentifier);
        public void ShowActivityCalendarDetailDataQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowActivityCalendarDetailDataQXSA8(watchIdentifier);
        public void ShowIntervalListQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowIntervalListQXSA8(watchIdentifier);
        public void ShowIntervalDetailQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowIntervalDetailQXSA8(watchIdentifier);
        public void ShowIntervalDifferenceDialogQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowIntervalDifferenceDialogQXSA8(watchIdentifier);
        public void ShowStopWatchSettingQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowStopWatchSettingQXSA8(watchIdentifier);
        public void ShowStopWatchLogQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowStopWatchLogQXSA8(watchIdentifier);
        public void ShowStopWatchDialogQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowStopWatchDialogQXSA8(watchIdentifier);
        public void ShowWalkThroughQXSA8(bool showSlideUp, bool isFromSetting) => DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXSA8(showSlideUp, isFromSetting);
        public void ShowShareLogQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowShareLogQXSA8(watchIdentifier);
        public void ShowProfileSettingQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowProfileSettingQXSA8(watchIdentifier);
        public void ShowFirstTimeDialogQXSA8(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowFirstTimeDialogQXSA8(watchIdentifier);
        public void ShowTimePlaceListQXGV1() => DependencyService.Get<IDependencyUtils>().ShowTimePlaceListQXGV1();
        public void ShowTimePlaceDetailQXGV1() => DependencyService.Get<IDependencyUtils>().ShowTimePlaceDetailQXGV1();
        public void ShowReminderSettingQXGV1() => DependencyService.Get<IDependencyUtils>().ShowReminderSettingQXGV1();
        public void ShowHomeTimeDSTSettingQXGV1() => DependencyService.Get<IDependencyUtils>().ShowHomeTimeDSTSettingQXGV1();
        public void ShowWalkThroughQXGV1(bool slideUp) => DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXGV1(slideUp);
        public void ShowDivingLogDetailQXMZ1(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowDivingLogDetailQXMZ1(watchIdentifier);
        public void ShowDivingLogListQXMZ1(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowDivingLogListQXMZ1(watchIdentifier);
        public void ShowTideSettingQXMZ1(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowTideSettingQXMZ1(watchIdentifier);
        public void ShowWalkThroughQXMZ1(bool showSlideUp) => DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXMZ1(showSlideUp);
        public void ShowLocationIndicatorDialogQXMZ1(string watchIdentifier) => DependencyService.Get<IDependencyUtils>().ShowLocationIndicatorDialogQXMZ1(watchIdentifier);

        #endregion

        #region Watch read and write results

        /// <summary>
        /// Called after every read response. A successful read returns true at once; a failed one
        /// tells the user and returns false, and the caller leaves the page.
        /// </summary>
        protected async Task<bool> DisplayReadResponseAlert(WatchConstants.GattResult aResult)
        {
            // Only GattResult.Success counts as success. Every other result shows the
            // failed-to-read alert before returning.
            if (aResult == WatchConstants.GattResult.Success) {
                return true;
            }
            await DisplayAlert(null, AppResources.failed_to_read, AppResources.ok);
            return false;
        }

        protected Task DisplayWriteResponseAlert(WatchConstants.GattResult aResult)
        {
            // On success an already completed task is returned, so callers that await it continue
            // at once with no alert.
            if (aResult == WatchConstants.GattResult.Success) {
                return Task.CompletedTask;
            }
            return DisplayAlert(null, AppResources.data_transfer_failed, AppResources.ok);
        }

        #endregion

        #region Transition animations

        /// <summary>
        /// Push: the new page slides up from the bottom over the current one.
        /// </summary>
        public static Animation SlideUpAnimation(DordarioContentPage aFromPage, DordarioContentPage aToPage)
        {
            // The animation starts one page height below the screen. The target page may not be
            // laid out yet (Height not positive), in which case the current page's height is used.
            // Example: target Height -1 and current 800 animate from 800 to 0.
            double height = aToPage.Height > 0 ? aToPage.Height : aFromPage.Height;
            return new Animation(v => {
                // The navigation bar content moves with the page content, so both slide as one.
                aToPage.PageContent.TranslationY = v;
                aToPage.NavigationBar.Content.TranslationY = v;
            }, height, 0, Easing.CubicOut);
        }

        /// <summary>
        /// Pop of a page that came in with SlideUpAnimation: it slides down out of the screen.
        /// </summary>
        public static Animation PageSlideDownAnimation(DordarioContentPage aFromPage, DordarioContentPage aToPage)
        {
            // Runs from 0 to the leaving page's own height, the reverse of SlideUpAnimation.
            // CubicIn speeds up toward the end where the push slowed down.
            double height = aFromPage.Height;
            return new Animation(v => {
                aFromPage.PageContent.TranslationY = v;
                aFromPage.NavigationBar.Content.TranslationY = v;
            }, 0, height, Easing.CubicIn);
        }

        /// <summary>
        /// The current page fades out and uncovers the next one.
        /// </summary>
        public static Animation PageFadeOutAnimation(DordarioContentPage aFromPage, DordarioContentPage aToPage)
        {
            // Opacity goes from 1 to 0 with the default easing. aToPage is not animated and shows
            // through as aFromPage fades.
            return new Animation(v => {
                aFromPage.PageContent.Opacity = v;
                aFromPage.NavigationBar.Content.Opacity = v;
            }, 1, 0);
        }

        #endregion

        #region Text helpers

        /// <summary>
        /// Turns the line codes of the resources ("\\n", "&lt;br&gt;") into line breaks.
        /// </summary>
        public static string ReplaceLineCode(string aText)
        {
            // Null passes through as null.
            if (aText == null) {
                return null;
            }
            // Replaces the two characters backslash and n, then <br>, then <br/>, each with a real
            // newline. Example: A\nB<br>C becomes three lines.
            return aText.Replace("\\n", "\n").Replace("<br>", "\n").Replace("<br/>", "\n");
        }

        /// <summary>
        /// Shrinks the font of aLabel by half points until its text takes at most aMaxLines lines of
        /// aWidth, but not below aMinFontSize. With aSetMaxLines the label is also cut at aMaxLines.
        /// </summary>
        public static void FitFontSize(DordarioLabel aLabel, double aWidth, int aMaxLines, double aMinFontSize = 8, bool aSetMaxLines = true)
        {
            // Nothing is fitted without a label, a positive width or some text.
            if (aLabel == null || aWidth <= 0 || string.IsNullOrEmpty(aLabel.Text)) {
                return;
            }
            var utils = DependencyService.Get<IDependencyUtils>();
            // The measured text width divided by aWidth, rounded up, is taken as the line count.
            // Example: 300 over aWidth 140 gives ceil(2.14) = 3. With aMaxLines 2 the font shrinks
            // by 0.5 until the count is 2 or the minimum size is reached.
            while (aLabel.FontSize > aMinFontSize && Math.Ceiling(utils.GetMeasureText(aLabel) / aWidth) > aMaxLines) {
                // Math.Max keeps the last step from going below aMinFontSize, so the loop
                // condition ends it at the minimum.
                aLabel.FontSize = Math.Max(aMinFontSize, aLabel.FontSize - 0.5);
            }
            if (aSetMaxLines) {
                aLabel.MaxLines = aMaxLines;
            }
        }

        /// <summary>
        /// Like FitFontSize, but measures the wrapped height of the text, for the guide texts
        /// that hold line breaks.
        /// </summary>
        public static void GuideFitFontSize(DordarioLabel aLabel, double aWidth, int aMaxLines, double aMinFontSize, bool aSetMaxLines)
        {
            if (aLabel == null || aWidth <= 0 || string.IsNullOrEmpty(aLabel.Text)) {
                return;
            }
            var utils = DependencyService.Get<IDependencyUtils>();
            // The lower limit is also stored on the label itself.
            aLabel.MinimumFontSize = aMinFontSize;
            while (aLabel.FontSize > aMinFontSize) {
                // Height of one line at the current size: a one-letter label with the same font
                // size and design font, measured at the same width.
                double lineHeight = utils.GetHeight2(new DordarioLabel { Text = "A", FontSize = aLabel.FontSize, DesignFont = aLabel.DesignFont }, aWidth);
                // Stops once the text height fits within aMaxLines line heights. A non-positive
                // line height also stops the loop instead of shrinking the font to the minimum.
                // Example: a line of 20 with aMaxLines 3 and text 70 gives 70 > 60, so the font
                // shrinks again.
                if (lineHeight <= 0 || utils.GetHeight2(aLabel, aWidth) <= lineHeight * aMaxLines) {
                    break;
                }
                aLabel.FontSize = Math.Max(aMinFontSize, aLabel.FontSize - 0.5);
            }
            if (aSetMaxLines) {
                aLabel.MaxLines = aMaxLines;
            }
        }

        /// <summary>
        /// Icon of the "send to watch" buttons: the watch's shape.
        /// </summary>
        public static ImageSource ImageOfSendWatch(IDordarioTheme aTheme, WatchConstants.WatchModel aWatchModel)
        {
            return aTheme.GetImageString(AppTheme.IMAGE_SEND_WATCH_ANALOG);
        }

        /// <summary>
        /// Icon of a model in the model lists: the square 5600 case for the 5600 and 5000 lines,
        /// otherwise the round case.
        /// </summary>
        public static ImageSource ImageOfWatchModel(IDordarioTheme aTheme, WatchConstants.WatchModel aWatchModel)
        {
            // Works on the enum member's name, so any model whose name contains 5600 or 5000 gets
            // the square icon.
            string name = aWatchModel.ToString();
            bool isSquare = name.Contains("5600") || name.Contains("5000");
            return aTheme.GetImageString(isSquare ? AppTheme.IMAGE_WATCH_5600 : AppTheme.IMAGE_WATCH_ANALOG);
        }

        private static string LanguageName
        {
            // Two-letter ISO code of the current UI culture, so ja-JP and ja both read ja. Each
            // Is... helper below compares against one code.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }

        public static bool IsJapanese() => LanguageName == "ja";
        public static bool IsEnglish() => LanguageName == "en";
        public static bool IsSpain() => LanguageName == "es";
        public static bool IsFrance() => LanguageName == "fr";
        public static bool IsDeutsch() => LanguageName == "de";
        public static bool IsRussian() => LanguageName == "ru";
        public static bool IsItaliano() => LanguageName == "it";
        public static bool IsPortuguese() => LanguageName == "pt";

        #endregion
    }
}
