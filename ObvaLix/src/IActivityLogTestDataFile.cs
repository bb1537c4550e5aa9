using System.IO;

namespace ObvaLix
{
    /// <summary>
    /// アクビティログ開発テストデータ 端末格納ファイルアクセスインターフェース
    /// </summary>
    public interface IActivityLogTestDataFile
    {
        /// <summary>
        /// ログデータファイル名 取得
        /// </summary>
        string LogDataFileName { get; }

        /// <summary>
        /// ポイントメモリーデータファイル名 取得
        /// </summary>
        string PointMemoryDataFileName { get; }

        /// <summary>
        /// ログデータ存在確認
        /// </summary>
        /// <returns>判定結果</returns>
        bool LogDataExists();

        /// <summary>
        /// ポイントメモリーデータ存在確認
        /// </summary>
        /// <returns>判定結果</returns>
        bool PointMemoryDataExists();

        /// <summary>
        /// ログデーターStream返却
        /// </summary>
        /// <returns>生成したStreamReader</returns>
        StreamReader GetLogDataStream();

        /// <summary>
        /// ポイントメモリーデータStream返却
        /// </summary>
        /// <returns>生成したStreamReader</returns>
        StreamReader GetPointMemoryDataStream();
    }
}
