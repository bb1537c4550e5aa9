namespace ObvaLix
{
    /// <summary>
    /// Raises an OS notification. The id is given as a channel ID, and isBigText selects the layout
    /// for long text.
    /// </summary>
    public interface INotificationsManager
    {
        /// <summary>
        /// 指定ID、文字列のAndroid通知OSを起動
        /// </summary> 
        /// <param name="id">チャンネルID</param>
        /// <param name="text">表示文言</param>
        /// <param name="isBigText">表示するテキストが長い際はtrue、短い場合はfalse</param>
        void Notify(int id, string text, bool isBigText, bool isPlaySound);
    }
}
