/*
 * Forces LightTime on the shared mBasicData to 1500 before the base send handler runs, so every
 * send from this page carries that value.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    class SettingsOperationSoundPageQXST8 : SettingsOperationSoundPage
    {
        public SettingsOperationSoundPageQXST8() : base()
        {
        }

        protected override void SendWatchButton_Clicked(object aSender, EventArgs aArg)
        {
            mBasicData.LightTime = 1500;
            base.SendWatchButton_Clicked(aSender, aArg);
        }
    }
}
