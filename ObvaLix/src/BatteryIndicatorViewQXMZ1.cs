using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 充電インジケーター表示向けクラス (QXMZ1): the battery level under the connection icon of the
    /// home top bar.
    /// </summary>
    internal class BatteryIndicatorViewQXMZ1 : BatteryIndicatorView
    {
        public BatteryIndicatorViewQXMZ1(IAnimatable aAnimatable)
            : base(aAnimatable)
        {
            WidthRequest = 29.0;
            HeightRequest = 14.0;
        }
    }
}
