/*
 * Supplies the QXSV3 values that the base device-detection popup reads: a fixed brand logo image
 * name, a short model name derived from the QXSV3 watch model, and a top image margin of 42.
 */
using DORDARIO_Lib;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// QXSV3用デバイス検出ポップアップクラス
    /// </summary>
    internal sealed class DetectWatchPopupQXSV3 : DetectWatchPopup
    {
        /// <summary>
        /// ブランドロゴ名を取得する。
        /// </summary>
        protected override string BrandLogName
        {
            get
            {
                return "cmn_mtg_title_logo_pop";
            }
        }

        /// <summary>
        /// 型式名を取得する。
        /// </summary>
        protected override string ModelName
        {
            get
            {
                // The short name is derived from mWatchModel through WatchUtils on every read.
                return WatchUtils.GetShortModelName(mWatchModel);
            }
        }

        /// <summary>
        /// 画像上端余白
        /// </summary>
        protected override double TopMaginOfImage
        {
            get
            {
                // The sum gives 42 as the top margin.
                return 31 + 11;
            }
        }

        /// <summary>
        /// ウォッチのモデルを表す列挙体
        /// </summary>
        private readonly WatchModel mWatchModel = WatchModel.QXSV3;
    }
}
