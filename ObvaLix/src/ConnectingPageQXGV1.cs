/*
 * Connecting page variant for the QXGV1 watch model; it passes the given name to the base page and
 * supplies an empty string as its logo image source.
 */
using Xamarin.Forms;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal sealed class ConnectingPageQXGV1 : ConnectingPage
    {
#pragma warning disable 108
        #region Watch Model
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGV1;
        #endregion

        #region Properties
        protected override ImageSource ImageLogoSource => "";
        #endregion

        public ConnectingPageQXGV1(string name) : base(name)
        {
        }
    }
}
