/*
 * Supplies the switch cell layout and binding for DordarioEditableListView rows on Android, and is
 * registered as a Xamarin.Forms dependency. InitPlatformDependency must run before rows are
 * created: it gets the list's renderer and installs this object as the renderer's CellImpl.
 * BindItem fills a row from SwitchCellData and tags the switch with the data's Id. When the user
 * toggles a switch, the handler searches the renderer's ItemSource for that Id, stores the new
 * state and notifies the list view.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DORDARIO_Lib;
using BraroVex.Droid;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.DordarioSwitchCellDroid))]

namespace ObvaLix.Droid
{
	public class DordarioSwitchCellDroid : DordarioEditableListCellDroid, DordarioSwitchCell.IPlatformInitializer
	{
		/// <summary>
		/// The first context passed to CreateView; BindItem uses it when colouring switches.
		/// </summary>
		private Context mContext;
		private DordarioEditableListViewRenderer mRenderer;

		[Preserve(AllMembers = true)]
		private DordarioSwitchCell mDummyCellForCodePreservation;

		public override void BindItem(DordarioEditableListView listView, View view, int position, DordarioEditableListCell.CellData cellData)
		{
			if (cellData is DordarioSwitchCell.SwitchCellData switchCellData)
			{
				// Creating one DordarioSwitchCell keeps its members referenced so the linker does
				// not strip them.
				if (mDummyCellForCodePreservation == null)
				{
					mDummyCellForCodePreservation = new DordarioSwitchCell();
					Log.Debug("Other", $"DordarioSwitchCellDroid initialized: {mDummyCellForCodePreservation.AutomationId}");
				}
				var textView = view.FindViewById(Resource.Id.TextView) as TextView;
				var switchView = view.FindViewById(Resource.Id.SwitchView) as Switch;
				if (textView != null && switchView != null)
				{
					textView.Text = switchCellData.Text;
					// The handler is detached while Checked is set, so rebinding a recycled row
					// does not report the data's own value back as a user toggle.
					switchView.CheckedChange -= SwitchView_CheckedChange;
					switchView.Checked = switchCellData.IsChecked;
					switchView.CheckedChange += SwitchView_CheckedChange;
					switchView.Enabled = switchCellData.IsEditable;

					DordarioSwitchRenderer.ApplyColorSet(mContext, switchView, switchCellData.ThumbColor.ToAndroid(), switchCellData.TrackOnColor.ToAndroid(), switchCellData.TrackOffColor.ToAndroid());
					// A disabled switch is drawn at the data's DimmedOpacity.
					switchView.Alpha = switchView.Enabled ? 1.0f : (float)switchCellData.DimmedOpacity;
					switchView.Tag = cellData.Id;
				}
			}
		}

		public override View CreateView(Context context, ViewGroup parent, DordarioEditableListView listView, DordarioEditableListCell cell)
		{
			// Inflated without a parent, because the adapter adds the view to the row's content
			// container itself.
			View view = LayoutInflater.From(context).Inflate(Resource.Layout.cell_switch_droid, null);
			if (mContext == null)
			{
				mContext = context;
			}
			return view;
		}

		private void SwitchView_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			Switch switchView = sender as Switch;
			string cellDataId = (string)switchView.Tag;
			// A switch that BindItem has not tagged has no Id, so nothing is updated.
			if (cellDataId != null)
			{
				DordarioSwitchCell.SwitchCellData switchCellData = null;
				foreach (DordarioEditableListCell.CellData itemData in mRenderer.PclListView.ItemSource)
				{
					if (itemData.Id == cellDataId)
					{
						switchCellData = itemData as DordarioSwitchCell.SwitchCellData;
						break;
					}
				}
				if (switchCellData != null)
				{
					switchCellData.IsChecked = switchView.Checked;
					mRenderer.PclListView.NotifyItemStatusChanged(switchCellData);
				}
			}
		}

		public void InitPlatformDependency(DordarioEditableListView listView)
		{
			mRenderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(listView) as DordarioEditableListViewRenderer;
			mRenderer.CellImpl = this;
		}
	}
}
