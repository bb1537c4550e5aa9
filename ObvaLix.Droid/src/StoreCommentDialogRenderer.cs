/*
 * Shows a native rating-request alert whenever the Forms StoreCommentDialog's ShowDialog property
 * changes; the renderer forwards that change to its NativeStoreCommentDialog. Every button ends in
 * ShowFirstTimeDialog, which may follow up with a time-adjustment dialog or a step-tracker
 * first-time dialog for certain watch names. The rate button also records consent and opens the
 * store listing. The decline button stores the refusal time in settings. Only Japanese UI cultures
 * get a third button, which opens a web page.
 */
using System;
using Android.Content;
using Android.Views;
using static DORDARIO_Lib.WatchConstants;
using SyvoVik;
using SyvoVik.StepTracker;
using ObvaLix;
using ObvaLix.Resx;
using System.Globalization;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ObvaLix.StoreCommentDialog), typeof(ObvaLix.Droid.StoreCommentDialogRenderer))]

namespace ObvaLix.Droid
{
    public class StoreCommentDialogRenderer : ViewRenderer
    {
        /// <summary>
        /// The native view passed to SetNativeControl; it shows the dialog and is released in
        /// Dispose.
        /// </summary>
        private NativeStoreCommentDialog mNativeView;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (mNativeView != null)
            {
                mNativeView.Dispose();
                mNativeView = null;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // A new native view replaces the previous one on every element change that has a
            // non-null element.
            if (Element != null)
            {
                mNativeView = new NativeStoreCommentDialog(Context);
                SetNativeControl(mNativeView);
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Any change to ShowDialog, whatever the new value, shows the dialog again.
            if (e.PropertyName == StoreCommentDialog.ShowDialogProperty.PropertyName)
            {
                mNativeView.ShowAlterDialog();
            }
        }

        public class NativeStoreCommentDialog : Android.Views.View
        {
            public NativeStoreCommentDialog(Context context)
                : base(context)
            {
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

            }

            protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
            {
                base.OnSizeChanged(w, h, oldw, oldh);
            }

            /// <summary>
            /// The dialog is not cancellable, so back presses and outside taps do not close it;
            /// only a button does. A UI culture named exactly ja-JP or ja gets the extra neutral
            /// button, and every other culture gets rate and no only.
            /// </summary>
            public void ShowAlterDialog()
            {
                if ("ja-JP".Equals(CultureInfo.CurrentUICulture.Name) || "ja".Equals(CultureInfo.CurrentUICulture.Name))
                {
                    var dialog = new Android.App.AlertDialog.Builder(Context)
                        .SetTitle(AppResources.rating_request)
                        .SetMessage(AppResources.thank_you_for_using_garrezo_connected_please_rate_the_app_if_you_can)
                        .SetCancelable(false)
                        .SetPositiveButton(AppResources.rate, (EventHandler<DialogClickEventArgs>)((sender, args) =>
                        {
                            // Consent is recorded before the user is sent to the store.
                            AppSettings.Instance.CommentIsOk = true;
                            RateApp();
                        }))
                        .SetNegativeButton(AppResources.no_2, (EventHandler<DialogClickEventArgs>)((sender, args) =>
                        {
                            // The en-US culture fixes the Gregorian calendar and separators, so
                            // the stored text is year/month/day followed by a 24-hour time,
                            // whatever the device culture.
                            AppSettings.Instance.CancelCommentTimeForThai = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US"));
                            ShowFirstTimeDialog();
                        }))
                        .SetNeutralButton(AppResources.write_a_request, (EventHandler<DialogClickEventArgs>)((sender, args) =>
                        {
                            GoToDordario();
                        }))
                        .Create();

                    // The listener's action is empty. Its OnShow restyles the buttons, which can
                    // only be fetched once the dialog is shown.
                    dialog.SetOnShowListener(
                        new OnShowListener(() => {
                        }));
                    dialog.Show();
                }
                else
                {
                    var dialog = new Android.App.AlertDialog.Builder(Context)
                        .SetTitle(AppResources.rating_request)
                        .SetMessage(AppResources.thank_you_for_using_garrezo_connected_please_rate_the_app_if_you_can)
                        .SetCancelable(false)
                        .SetPositiveButton(AppResources.rate, (EventHandler<DialogClickEventArgs>)((sender, args) =>
                        {
                            AppSettings.Instance.CommentIsOk = true;
                            RateApp();
                        }))
                        .SetNegativeButton(AppResources.no_2, (EventHandler<DialogClickEventArgs>)((sender, args) =>
                        {
                            AppSettings.Instance.CancelCommentTimeForThai = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US"));
                            ShowFirstTimeDialog();
                        }))
                        .Create();

                    dialog.SetOnShowListener(
                        new OnShowListener(() => {
                        }));
                    dialog.Show();
                }
            }

            /// <summary>
            /// Runs the follow-up dialog check first, then opens this package's store listing. The
            /// market scheme is tried first; if no installed app handles it,
            /// ActivityNotFoundException leads to the same listing as a web page. NewTask allows
            /// the start even when Context is not an activity.
            /// </summary>
            void RateApp()
            {
                string packageName = Context.PackageName;
                ShowFirstTimeDialog();

                try
                {
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName));
                    intent.AddFlags(ActivityFlags.NewTask);
                    Context.StartActivity(intent);
                }
                catch (ActivityNotFoundException e1)
                {
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + packageName));
                    intent.AddFlags(ActivityFlags.NewTask);
                    Context.StartActivity(intent);
                }
            }

            void ShowFirstTimeDialog()
            {
                // No follow-up dialogs are shown while the settings page is open.
                if (App.Model.IsSettingPage)
                    return;

                // Falls back to DW5000 when no watch is selected, so the name checks below still
                // have a model to convert.
                var wathModel = WatchModel.DW5000;
                var selectedWatch = App.Model.SelectedWatch;

                if (selectedWatch != null)
                {
                    wathModel = selectedWatch.WatchModel;
                }

                var watchName = SyvoVikUtils.ConvertWatchName(wathModel);

                // This group and the GBD_800 group below differ only in which App.Model flag
                // records the step-tracker dialog. A watch name can match at most one group.
                if ("GBA_800".Equals(watchName.ToString()) || "GMA_B800".Equals(watchName.ToString()))
                {
                    var shouldShownTimeAdjustmentFirstTime = false;

                    // The pending flag, set when TimeAdjustmentPushService posts a notification,
                    // is consumed here: it is passed as true once and then cleared, so later calls
                    // pass false.
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                    {
                        shouldShownTimeAdjustmentFirstTime = App.Model.ShowTimeAdjustmentDialog(true);
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        shouldShownTimeAdjustmentFirstTime = App.Model.ShowTimeAdjustmentDialog(false);
                    }

                    // The step-tracker dialog follows only when no time-adjustment dialog was
                    // shown, and only once while IsCalledDialogForQXSA8 is false.
                    if (!shouldShownTimeAdjustmentFirstTime)
                    {
                        if (!App.Model.IsCalledDialogForQXSA8)
                        {
                            StepTracker.Instance.ShowFirstTimeDialog(selectedWatch.Identifier, watchName);
                            App.Model.IsCalledDialogForQXSA8 = true;
                        }
                    }
                }

                if ("GBD_800".Equals(watchName.ToString()))
                {
                    var shouldShown = false;

                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                    {
                        shouldShown = App.Model.ShowTimeAdjustmentDialog(true);
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        shouldShown = App.Model.ShowTimeAdjustmentDialog(false);
                    }

                    // Same rule as above, tracked by IsCalledDialogForQXGY8 instead.
                    if (!shouldShown)
                    {
                        if (!App.Model.IsCalledDialogForQXGY8)
                        {
                            StepTracker.Instance.ShowFirstTimeDialog(selectedWatch.Identifier, watchName);
                            App.Model.IsCalledDialogForQXGY8 = true;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the follow-up dialog check, then opens a fixed web page through Xamarin.Forms
            /// Device.OpenUri.
            /// </summary>
            void GoToDordario()
            {
                ShowFirstTimeDialog();
                Device.OpenUri(new Uri("https://secure.vendor.example/app/wat/g-shock_connected/?ref=2"));
            }

            /// <summary>
            /// Adapts a C# Action to Android's dialog show callback. Deriving from Java.Lang.Object
            /// lets the Java side hold and call it.
            /// </summary>
            sealed class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
            {
                public OnShowListener(Action action)
                {
                    this.action = action;
                }

                public void OnShow(IDialogInterface dialog)
                {
                    // Buttons -1 and -2 are the positive and negative buttons. Both dialogs set
                    // them, so they are coloured green and shown without forced capitals without a
                    // null check.
                    action();
                    ((Android.App.AlertDialog)dialog).GetButton(-1).SetTextColor(Android.Graphics.Color.Rgb(0, 201, 87));
                    ((Android.App.AlertDialog)dialog).GetButton(-2).SetTextColor(Android.Graphics.Color.Rgb(0, 201, 87));
                    ((Android.App.AlertDialog)dialog).GetButton(-1).SetAllCaps(false);
                    ((Android.App.AlertDialog)dialog).GetButton(-2).SetAllCaps(false);
                    // Button -3 is the neutral button. Only the Japanese dialog adds it, so
                    // GetButton returns null for the other dialog.
                    var button = ((Android.App.AlertDialog)dialog).GetButton(-3);
                    if (button != null)
                    {
                        button.SetTextColor(Android.Graphics.Color.Rgb(0, 201, 87));
                        button.SetAllCaps(false);
                    }
                }

                readonly Action action;
            }
        }
    }
}
