/*
 * Renders NoSelectionListView as a native ListView with no visible selection. A transparent
 * selector removes the tap highlight, and a transparent cache colour hint stops rows from being
 * painted with a solid background while scrolling.
 */
using Android.Graphics;
using Android.Views;
using ObvaLix;
using Xamarin.Forms.Platform.Android;
using AListView = Android.Widget.ListView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ObvaLix.NoSelectionListView), typeof(ObvaLix.Droid.SelfCheckLogCellRenderer))]

namespace ObvaLix.Droid
{
    public class SelfCheckLogCellRenderer : ListViewRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);
            // Control is null when no native list was created, so the styling is skipped.
            if (Control != null)
            {
                ((AListView)Control).SetSelector(Android.Resource.Color.Transparent);
                ((AListView)Control).CacheColorHint = Color.Transparent;
            }
        }
    }
}
