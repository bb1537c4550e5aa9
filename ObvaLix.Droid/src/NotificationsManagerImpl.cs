/*
 * Registers an Android notifier with the Xamarin.Forms dependency service, which turns each
 * request into one library call that either vibrates or beeps.
 */
using Xamarin.Forms;

using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.NotificationsManagerImpl))]

namespace ObvaLix.Droid
{
    public class NotificationsManagerImpl : INotificationsManager
    {
        public void Notify(int id, string text, bool isBigText, bool isPlaySound)
        {
            DORDARIO_Lib.Native.NotifyMessageType nmt = DORDARIO_Lib.Native.NotifyMessageType.SINGLE_VIBRATION; //振動のみ
            // Sound replaces vibration rather than adding to it, so true gives a beep with no
            // vibration.
            if (isPlaySound) nmt = DORDARIO_Lib.Native.NotifyMessageType.BEEP_SOUND; //再生のみ
            DORDARIO_Lib.LibraryUtils.Instance.NotifyMessage(text, nmt);
        }
    }
}
