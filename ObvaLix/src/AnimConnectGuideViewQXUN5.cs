/*
 * A QXUN5 variant of AnimConnectGuideView that only passes 60 and 146 to the base constructor.
 */
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using DORDARIO_Lib;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    internal sealed class AnimConnectGuideViewQXUN5 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXUN5() : base(60, 146) { }
    }
}
