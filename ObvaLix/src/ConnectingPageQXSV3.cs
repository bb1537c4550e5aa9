using static DORDARIO_Lib.WatchConstants;

using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXSV3用接続処理待機ページクラス
    /// </summary>
    internal sealed class ConnectingPageQXSV3 : ConnectingPage
    {
        /// <summary>
        /// ロゴ画像のソースを取得する。
        /// </summary>
        protected override ImageSource ImageLogoSource
        {
            // Returns the logo image used on this model's connecting screen.
            get
            {
                return "cmn_mtg_title_logo_connect";
            }
        }

        /// <summary>
        /// ウォッチのモデルを表す列挙体
        /// </summary>
        private readonly WatchModel mWatchModel = WatchModel.QXSV3;

        /// <summary>
        /// ConnectingPageQXSV3コンストラクタ
        /// 基底クラスの初期化
        /// </summary>
        /// <param name="name">XAMLリソース名</param>
        public ConnectingPageQXSV3(string name) : base(name)
        {
            // 何もしない
        }
    }
}
