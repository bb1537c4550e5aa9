using Xamarin.Forms;

namespace ObvaLix {
    /// <summary>
    /// Base for cells of the editable list; each subclass wires itself to its platform through
    /// InitPlatformDependency.
    /// </summary>
    public abstract class CasioEditableListCell : ViewCell {

        public class CellData {
            public string Id { get; set; }
            /// <summary>
            /// Cells are black unless a background colour is given.
            /// </summary>
            public Color CellBackgroundColor { get; set; } = Color.Black;
        }

        CasioEditableListView ave = null;
        public abstract void InitPlatformDependency(CasioEditableListView listView);

        public CasioEditableListView ListView {
            set { ave = value; }
        }
    }
}
