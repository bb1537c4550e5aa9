/*
 * Connect-guide animation view for QXSD9, passing fixed values 60.0 and 146 to its base
 * constructor.
 */
using DordarioEventLogger;
using BraroVex;

using Xamarin.Forms;

using DORDARIO_Lib;

using ObvaLix.Resx;

namespace ObvaLix
{
    internal sealed class AnimConnectGuideViewQXSD9 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXSD9()
            : base(60.0, 142+4)
        {
        }
    }
}
