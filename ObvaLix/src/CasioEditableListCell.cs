/*
 * Abstract list cell whose subclasses connect platform-specific behaviour to their owning editable
 * list view; CellData carries an item id and a background colour that defaults to black.
 */
using Xamarin.Forms;

namespace ObvaLix {
    public abstract class DordarioEditableListCell : ViewCell {

        public class CellData {
            public string Id { get; set; }
            public Color CellBackgroundColor { get; set; } = Color.Black;
        }

        DordarioEditableListView ave = null;
        public abstract void InitPlatformDependency(DordarioEditableListView listView);

        public DordarioEditableListView ListView {
            set { ave = value; }
        }
    }
}
