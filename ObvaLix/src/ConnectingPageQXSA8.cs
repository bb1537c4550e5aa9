/*
 * Connecting page for the QXSA8 model; it passes the name to the base page and gives an empty logo
 * source.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix {
    sealed class ConnectingPageQXSA8 : ConnectingPage {
        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSA8;
        protected override ImageSource ImageLogoSource { get { return ""; } }
        public ConnectingPageQXSA8(string name) : base(name) {
        }
    }
}
