/*
 * Renders a DordarioEditableListView as a Leanback VerticalGridView, whose RecyclerView adapter
 * reads and reorders the view's ItemSource directly. CellImpl supplies each row's content and must
 * be set before any row is created. The adapter wraps that content in a layout that also holds the
 * up mark, the drag mark and the thumb image. ItemTouchHelper asks IsLongPressDragEnabled whether
 * a drag may start. As a drag passes rows, OnMove moves the item inside ItemSource, and ClearView
 * reports the whole move to the shared view once the drag ends. Collection and cell-data events
 * from the shared view make the adapter redraw rows.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.Leanback.Widget;
using AndroidX.RecyclerView.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ObvaLix.DordarioEditableListView), typeof(ObvaLix.Droid.DordarioEditableListViewRenderer))]

namespace ObvaLix.Droid
{
	/// <summary>
	/// Hosts a Leanback VerticalGridView for a DordarioEditableListView; rows are reordered by
	/// dragging only while a thumb touch has set IsEditing.
	/// </summary>
	public class DordarioEditableListViewRenderer : ViewRenderer
	{
		private VerticalGridView mNativeView;
		private DordarioEditableListView mPclView;
		private ListAdapter mAdapter;
		/// <summary>
		/// Android drawable id for the thumb, filled by UpdateThumImage. It stays -1 until a
		/// FileImageSource is seen, and becomes 0 when GetIdentifier finds no drawable by that
		/// name.
		/// </summary>
		private int mThumbResId = -1;
		private ItemTouchHelper mItemTouchHelper;
		private ThumbTouchListener mThumbTouchListener;

		public DordarioEditableListCellDroid CellImpl { get; set; }
		public DordarioEditableListView PclListView => mPclView;
		/// <summary>
		/// Set by ThumbTouchListener on touch down. It is cleared on touch up or cancel, and by
		/// ClearView when ItemTouchHelper releases a row.
		/// </summary>
		private bool IsEditing { get; set; } = false;

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged(e);
			if (Element != null)
			{
				mPclView = (DordarioEditableListView)Element;
				mPclView.CollectionChanged += MPclView_CollectionChanged;
				mPclView.CellDataChanged += MPclView_CellDataChanged;
				// First setup builds the grid, adapter and touch helper. UpdateThumImage runs
				// before any of these so that mThumbResId is ready when OnCreateViewHolder reads
				// it.
				if (Control == null)
				{
					UpdateThumImage();

					mThumbTouchListener = new ThumbTouchListener(this);
					mNativeView = new VerticalGridView(Context);
					mNativeView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
					mAdapter = new ListAdapter(Context, mPclView, this);
					mNativeView.SetAdapter(mAdapter);

					mItemTouchHelper = new ItemTouchHelper(new ItemTouchCallback(this));
					mItemTouchHelper.AttachToRecyclerView(mNativeView);

					SetNativeControl(mNativeView);
				}
				else
				{
					// Later elements reuse the existing grid and touch helper. They need a new
					// adapter, because the adapter holds the DordarioEditableListView whose
					// ItemSource it reads.
					UpdateThumImage();
					mAdapter = new ListAdapter(Context, mPclView, this);
					mNativeView.SetAdapter(mAdapter);
				}
			}
		}

		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == DordarioEditableListView.ThumbImageSourceProperty.PropertyName)
			{
				UpdateThumImage();
				mAdapter?.NotifyDataSetChanged();
			}
		}

		private void MPclView_CollectionChanged() => mAdapter?.NotifyDataSetChanged();

		private void MPclView_CellDataChanged(DordarioEditableListCell.CellData cellData)
		{
			if (mAdapter != null && cellData != null)
			{
				// IndexOf gives -1 for data that is no longer in ItemSource, and then no row is
				// refreshed.
				int pos = mPclView.ItemSource.IndexOf(cellData);
				if (pos >= 0)
				{
					mAdapter.NotifyItemChanged(pos);
				}
			}
		}

		/// <summary>
		/// Looks up the image file name as a drawable resource. If that fails, it retries with
		/// ".png" removed, since Android resource names carry no extension; for example "thumb.png"
		/// is retried as "thumb". Image sources that are not file sources leave mThumbResId
		/// unchanged.
		/// </summary>
		private void UpdateThumImage()
		{
			var source = mPclView.ThumbImageSource as FileImageSource;
			if (source != null)
			{
				string fileName = source.File;
				mThumbResId = Resources.GetIdentifier(fileName, "drawable", Context.PackageName);
				if (mThumbResId <= 0)
				{
					mThumbResId = Resources.GetIdentifier(fileName.Replace(".png", string.Empty), "drawable", Context.PackageName);
				}
			}
		}

		private class ItemTouchCallback : ItemTouchHelper.SimpleCallback
		{
			public DordarioEditableListViewRenderer Owner { get; private set; }
			/// <summary>
			/// Index where the current drag began and the last index it reached, or -1 when no drag
			/// is under way. OnMove reports single steps, and these two fields keep the whole move
			/// for ClearView.
			/// </summary>
			private int mMoveFromIndex = -1;
			private int mMoveToIndex = -1;

			/// <summary>
			/// Allows dragging up and down only; 0 gives no swipe directions.
			/// </summary>
			public ItemTouchCallback(DordarioEditableListViewRenderer owner) : base(ItemTouchHelper.Up | ItemTouchHelper.Down, 0) => Owner = owner;

			public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
			{
				int fromPos = viewHolder.AdapterPosition;
				int toPos = target.AdapterPosition;

				if (mMoveFromIndex == -1) mMoveFromIndex = fromPos;
				mMoveToIndex = toPos;

				// The up mark belongs on the row at position 0. A move into or out of the top
				// therefore swaps the mark between the dragged row and the target row.
				if (fromPos == 0)
				{
					viewHolder.ItemView.FindViewById(Resource.Id.UpMarkImage).Visibility = ViewStates.Invisible;
					target.ItemView.FindViewById(Resource.Id.UpMarkImage).Visibility = ViewStates.Visible;
				}
				else if (toPos == 0)
				{
					viewHolder.ItemView.FindViewById(Resource.Id.UpMarkImage).Visibility = ViewStates.Visible;
					target.ItemView.FindViewById(Resource.Id.UpMarkImage).Visibility = ViewStates.Invisible;
				}

				// Updates ItemSource and the adapter straight away, so the next OnMove call sees
				// the new positions.
				Owner.mAdapter.MoveItem(fromPos, toPos);
				return true;
			}

			public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction) { }

			public override void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
			{
				base.ClearView(recyclerView, viewHolder);
				// Runs when a dragged row is released, so editing ends and the dimmed row returns
				// to full opacity.
				Owner.IsEditing = false;
				if (Owner.mThumbTouchListener.LastTouchedView != null)
				{
					Owner.mThumbTouchListener.LastTouchedView.Alpha = 1.0f;
				}

				// Example: dragging row 3 up to row 1 calls OnMove(3,2) and then OnMove(2,1),
				// which leaves from=3 and to=1. The shared view then gets a single
				// NotifyItemMoved(3,1).
				int from = mMoveFromIndex;
				int to = mMoveToIndex;
				mMoveFromIndex = mMoveToIndex = -1;
				// -1 means OnMove never ran, so nothing moved.
				if (from != -1)
				{
					Owner.mPclView.NotifyItemMoved(from, to);
				}
			}

			public override bool IsItemViewSwipeEnabled => false;

			public override bool IsLongPressDragEnabled
			{
				get
				{
					// Whenever ItemTouchHelper asks this while a thumb is held, the touched row is
					// dimmed to half opacity.
					if (Owner.IsEditing && (Owner.mThumbTouchListener.LastTouchedView != null))
					{
						Owner.mThumbTouchListener.LastTouchedView.Alpha = 0.5f;
					}
					return Owner.IsEditing;
				}
			}
		}

		private class ListAdapter : RecyclerView.Adapter
		{
			public Context Context { get; private set; }
			public DordarioEditableListView PclListView { get; private set; }
			public DordarioEditableListViewRenderer ListRenderer { get; private set; }

			public ListAdapter(Context context, DordarioEditableListView pclListView, DordarioEditableListViewRenderer listRenderer)
			{
				Context = context;
				PclListView = pclListView;
				ListRenderer = listRenderer;
			}

			/// <summary>
			/// Read live from ItemSource, so any change to the list must be followed by a notify
			/// call.
			/// </summary>
			public override int ItemCount => PclListView.ItemSource.Count;

			/// <summary>
			/// A row holds the cell's own view beside the up mark, the drag mark and the thumb that
			/// starts a drag.
			/// </summary>
			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				var rootView = LayoutInflater.From(Context).Inflate(Resource.Layout.editable_list_cell_droid, parent, false);
				// A new template cell is created for each holder. CellImpl must already be set,
				// for example by DordarioSwitchCellDroid.InitPlatformDependency.
				var cell = PclListView.ItemTemplate.CreateContent() as DordarioEditableListCell;
				var contentView = ListRenderer.CellImpl.CreateView(Context, parent, PclListView, cell);
				rootView.FindViewById<ViewGroup>(Resource.Id.ContentView).AddView(contentView);
				var thumbView = rootView.FindViewById<Android.Widget.ImageView>(Resource.Id.ThumbImage);
				thumbView.SetImageResource(ListRenderer.mThumbResId);
				// Every thumb shares one listener, and the listener finds the row by comparing
				// views.
				thumbView.SetOnTouchListener(ListRenderer.mThumbTouchListener);
				return new ListViewCellHolder(rootView, contentView, ListRenderer.CellImpl);
			}

			/// <summary>
			/// Linear search by Id, returning null when nothing matches. An Id is the position
			/// string written by OnBindViewHolder, so it gives the row's position at its last bind.
			/// </summary>
			public DordarioEditableListCell.CellData CellDataOfId(string id)
			{
				foreach (DordarioEditableListCell.CellData cellData in PclListView.ItemSource)
				{
					if (cellData.Id == id)
					{
						return cellData;
					}
				}
				return null;
			}

			public int CellPosition(DordarioEditableListCell.CellData cellData) => PclListView.ItemSource.IndexOf(cellData);

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				if (ListRenderer.CellImpl != null)
				{
					int itemCount = ItemCount;
					if (itemCount > 0)
					{
						DordarioEditableListCell.CellData cellData = PclListView.ItemSource[position];
						// The Id is rewritten on every bind, for example "2" for the third row.
						// Switch handlers find their data through this Id.
						cellData.Id = $"{position}";
						ListViewCellHolder cellHolder = holder as ListViewCellHolder;
						cellHolder.RootView.SetBackgroundColor(cellData.CellBackgroundColor.ToAndroid());

						ListRenderer.CellImpl.BindItem(PclListView, cellHolder.ContentView, position, cellData);

						var upMarkView = cellHolder.RootView.FindViewById(Resource.Id.UpMarkImage);
						var dragMarkView = cellHolder.RootView.FindViewById(Resource.Id.DragMarkImage);

						// With one row, that row shows its up mark. Otherwise only position 0
						// shows it. Every row shows the drag mark.
						if (itemCount == 1)
						{
							upMarkView.Visibility = ViewStates.Visible;
							dragMarkView.Visibility = ViewStates.Visible;
						}
						else
						{
							upMarkView.Visibility = position == 0 ? ViewStates.Visible : ViewStates.Invisible;
							dragMarkView.Visibility = ViewStates.Visible;
						}
					}
				}
			}

			public void MoveItem(int from, int to)
			{
				// Out-of-range indices are ignored. Removing and then inserting shifts the rows in
				// between; for example, [A,B,C] moved from 0 to 2 becomes [B,C,A].
				if ((0 <= from && from < ItemCount) && (0 <= to && to < ItemCount))
				{
					var item = PclListView.ItemSource[from];
					PclListView.ItemSource.RemoveAt(from);
					PclListView.ItemSource.Insert(to, item);
					NotifyItemMoved(from, to);
				}
			}
		}

		private class ThumbTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
		{
			private DordarioEditableListViewRenderer mRenderer;
			public Android.Views.View LastTouchedView { get; private set; }

			public ThumbTouchListener(DordarioEditableListViewRenderer renderer) => mRenderer = renderer;

			public bool OnTouch(Android.Views.View v, MotionEvent e)
			{
				// On touch down, editing mode starts and the row is found by scanning the holders
				// of attached rows. Positions without a holder are skipped.
				if (e.Action == MotionEventActions.Down)
				{
					mRenderer.IsEditing = true;
					LastTouchedView = null;
					for (int i = 0; i < mRenderer.mAdapter.ItemCount; i++)
					{
						DordarioEditableListViewRenderer.ListViewCellHolder holder = mRenderer.mNativeView.FindViewHolderForAdapterPosition(i) as DordarioEditableListViewRenderer.ListViewCellHolder;
						if (holder == null)
						{
							continue;
						}
						Android.Views.View thumbView = holder.RootView.FindViewById(Resource.Id.ThumbImage);
						if (v == thumbView)
						{
							LastTouchedView = holder.RootView;
							break;
						}
					}
				}
				else if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
				{
					mRenderer.IsEditing = false;
				}
				// Returning true consumes every touch on the thumb, so it does not also reach the
				// row beneath.
				return true;
			}
		}

		/// <summary>
		/// Holds the inflated row and the content view created by CellImpl, so binding can reach
		/// both without looking them up again.
		/// </summary>
		private class ListViewCellHolder : RecyclerView.ViewHolder
		{
			public DordarioEditableListCellDroid PclCell { get; private set; }
			public Android.Views.View RootView { get; private set; }
			public Android.Views.View ContentView { get; private set; }

			public ListViewCellHolder(Android.Views.View rootView, Android.Views.View contentView, DordarioEditableListCellDroid pclCell) : base(rootView)
			{
				RootView = rootView;
				ContentView = contentView;
				PclCell = pclCell;
			}
		}
	}
}
