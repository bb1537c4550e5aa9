/*
 * An editable list view whose items, template, thumb image and border colour live in bindable
 * properties, and which relays changes through events. The Notify methods are the entry points,
 * called by cells or platform code. They raise CollectionChanged, CellDataChanged,
 * ItemStatusChanged and ItemMoved, passing this view as sender where the signature includes one.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix {
    public class DordarioEditableListView : View {

        public delegate void CollectionChangedHandler();
        /// <summary>
        /// Each event starts with a no-op handler, so the Notify methods can invoke it when there
        /// are no subscribers, without a null check.
        /// </summary>
        public event CollectionChangedHandler CollectionChanged = () => { };

        public delegate void ItemStatusChangedHandler(DordarioEditableListView listView, DordarioEditableListCell.CellData itemData);
        public event ItemStatusChangedHandler ItemStatusChanged = (a, b) => { };

        public delegate void ItemMovedHandler(DordarioEditableListView listView, int fromPosition, int toPosition);
        public event ItemMovedHandler ItemMoved = (a, b, c) => { };

        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create ("ItemSource", typeof (IList<DordarioEditableListCell.CellData>), typeof (DordarioEditableListView));
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create ("ItemTemplpate", typeof (DataTemplate), typeof (DordarioEditableListView));

        public static readonly BindableProperty ThumbImageSourceProperty =
            BindableProperty.Create ("ThumbImageSource", typeof (ImageSource), typeof (DordarioEditableListView));
        /// <summary>
        /// Defaults to a dark grey with each RGB channel at 0x44 when no value is set.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create ("BorderColor", typeof (Color), typeof (DordarioSwitchCell), Color.FromRgb (0x44, 0x44, 0x44));

        /// <summary>
        /// Holds the list object itself; changes inside the list raise no event here, so
        /// NotifyCollectionChanged must be called after editing it.
        /// </summary>
        public IList<DordarioEditableListCell.CellData> ItemSource {
            get {
                return (IList<DordarioEditableListCell.CellData>) GetValue (ItemSourceProperty);
            }
            set {
                SetValue (ItemSourceProperty, value);
            }
        }

        public DataTemplate ItemTemplate {
            get {
                return (DataTemplate) GetValue (ItemTemplateProperty);
            }
            set {
                SetValue (ItemTemplateProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is exposed; a value reaches it through SetValue on
        /// ThumbImageSourceProperty, for example from XAML or a binding.
        /// </summary>
        public ImageSource ThumbImageSource {
            get {
                return (ImageSource) GetValue (ThumbImageSourceProperty);
            }
        }

        public Color BorderColor {
            get {
                return (Color) GetValue (BorderColorProperty);
            }
        }

        public void NotifyCollectionChanged() {
            CollectionChanged ();
        }

        public delegate void CellDataChangedHandler(DordarioEditableListCell.CellData cellData);

        public event CellDataChangedHandler CellDataChanged = (a) => { };

        public void NotifyCellDataChanged(DordarioEditableListCell.CellData cellData) {
            CellDataChanged(cellData);
        }

        public void NotifyItemStatusChanged(DordarioEditableListCell.CellData itemData) {
            ItemStatusChanged (this, itemData);
        }

        /// <summary>
        /// Positions are passed through unchanged; this view does not reorder ItemSource itself.
        /// </summary>
        public void NotifyItemMoved(int fromPosition, int toPosition) {
            ItemMoved (this, fromPosition, toPosition);
        }
    }
}
