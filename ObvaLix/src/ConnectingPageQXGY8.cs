/*
 * Supplies the QXGY8 variant of the connecting page: it overrides the logo image with an empty
 * string, which converts implicitly to an ImageSource.
 */
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using ObvaLix;
using Xamarin.Essentials;

namespace ObvaLix
{
    /// <summary>
    /// Connecting page QXG-Y8
    /// </summary>
    internal sealed class ConnectingPageQXGY8 : ConnectingPage
    {
        protected override ImageSource ImageLogoSource
        {
            get
            {
                return "";
            
            }
        }



        private readonly DORDARIO_Lib.WatchConstants.WatchModel mWatchModel = DORDARIO_Lib.WatchConstants.WatchModel.QXGY8;

        /// <summary>
        /// The name is only forwarded to the base page constructor.
        /// </summary>
        public ConnectingPageQXGY8(string name) : base(name)
        {

        }
    }
}
