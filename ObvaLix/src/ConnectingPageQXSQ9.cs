using System;

using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Connection Progress Display Class for QXSQ9project
    /// </summary>
    internal class ConnectingPageQXSQ9 : ConnectingPage
    {
        /// <summary>
        /// Logo image
        /// </summary>
        protected override ImageSource ImageLogoSource
        {
            get
            {
                // Logo image resource name shown on the connection screen for this model.
                return "cmn_gm_title_logo_connect";
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name"></param>
        public ConnectingPageQXSQ9(string name)
            : base(name)
        {
        }
    }
}
