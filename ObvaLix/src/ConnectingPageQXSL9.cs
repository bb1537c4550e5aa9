/*
 * Overrides the base connecting page's logo image source and passes the page name on to the base
 * constructor.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class ConnectingPageQXSL9 : ConnectingPage
    {
        protected override ImageSource ImageLogoSource => "";

        public ConnectingPageQXSL9(string name)
            : base(name)
        {
        }
    }
}
