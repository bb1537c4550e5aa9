/*
 * A connecting page that supplies its own logo resource and a fixed watch model, and passes its
 * name straight to the base page.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class ConnectingPageQXGX7 : ConnectingPage
    {
        #region Logo
        protected override ImageSource ImageLogoSource
        {
            // The string becomes an ImageSource through Xamarin.Forms' implicit conversion, which
            // treats it as a file name.
            get { return "cmn_rangeman_title_logo_connect"; }
        }
        #endregion

        private readonly DORDARIO_Lib.WatchConstants.WatchModel mWatchModel = DORDARIO_Lib.WatchConstants.WatchModel.QXGX7;

        public ConnectingPageQXGX7(String name) : base(name)
        {

        }
    }
}
