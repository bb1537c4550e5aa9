/*
 * Stores a drawable's clipping state as bindable properties for a platform renderer to read. It
 * also measures itself at the display size given to its constructor, whatever room the layout
 * offers. The clipping values are only kept here; nothing in this class draws or animates them.
 */
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Drawable shown at a fixed size and clipped to ClippingRect (in image units) or to a circle
    /// of ClippingRadius; the renderer redraws it when either changes.
    /// </summary>
    public class DordarioAnimatableImage : View
    {
        /// <summary>
        /// Two-way bindings on these properties let a bound source and the view update each other.
        /// The default source is null, so no drawable is named until one is set.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            "Source", typeof(string), typeof(DordarioAnimatableImage), null, BindingMode.TwoWay);

        public static readonly BindableProperty ClippingRectProperty = BindableProperty.Create(
            "ClippingRect", typeof(Rectangle), typeof(DordarioAnimatableImage), Rectangle.Zero, BindingMode.TwoWay);

        public static readonly BindableProperty ClippingRadiusProperty = BindableProperty.Create(
            "ClippingRadius", typeof(double), typeof(DordarioAnimatableImage), 0.0, BindingMode.TwoWay);

        public static readonly BindableProperty ClippingRectGradientRadiusProperty = BindableProperty.Create(
            "ClippingRectGradientRadius", typeof(double), typeof(DordarioAnimatableImage), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Name of the drawable.
        /// </summary>
        public string Source {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Rectangle ClippingRect {
            get { return (Rectangle)GetValue(ClippingRectProperty); }
            set { SetValue(ClippingRectProperty, value); }
        }

        public double ClippingRadius {
            get { return (double)GetValue(ClippingRadiusProperty); }
            set { SetValue(ClippingRadiusProperty, value); }
        }

        public double ClippingRectGradientRadius {
            get { return (double)GetValue(ClippingRectGradientRadiusProperty); }
            set { SetValue(ClippingRectGradientRadiusProperty, value); }
        }

        /// <summary>
        /// Set by the renderer while the drawable is being loaded.
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Get-only, so the display size is fixed once the constructor has run and cannot follow
        /// later layout changes.
        /// </summary>
        public double DisplayingWidth { get; }

        public double DisplayingHeight { get; }

        public DordarioAnimatableImage(double aDisplayingWidth, double aDisplayingHeight)
        {
            DisplayingWidth = aDisplayingWidth;
            DisplayingHeight = aDisplayingHeight;
        }

        /// <summary>
        /// Both constraints are ignored and the constructor's size is always requested. For
        /// example, new DordarioAnimatableImage(120, 80) asks for 120 by 80 even inside a parent
        /// only 50 wide.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(DisplayingWidth, DisplayingHeight));
        }
    }
}
