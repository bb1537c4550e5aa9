using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Waiting indicator of DordarioNavigationBar.
    /// </summary>
    public class DordarioActivityIndicator : ActivityIndicator
    {
    }
}
