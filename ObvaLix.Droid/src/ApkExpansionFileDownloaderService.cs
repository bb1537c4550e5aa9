using Android.App;
using Google.Android.Vending.Expansion.Downloader;

namespace ObvaLix.Droid
{
    /// <summary>
    /// Downloads the app's expansion files once Google Play has checked its licence. The licence
    /// key and salt are the publisher's: none is held here.
    /// </summary>
    [Service]
    public class ApkExpansionFileDownloaderService : DownloaderService
    {
        public override string PublicKey => "";

        public override byte[] GetSalt()
        {
            return new byte[0];
        }
    }
}
