/*
 * Gives the shared connecting page the QXUS9 logo, as a resource name that Xamarin.Forms turns
 * into an ImageSource through its implicit string conversion.
 */
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 機種別：共通画面 （000_共通）
    /// QXUS9
    /// </summary>
    sealed class ConnectingPageQXUS9 : ConnectingPage
    {
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXUS9;

        protected override ImageSource ImageLogoSource
        {
            get
            {
                return "cmn_mtg_title_logo_connect";
            }
        }

        /// <summary>
        /// Passes the name unchanged to the base page.
        /// </summary>
        public ConnectingPageQXUS9(string name) : base(name) { }
    }
}
