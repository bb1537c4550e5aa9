/*
 * A connecting page variant that differs from ConnectingPage only in the logo image it supplies.
 */
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    sealed class ConnectingPageQXSH5 : ConnectingPage
    {
        protected override ImageSource ImageLogoSource { get { return "cmn_gm_title_logo_connect"; } }

        public ConnectingPageQXSH5(string name) : base(name)
        {
        }
    }
}
