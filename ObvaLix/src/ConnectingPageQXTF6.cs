/*
 * Connecting page for this model that supplies an empty string as its logo image source.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class ConnectingPageQXTF6 : ConnectingPage
    {
        public ConnectingPageQXTF6(string name ) : base (name)
        {
        }
        protected override ImageSource ImageLogoSource => "";
    }
}
