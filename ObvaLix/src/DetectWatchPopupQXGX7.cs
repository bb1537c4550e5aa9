using DORDARIO_Lib;

namespace ObvaLix {
    /// <summary>
    /// QXGX7の腕時計検出ポップアップ
    /// </summary>
    internal sealed class DetectWatchPopupQXGX7 : DetectWatchPopup {
        /// <summary>
        /// 対象モデル
        /// </summary>
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGX7;
        /// <summary>
        /// ポップアップ内に画像表示されるブランド名のロゴの名前を取得
        /// </summary>
        protected override string BrandLogName { get { return "cmn_rangeman_title_logo_pop"; } }
        /// <summary>
        /// ポップアップ内に表示される機種名の識別名を取得
        /// </summary>
        protected override string ModelName { get { return WatchUtils.GetShortModelName(mWatchModel); } }
        /// <summary>
        /// 表示位置
        /// </summary>
        protected override double TopMaginOfImage { get { return 42; } }
    }
}
