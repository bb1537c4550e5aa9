using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// Connecting page.
    /// </summary>
    internal sealed class ConnectingPageQXSD9 : ConnectingPage
    {
        #region Properties
        /// <summary>
        /// Logo shown on the connecting page for this model.
        /// </summary>
        protected override ImageSource ImageLogoSource
        {
            get
            {
                return "cmn_mudmaster_title_logo_connect";
            }
        }
        #endregion Properties

        #region Member Variables
        // The model info which is this device supporting
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSD9;
        #endregion Member Variables

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">watch</param>
        public ConnectingPageQXSD9( string name ) : base( name )
        {
        }
        #endregion Constructors
    }
}
