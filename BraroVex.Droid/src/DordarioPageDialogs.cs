using Android.App;
using Android.Content;
using Xamarin.Forms;

namespace BraroVex.Droid
{
    /// <summary>
    /// Shows the alerts and action sheets that a DordarioContentPage asks for as Android dialogs,
    /// one of each kind at a time, and completes the page's task with the user's answer.
    /// </summary>
    public static class DordarioPageDialogs
    {
        private static readonly object sSubscriber = new object();
        private static Context sContext;
        private static AlertDialog sAlert;
        private static AlertDialog sGlobalAlert;
        private static AlertDialog sActionSheet;

        /// <summary>
        /// Subscribes once; each call makes the dialogs show on the given activity.
        /// </summary>
        public static void Init(Context context)
        {
            if (sContext == null)
            {
                MessagingCenter.Subscribe<DordarioContentPage, DordarioAlertArguments>(sSubscriber, "Dordario.SendAlert", (page, args) => sAlert = ShowAlert(sContext, sAlert, args));
                MessagingCenter.Subscribe<DordarioContentPage, DordarioShowAlertArguments>(sSubscriber, "Dordario.ShowAlert", (page, args) => sGlobalAlert = ShowAlert(sContext, sGlobalAlert, args));
                MessagingCenter.Subscribe<DordarioContentPage, DordarioActionSheetArguments>(sSubscriber, "Dordario.ShowActionSheet", (page, args) => sActionSheet = ShowActionSheet(sContext, sActionSheet, args));
            }
            sContext = context;
        }

        /// <summary>
        /// Accept answers true, Cancel false; a dismiss request only closes the shown alert.
        /// </summary>
        private static AlertDialog ShowAlert(Context context, AlertDialog shown, DordarioAlertArguments args)
        {
            shown?.Dismiss();
            if (args.IsDismiss)
            {
                return null;
            }
            var builder = new AlertDialog.Builder(context)
                .SetTitle(args.Title)
                .SetMessage(args.Message)
                .SetCancelable(false)
                .SetNegativeButton(args.Cancel, (s, e) => args.Result.TrySetResult(false));
            if (args.Accept != null)
            {
                builder.SetPositiveButton(args.Accept, (s, e) => args.Result.TrySetResult(true));
            }
            return builder.Show();
        }

        /// <summary>
        /// Answers the text of the tapped item or button.
        /// </summary>
        private static AlertDialog ShowActionSheet(Context context, AlertDialog shown, DordarioActionSheetArguments args)
        {
            shown?.Dismiss();
            if (args.IsDismiss)
            {
                return null;
            }
            var builder = new AlertDialog.Builder(context)
                .SetTitle(args.Title)
                .SetCancelable(false)
                .SetItems(args.Buttons, (s, e) => args.Result.TrySetResult(args.Buttons[e.Which]));
            if (args.Cancel != null)
            {
                builder.SetNegativeButton(args.Cancel, (s, e) => args.Result.TrySetResult(args.Cancel));
            }
            if (args.Destruction != null)
            {
                builder.SetPositiveButton(args.Destruction, (s, e) => args.Result.TrySetResult(args.Destruction));
            }
            return builder.Show();
        }
    }
}
