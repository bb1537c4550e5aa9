/*
 * Connecting page for this model that only changes the logo image shown.
 */
using DordarioEventLogger;
using Xamarin.Forms;

namespace ObvaLix
{
    class ConnectingPageQXMZ1 : ConnectingPage
    {
        protected override ImageSource ImageLogoSource => "cmn_frogman_title_logo_connect";

        public ConnectingPageQXMZ1(string name) : base(name)
        {
        }
    }
}
