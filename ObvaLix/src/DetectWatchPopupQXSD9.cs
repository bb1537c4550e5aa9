using Xamarin.Forms;

using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Pop-up screen to show Detect Watch.
    /// </summary>
    internal sealed class DetectWatchPopupQXSD9 : DetectWatchPopup
    {
        #region Member Variables
        // The model info which is this device supporting 
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSD9;
        #endregion Member Variables

        #region Properties
        /// <summary>
        /// Brand logo image name for the detected-watch pop-up of this model.
        /// </summary>
        protected override string BrandLogName { get { return "cmn_mudmaster_title_logo_pop"; } }

        /// <summary>
        /// Short model name derived from the fixed model, so the pop-up text always matches QXSD9.
        /// </summary>
        protected override string ModelName { get { return WatchUtils.GetShortModelName( mWatchModel ); } }

        /// <summary>
        /// Top margin of the logo image in the pop-up for this model.
        /// </summary>
        protected override double TopMaginOfImage { get { return 42.0; } }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public DetectWatchPopupQXSD9() : base()
        {
        }
        #endregion Constructors
    }
}
