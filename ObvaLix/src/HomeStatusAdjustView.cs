/*
 * Status screens for a watch. An abstract adjust view formats a date/time pair with a US culture
 * and drives a graph animation. A tabbed page switches between adjust, charge and update views.
 * The page builds its views in OnAppearingStarted with opacity 0, and selects the saved mode in
 * OnAppearingFinished. It remembers the current mode when disappearing and drops its views and
 * content when disappearing ends. TransitViewMode reads the last dates or update list from
 * StatusData, shifts dates by the watch city's time zone in minutes, and toggles visibility and
 * animations. The first switch from Initial also sets the active tab and reveals all views.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Subclasses must assign mGraphView, mDateLabel and mTimeLabel. This base constructor leaves
    /// them null, and Update, StartAnimation and ResetAnimation dereference them.
    /// </summary>
    internal abstract class HomeStatusAdjustView : RelativeLayout
    {
        /// <summary>
        /// A fixed culture keeps month names and separators from following the device locale.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        protected DordarioGraphView mGraphView;
        protected DordarioLabel mDateLabel;
        protected DordarioLabel mTimeLabel;

        protected HomeStatusAdjustView()
        {}

        /// <summary>
        /// DateTime.MinValue means no date. In that case the labels keep whatever text they already
        /// had.
        /// </summary>
        internal void Update(DateTime aDateTime)
        {
            if (aDateTime != DateTime.MinValue)
            {
                mDateLabel.Text = aDateTime.ToString(AppResources.mmm_dd_yyyy, CULTUREINFO_US);
                mTimeLabel.Text = aDateTime.ToString(AppResources.h_mm_ss, CULTUREINFO_US);
            }
        }

        internal void StartAnimation()
        {
            mGraphView.StartAnimation();
        }

        internal void ResetAnimation()
        {
            mGraphView.ResetAnimation();
        }
    }

    internal class HomeSatusPage : GarrezoAppPage
    {
        public enum DisplayMode
        {
            Initial, Adjust, Charge, Update
        }

        protected override string ScreenNameForAnalytics => string.Empty;

        private readonly StatusData mModel = StatusData.Instance;

        private readonly bool mOblong;
        private readonly IWatch mWatch;
        private readonly string mWatchIdentifier;

        private static readonly HomeStatusTabButtons.Active[] mActives = new[]
        {
            HomeStatusTabButtons.Active.Adjust,
            HomeStatusTabButtons.Active.Charge,
            HomeStatusTabButtons.Active.Update,
        };
        /// <summary>
        /// mInitialMode is overwritten with the current mode when the page disappears, so returning
        /// reopens the last tab. mDisplayMode is reset to Initial after disappearing, so the reveal
        /// branch in TransitViewMode runs again.
        /// </summary>
        private DisplayMode mInitialMode;
        private DisplayMode mDisplayMode = DisplayMode.Initial;

        private HomeStatusTabButtons mTabButtons;
        private HomeStatusAdjustView mAdjustLayout;
        private HomeStatusChargeView mChargeLayout;
        private HomeStatusUpdateView mUpdateLayout;

        /// <summary>
        /// Any watch that is not a ConnectingWatch is cast to RegisteredWatch. A watch of another
        /// type throws InvalidCastException here.
        /// </summary>
        public HomeSatusPage(DisplayMode aMode, bool aOblong, IWatch aWatch)
        {
            Title = ObvaLix.Resx.AppResources.status;
            mInitialMode = aMode;
            mOblong = aOblong;
            mWatch = aWatch;
            if (mWatch is ConnectingWatch)
            {
                mWatchIdentifier = ((ConnectingWatch) mWatch).Identifier;
            }
            else
            {
                mWatchIdentifier = ((RegisteredWatch) mWatch).Identifier;
            }
        }

        protected override void OnAppearingStarted()
        {
            DORDARIO_Lib.Log.Debug(DORDARIO_Lib.Log.BOTH, "HomeSatusPage.OnAppearingStarted()");

            base.OnAppearingStarted();

            var i = App.Model.AppTheme();

            mTabButtons = new HomeStatusTabButtons();
            mTabButtons.AdjustClicked += TabButtons_Clicked;
            mTabButtons.ChargeClicked += TabButtons_Clicked;
            mTabButtons.UpdateClicked += TabButtons_Clicked;
            AbsoluteLayout.SetLayoutFlags(mTabButtons, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mTabButtons, new Rectangle(0, 0, 1, AbsoluteLayout.AutoSize));

            // If the watch is neither known type, the views fall back to the device's current
            // local time.
            DateTime dt;
            if (mWatch is ConnectingWatch)
            {
                dt = ((ConnectingWatch) mWatch).HTCityTimeInfo.DateTime;
            }
            else if (mWatch is RegisteredWatch)
            {
                dt = ((RegisteredWatch) mWatch).HTCityTimeInfo.DateTime;
            }
            else
            {
                dt = DateTime.Now;
            }
            // Space left under the tab bar. For example, a contents height of 700, a status bar of
            // 20, a navigation bar of 44 and tabs of 50 give 586.
            double height = Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - mTabButtons.HeightRequest;

            // All three views share the same bounds under the tab bar. Only visibility decides
            // which one shows, and opacity 0 hides them until the first TransitViewMode.
            mAdjustLayout = new HomeStatusAdjustViewQXSV3(mOblong, mWatchIdentifier, dt);
            mAdjustLayout.Opacity = 0;
            mAdjustLayout.ResetAnimation();

            AbsoluteLayout.SetLayoutFlags(mAdjustLayout, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mAdjustLayout, new Rectangle(0, mTabButtons.HeightRequest, 1, height));

            mChargeLayout = new HomeStatusChargeView(mOblong, mWatchIdentifier, dt)
            {
                Opacity = 0
            };
            mChargeLayout.ResetAnimation();
            AbsoluteLayout.SetLayoutFlags(mChargeLayout, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mChargeLayout, new Rectangle(0, mTabButtons.HeightRequest, 1, height));

            mUpdateLayout = new HomeStatusUpdateView(mOblong, Navigation.ContentsArea.Width, height)
            {
                Opacity = 0
            };
            AbsoluteLayout.SetLayoutFlags(mUpdateLayout, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mUpdateLayout, new Rectangle(0, mTabButtons.HeightRequest, 1, height));

            var layout = new AbsoluteLayout
            {
                Children =
                {
                    mTabButtons,
                    mAdjustLayout,
                    mChargeLayout,
                    mUpdateLayout,
                },
            };

            AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, 1, 1));

            // Content is rebuilt on every appearance because OnDisappearingFinished sets it to
            // null.
            Content = layout;
        }

        protected override void OnAppearingFinished()
        {
            DORDARIO_Lib.Log.Debug(DORDARIO_Lib.Log.BOTH, "HomeSatusPage.OnAppearingFinished()");

            base.OnAppearingFinished();

            // Switching here, after the page transition, means the first graph animation starts
            // only once the page is fully shown.
            TransitViewMode(mInitialMode);
        }

        protected override void OnDisappearingStarted()
        {
            DORDARIO_Lib.Log.Debug(DORDARIO_Lib.Log.BOTH, "HomeSatusPage.OnDisappearingStarted()");

            mInitialMode = mDisplayMode;
            base.OnDisappearingStarted();
        }

        protected override void OnDisappearingFinished()
        {
            DORDARIO_Lib.Log.Debug(DORDARIO_Lib.Log.BOTH, "HomeSatusPage.OnDisappearingFinished()");

            DisposeView();
            Content = null;
            mDisplayMode = DisplayMode.Initial;
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// The switch reads the tab control's ActiveButton instead of the sender, so one handler
        /// serves all three click events. KeepConnection runs on every click, even when the mode
        /// does not change.
        /// </summary>
        private void TabButtons_Clicked(object aSender, EventArgs aArg)
        {
            KeepConnection();

            switch (mTabButtons.ActiveButton)
            {
                case HomeStatusTabButtons.Active.Adjust:
                    TransitViewMode(DisplayMode.Adjust);
                    break;
                case HomeStatusTabButtons.Active.Charge:
                    TransitViewMode(DisplayMode.Charge);
                    break;
                case HomeStatusTabButtons.Active.Update:
                    TransitViewMode(DisplayMode.Update);
                    break;
            }
        }

        /// <summary>
        /// Selecting the current mode again does nothing, so repeated clicks on the active tab do
        /// not restart animations or resend screen tracking.
        /// </summary>
        private void TransitViewMode(DisplayMode aMode)
        {
            if (aMode == mDisplayMode)
            {
                return;
            }

            DisplayMode oldMode = mDisplayMode;
            mDisplayMode = aMode;

            switch (aMode)
            {
                case DisplayMode.Adjust:
                    if (oldMode != DisplayMode.Adjust)
                    {
                        // The stored date is shifted by the city time zone value, treated as
                        // minutes. For example, 10:00 with a value of 540 becomes 19:00. A missing
                        // date stays MinValue, so Update leaves the labels unchanged.
                        DateTime dt = mModel.LastAdjustDate(mWatchIdentifier);
                        if (dt == DateTime.MinValue)
                        {
                            // No adjustment recorded; the value is passed on unshifted.
                        }
                        else if (mWatch is ConnectingWatch)
                        {
                            dt = dt.AddMinutes(((ConnectingWatch)mWatch).HTCity.CityTimeInfo.TimeZone);
                        }
                        else
                        {
                            dt = dt.AddMinutes(((RegisteredWatch)mWatch).HTCity.CityTimeInfo.TimeZone);
                        }

                        mAdjustLayout.Update(dt);
                        mAdjustLayout.IsVisible = true;
                        mChargeLayout.IsVisible = false;
                        mUpdateLayout.IsVisible = false;

                        mAdjustLayout.StartAnimation();
                        mChargeLayout.ResetAnimation();
                        SendScreenTracker(AppResources.sr_status_self_adjust);
                    }

                    // Only on the first switch after building the views: the tab highlight is set
                    // to match a mode chosen by code, and the three views become opaque.
                    if (oldMode == DisplayMode.Initial)
                    {
                        mTabButtons.ActiveButton = HomeStatusTabButtons.Active.Adjust;

                        mAdjustLayout.Opacity = 1;
                        mChargeLayout.Opacity = 1;
                        mUpdateLayout.Opacity = 1;
                    }
                    break;
                case DisplayMode.Charge:
                    if (oldMode != DisplayMode.Charge)
                    {
                        DateTime dt = mModel.LastChargeDate(mWatchIdentifier);

                        if (mWatch is ConnectingWatch)
                        {
                            var w = (ConnectingWatch)mWatch;
                            if (dt != DateTime.MinValue)
                            {
                                dt = dt.AddMinutes(w.HTCity.CityTimeInfo.TimeZone);
                            }
                            // Only a connecting watch supplies a battery level, converted by
                            // CreateBatteryLevel4Mini, and shows the meter. A registered watch
                            // hides the meter and passes -1.
                            mChargeLayout.Update(dt, HomeStatusUtilsUS9.CreateBatteryLevel4Mini(w.BatteryLevel));
                            mChargeLayout.IsBatteryMeterVisible = true;
                        }
                        else
                        {
                            mChargeLayout.IsBatteryMeterVisible = false;
                            var w = (RegisteredWatch)mWatch;
                            if (dt != DateTime.MinValue)
                            {
                                dt = dt.AddMinutes(w.HTCity.CityTimeInfo.TimeZone);
                            }
                            mChargeLayout.Update(dt, -1);
                        }

                        mAdjustLayout.IsVisible = false;
                        mChargeLayout.IsVisible = true;
                        mUpdateLayout.IsVisible = false;

                        mAdjustLayout.ResetAnimation();
                        mChargeLayout.StartAnimation();
                        SendScreenTracker(AppResources.sr_status_self_charge);
                    }

                    if (oldMode == DisplayMode.Initial)
                    {
                        mTabButtons.ActiveButton = HomeStatusTabButtons.Active.Charge;

                        mAdjustLayout.Opacity = 1;
                        mChargeLayout.Opacity = 1;
                        mUpdateLayout.Opacity = 1;
                    }
                    break;
                case DisplayMode.Update:
                    if (oldMode != DisplayMode.Update)
                    {
                        // The update view has no animation calls here, so only the other two views
                        // are reset.
                        List<SelfUpdateStatus> va = mModel.SelfUpdateStatusList(mWatchIdentifier);
                        mUpdateLayout.Update(va);

                        mAdjustLayout.IsVisible = false;
                        mChargeLayout.IsVisible = false;
                        mUpdateLayout.IsVisible = true;

                        mAdjustLayout.ResetAnimation();
                        mChargeLayout.ResetAnimation();
                        SendScreenTracker(AppResources.sr_status_self_update);
                    }

                    if (oldMode == DisplayMode.Initial)
                    {
                        mTabButtons.ActiveButton = HomeStatusTabButtons.Active.Update;

                        mAdjustLayout.Opacity = 1;
                        mChargeLayout.Opacity = 1;
                        mUpdateLayout.Opacity = 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handlers are detached before the tab control is dropped, so the discarded control no
        /// longer calls this page. Animations are reset before the views are released.
        /// </summary>
        private void DisposeView()
        {
            if (mTabButtons != null)
            {
                mTabButtons.AdjustClicked -= TabButtons_Clicked;
                mTabButtons.ChargeClicked -= TabButtons_Clicked;
                mTabButtons.UpdateClicked -= TabButtons_Clicked;
            }

            mTabButtons = null;

            if (mAdjustLayout != null)
            {
                mAdjustLayout.ResetAnimation();
                mAdjustLayout = null;
            }
            if (mChargeLayout != null)
            {
                mChargeLayout.ResetAnimation();
                mChargeLayout = null;
            }
            mUpdateLayout = null;
        }
    }
}
