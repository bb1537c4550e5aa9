using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Hour and minute wheels drawn by the renderer; the renderer writes the chosen time to Time.
    /// </summary>
    public class DordarioTimePickerView : View, IControlProperty
    {
        public static readonly BindableProperty TimeProperty = BindableProperty.Create(
            "Time", typeof(TimeSpan), typeof(DordarioTimePickerView), TimeSpan.Zero, BindingMode.TwoWay);

        public static readonly BindableProperty DesignFontProperty = BindableProperty.Create(
            "DesignFont", typeof(string), typeof(DordarioTimePickerView), null, BindingMode.TwoWay);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            "FontSize", typeof(double), typeof(DordarioTimePickerView), 0.0, BindingMode.TwoWay);

        public static readonly BindableProperty NumberColorProperty = BindableProperty.Create(
            "NumberColor", typeof(Color), typeof(DordarioTimePickerView), Color.Default, BindingMode.TwoWay);

        public TimeSpan Time {
            get { return (TimeSpan)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }

        public string DesignFont {
            get { return (string)GetValue(DesignFontProperty); }
            set { SetValue(DesignFontProperty, value); }
        }

        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public Color NumberColor {
            get { return (Color)GetValue(NumberColorProperty); }
            set { SetValue(NumberColorProperty, value); }
        }
    }
}
