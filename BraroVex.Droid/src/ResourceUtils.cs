using Android.Content;
using Google.Android.Vending.Expansion.Downloader;

namespace BraroVex.Droid
{
    /// <summary>
    /// The app's resources that come in its expansion files.
    /// </summary>
    public class ResourceUtils
    {
        private readonly Context mContext;

        public ResourceUtils(Context context)
        {
            mContext = context;
        }

        /// <summary>
        /// The client's connection to the app's download service (its DownloaderService), which
        /// downloads the expansion files and tells the client how it goes.
        /// </summary>
        public IDownloaderServiceConnection DownloadExpansionFiles(IDownloaderClient client)
        {
            return DownloaderClientMarshaller.CreateStub(client, typeof(DownloaderService));
        }
    }
}
