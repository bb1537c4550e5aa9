/*
 * Declares the graph's inputs as two-way bindable properties on an image, so they can be set from
 * code or from bindings: data points, state, offset, period, left margin and a mask image. The
 * class holds these values and runs no logic of its own.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Graph part of DordarioGraphView; the renderer draws GraphData over the image.
    /// </summary>
    public class DordarioGraphImage : DordarioImage
    {
        /// <summary>
        /// Key names under which a theme can supply colors for the graph and its offset. Nothing in
        /// this class reads them.
        /// </summary>
        public static readonly string ThemeKey = "DordarioGraphImage";
        public static readonly string ThemeKeyOffset = "DordarioGraphImageOffset";

        /// <summary>
        /// Defaults to null. The list is stored by reference, so editing it in place changes what
        /// readers see without setting the property again.
        /// </summary>
        public static readonly BindableProperty GraphDataProperty = BindableProperty.Create(
            "GraphData", typeof(List<double>), typeof(DordarioGraphImage), null, BindingMode.TwoWay);

        /// <summary>
        /// Starts as adjust unless a state is set.
        /// </summary>
        public static readonly BindableProperty GraphStateProperty = BindableProperty.Create(
            "GraphState", typeof(DordarioGraphView.GraphState), typeof(DordarioGraphImage), DordarioGraphView.GraphState.adjust, BindingMode.TwoWay);

        public static readonly BindableProperty OffsetProperty = BindableProperty.Create(
            "Offset", typeof(double), typeof(DordarioGraphImage), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Time shown across the graph.
        /// </summary>
        public static readonly BindableProperty PeriodProperty = BindableProperty.Create(
            "Period", typeof(double), typeof(DordarioGraphImage), 0.0, BindingMode.TwoWay);

        public static readonly BindableProperty LeftMarginProperty = BindableProperty.Create(
            "LeftMargin", typeof(double), typeof(DordarioGraphImage), 0.0, BindingMode.TwoWay);

        public static readonly BindableProperty GraphMaskSourceProperty = BindableProperty.Create(
            "GraphMaskSource", typeof(ImageSource), typeof(DordarioGraphImage), null, BindingMode.TwoWay);

        public List<double> GraphData {
            get { return (List<double>)GetValue(GraphDataProperty); }
            set { SetValue(GraphDataProperty, value); }
        }

        public DordarioGraphView.GraphState GraphState {
            get { return (DordarioGraphView.GraphState)GetValue(GraphStateProperty); }
            set { SetValue(GraphStateProperty, value); }
        }

        public double Offset {
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// DordarioHomeStatusGraphView stores its period count here and reads it back truncated to
        /// an int.
        /// </summary>
        public double Period {
            get { return (double)GetValue(PeriodProperty); }
            set { SetValue(PeriodProperty, value); }
        }

        public double LeftMargin {
            get { return (double)GetValue(LeftMarginProperty); }
            set { SetValue(LeftMarginProperty, value); }
        }

        public ImageSource GraphMaskSource {
            get { return (ImageSource)GetValue(GraphMaskSourceProperty); }
            set { SetValue(GraphMaskSourceProperty, value); }
        }
    }
}
