/*
 * Subclass of ScrollView that adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace ObvaLix
{
    public class NoBarScrollView : ScrollView
    {
        public NoBarScrollView()
        {
        }
    }
}
