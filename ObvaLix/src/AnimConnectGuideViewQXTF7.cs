/*
 * Connect-guide animation view for this model, built with base values 60 and 146.
 */
namespace ObvaLix
{
    using DORDARIO_Lib;

    class AnimConnectGuideViewQXTF7 : AnimConnectGuideView
    {
        #region -Constructors

        public AnimConnectGuideViewQXTF7() : base(60, 146) {
        }

        #endregion
    }
}
