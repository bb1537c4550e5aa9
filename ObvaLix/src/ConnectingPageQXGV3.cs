/*
 * A QXGV3-specific connecting page that passes the given name to the base ConnectingPage and
 * supplies a FileImageSource as its logo.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    internal sealed class ConnectingPageQXGV3: ConnectingPage
    {
        protected override ImageSource ImageLogoSource
        {
            get{
                return new FileImageSource(){File = ""};
            }
        }
        private readonly WatchModel mWatchModel = WatchModel.QXGV3;
        public ConnectingPageQXGV3(string name) : base(name){
        }
    }
}
