/*
 * Connecting page that forwards its name to ConnectingPage and supplies a disabled title logo
 * image resource as its logo.
 */
using System;
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    sealed class ConnectingPageQXSN8 : ConnectingPage
    {

        protected override ImageSource ImageLogoSource { get { return "cmn_gshock_title_logo_disabled"; } }
        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSN8;

        public ConnectingPageQXSN8(String name) : base(name)
        {
        }

    }
}
