using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnIsDisplayedResultイベントの引数
    /// </summary>
    public class OnIsDisplayedResultEventArgs : EventArgs
    {
        /// <summary>
        /// Glide line表示状態
        /// </summary>
        public bool IsDisplayed;
    }
}
