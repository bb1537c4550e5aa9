using System.Collections.Generic;

namespace ObvaLix
{
    /// <summary>
    /// ダウンロード楽曲の選択機能のインターフェースです。
    /// </summary>
    public interface IDordarioMusicPicker
    {
        /// <summary>
        /// 楽曲の選択完了
        /// </summary>
        /// <param name="aItem">選択された楽曲ファイルのパス情報</param>
        void OnMusicPicked(List<string> aItem);
    }
}
