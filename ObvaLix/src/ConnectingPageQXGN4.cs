using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// 接続処理中画面
    /// </summary>
    internal sealed class ConnectingPageQXGN4 : ConnectingPage
    {
        /// <summary> 機種 </summary>
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGN4;

        /// <summary>
        /// ブランドロゴ画像
        /// </summary>
        protected override ImageSource ImageLogoSource { get { return "";} }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectingPageQXGN4(string name) : base(name) { }
    }
}
