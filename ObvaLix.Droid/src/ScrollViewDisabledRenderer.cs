/*
 * Renders NoBarScrollView on Android. Each time a property of the Forms element changes, it hides
 * both scroll bars of the native scroll view's first child.
 */
using Android.Content;
using Android.Views;
using ObvaLix;
using Java.Lang;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using Measure = Android.Views.View.MeasureSpec;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ObvaLix.NoBarScrollView), typeof(ObvaLix.Droid.ScrollViewDisabledRenderer))]

namespace ObvaLix.Droid
{
    public class ScrollViewDisabledRenderer : ScrollViewRenderer
    {
        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            // The handler is added only on first attachment. When the renderer is given a
            // replacement element, or the element is gone, nothing is added.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            e.NewElement.PropertyChanged += OnElementPropertyChanged;


        }

        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The child may not exist yet before content is laid out, so it is only touched when
            // present.
            if (this.ChildCount > 0)
            {
                this.GetChildAt(0).HorizontalScrollBarEnabled = false;
                this.GetChildAt(0).VerticalScrollBarEnabled = false;
            }
        }
    }
}
