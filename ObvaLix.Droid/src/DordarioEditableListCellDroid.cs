using Android.Content;
using Android.Views;

namespace ObvaLix.Droid
{
    /// <summary>
    /// The Android side of a DordarioEditableListCell: creates the row's view and binds a
    /// CellData to it.
    /// </summary>
    public abstract class DordarioEditableListCellDroid
    {
        public abstract View CreateView(Context context, ViewGroup parent, DordarioEditableListView listView, DordarioEditableListCell cell);

        public abstract void BindItem(DordarioEditableListView listView, View view, int position, DordarioEditableListCell.CellData cellData);
    }
}
