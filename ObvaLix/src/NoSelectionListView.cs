/*
 * A ListView subclass that adds nothing beyond a parameterless constructor.
 */
using Xamarin.Forms;

namespace ObvaLix
{
    public class NoSelectionListView : ListView
    {
		public NoSelectionListView() { }
    }
}
