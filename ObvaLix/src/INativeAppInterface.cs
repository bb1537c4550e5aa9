using System;

namespace ObvaLix
{
    /// <summary>
    /// ネイティブコードとのインターフェース
    /// </summary>
    public interface INativeAppInterface
    {
        /// <summary>
        /// ネイティブコードから送られるイベント
        /// </summary>
        event NativeAppEventHandlerImpl AppEventHandler;

        /// <summary>
        /// ネイティブコードへコマンドを送る
        /// </summary>
        /// <param name="cmd">コマンドID</param>
        /// <param name="args">コマンド引数</param>
        /// <returns>処理結果</returns>
        int HandleCommand(NativeAppCommand cmd, object args = null);
    }

    /// <summary>
    /// ネイティブコードから送られるコマンドID
    /// </summary>
    public enum NativeAppCommand
    {
        /// <summary>
        /// DEMOデモ中断
        /// </summary>
        StartDemoEscapeButton,

        /// <summary>
        /// DEMOデモ中断ボタンの解除
        /// </summary>
        StopDemoEscapeButton
    }

    /// <summary>
    /// ネイティブコードから送られるイベントID
    /// </summary>
    public enum NativeAppEvent
    {
        /// <summary>
        /// デモ中断ボタンクリック
        /// </summary>
        DemoEscapeButtonClick
    }

    /// <summary>
    /// イベントハンドラ
    /// </summary>
    /// <param name="eventId">イベントID</param>
    /// <param name="eventArgs">イベント引数</param>
    public delegate void NativeAppEventHandlerImpl(NativeAppEvent eventId, EventArgs eventArgs = null);
}
