using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Watchのプロバイダ
    /// </summary>
    public interface IWatchProvider
    {
        /// <summary>
        /// Watchを提供する
        /// </summary>
        IWatch GetWatch();
    }
}
