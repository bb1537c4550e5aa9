using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Connecting screen for this model; only the logo differs from the base page.
    /// </summary>
    internal sealed class ConnectingPageQXSB1 : ConnectingPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ObvaLix.ConnectingPageQXSB1"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public ConnectingPageQXSB1(string name) : base(name)
        {
        }

        /// <summary>
        /// Connectingimage.
        /// </summary>
        protected override ImageSource ImageLogoSource
        {
            get
            {
                // Image resource name, converted implicitly to an ImageSource.
                return "cmn_gm_title_logo_connect";
            }
        }
    }
}
