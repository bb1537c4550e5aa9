/*
 * Adds a gradient switch and its color stops to a box view as two-way bindable properties; this
 * class stores them but does not draw them.
 */
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Shape whose fill fades through GradiateColors when IsGradation is set.
    /// </summary>
    public class DordarioGradationShapeView : BoxView
    {
        public static readonly BindableProperty IsGradationProperty = BindableProperty.Create(
            "IsGradation", typeof(bool), typeof(DordarioGradationShapeView), false, BindingMode.TwoWay);

        /// <summary>
        /// The default is null until colors are assigned.
        /// </summary>
        public static readonly BindableProperty GradiateColorsProperty = BindableProperty.Create(
            "GradiateColors", typeof(Color[]), typeof(DordarioGradationShapeView), null, BindingMode.TwoWay);

        public bool IsGradation {
            get { return (bool)GetValue(IsGradationProperty); }
            set { SetValue(IsGradationProperty, value); }
        }

        public Color[] GradiateColors {
            get { return (Color[])GetValue(GradiateColorsProperty); }
            set { SetValue(GradiateColorsProperty, value); }
        }
    }
}
