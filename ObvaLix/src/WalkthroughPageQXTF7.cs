/*
 * Builds the QXTF7 tutorial page by passing the tutorial text twice and the walkthrough screen
 * name to SettingsDescriptionPage.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// QXTF7 のチュートリアル
    /// </summary>
    class WalkthroughPageQXTF7 : SettingsDescriptionPage
    {
        public WalkthroughPageQXTF7(bool showFeatures)
            : base(AppResources.tutorial, ScreenNameResources.sr_walkthrough, AppResources.tutorial)
        {
        }
    }
}
