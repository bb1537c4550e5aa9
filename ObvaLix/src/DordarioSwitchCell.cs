/*
 * Defines the data behind a switch row of the editable list and hands the row's platform setup to
 * an IPlatformInitializer found through Xamarin.Forms' DependencyService. SwitchCellData holds the
 * row's text, its checked and editable state, three colors and the opacity of a dimmed row. Its
 * copy constructor copies Id, CellBackgroundColor and each of its own properties one by one.
 */
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 編集可能リストのスイッチ行。表示はプラットフォーム側 (IPlatformInitializer) が行う。
    /// </summary>
    public class DordarioSwitchCell : DordarioEditableListCell
    {
        /// <summary>
        /// Each platform registers this contract with DependencyService. InitPlatformDependency
        /// receives the list view that the switch rows belong to.
        /// </summary>
        public interface IPlatformInitializer
        {
            void InitPlatformDependency(DordarioEditableListView listView);
        }

        public class SwitchCellData : CellData
        {
            public string Text { get; set; }
            public bool IsChecked { get; set; }
            public bool IsEditable { get; set; } = true;
            public Color ThumbColor { get; set; } = Color.White;
            public Color TrackOnColor { get; set; } = Color.Red;
            public Color TrackOffColor { get; set; } = Color.Black;
            public double DimmedOpacity { get; set; } = 0.5;

            public SwitchCellData()
            {
            }

            /// <summary>
            /// Copy constructor. Each value listed below is assigned to the new instance, so
            /// setting a property on one instance does not change the other.
            /// </summary>
            public SwitchCellData(SwitchCellData aData)
            {
                Id = aData.Id;
                CellBackgroundColor = aData.CellBackgroundColor;
                Text = aData.Text;
                IsChecked = aData.IsChecked;
                IsEditable = aData.IsEditable;
                ThumbColor = aData.ThumbColor;
                TrackOnColor = aData.TrackOnColor;
                TrackOffColor = aData.TrackOffColor;
                DimmedOpacity = aData.DimmedOpacity;
            }
        }

        public override void InitPlatformDependency(DordarioEditableListView listView)
        {
            // The null-conditional call means that when no implementation is registered, nothing
            // is set up and no exception is raised here.
            DependencyService.Get<IPlatformInitializer>()?.InitPlatformDependency(listView);
        }
    }
}
