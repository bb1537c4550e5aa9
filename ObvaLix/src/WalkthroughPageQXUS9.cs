/*
 * Builds the QXUS9 tutorial page, passing the tutorial text twice and the walkthrough screen name
 * to SettingsDescriptionPage.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// QXUS9 のチュートリアル
    /// </summary>
    class WalkthroughPageQXUS9 : SettingsDescriptionPage
    {
        public WalkthroughPageQXUS9(bool aIsFirst)
            : base(AppResources.tutorial, ScreenNameResources.sr_walkthrough, AppResources.tutorial)
        {
        }
    }
}
