/*
 * Balloon view built with the WinType.TitleAndLinkNone style whose title and detail text are fixed
 * at size 12, with spacing 6 between them.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal class GuideDescriptionLabelQXUS9 : GuideBalloonView
    {
        #region "Methods"

        public GuideDescriptionLabelQXUS9()
            : base(WinType.TitleAndLinkNone)
        {
            TitleFontSize = 12;
            DetailFontSize = 12;
            TitleDetailSpacing = 6;
        }

        #endregion
    }
}
