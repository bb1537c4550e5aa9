/*
 * Extends the standard button with label-style text alignment and font properties. Its Source
 * property maps straight onto the button's own ImageSource, and its Spacing property rebuilds the
 * content layout with the image on the left. Colors come from the app theme under ThemeKey when
 * the current application implements IBraroVex; otherwise the platform defaults stay.
 */
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Button with an icon beside its text and the text alignment of a label.
    /// </summary>
    public class DordarioButton : Button, IControlProperty
    {
        /// <summary>
        /// Key this control passes to the theme when it asks for its text and background colors.
        /// </summary>
        public static readonly string ThemeKey = "DordarioButton";

        /// <summary>
        /// Both alignments default to Center, so text stays centered until set otherwise.
        /// </summary>
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(
            "HorizontalTextAlignment", typeof(TextAlignment), typeof(DordarioButton), TextAlignment.Center, BindingMode.TwoWay);

        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(
            "VerticalTextAlignment", typeof(TextAlignment), typeof(DordarioButton), TextAlignment.Center, BindingMode.TwoWay);

        public static readonly BindableProperty NonJapaneseFontFamilyProperty = BindableProperty.Create(
            "NonJapaneseFontFamily", typeof(DordarioLabel.DordarioLabelFontFamily), typeof(DordarioButton), DordarioLabel.DordarioLabelFontFamily.NONE, BindingMode.TwoWay);

        public TextAlignment HorizontalTextAlignment {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public TextAlignment VerticalTextAlignment {
            get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); }
            set { SetValue(VerticalTextAlignmentProperty, value); }
        }

        public DordarioLabel.DordarioLabelFontFamily NonJapaneseFontFamily {
            get { return (DordarioLabel.DordarioLabelFontFamily)GetValue(NonJapaneseFontFamilyProperty); }
            set { SetValue(NonJapaneseFontFamilyProperty, value); }
        }

        /// <summary>
        /// Icon drawn to the left of the text.
        /// </summary>
        public ImageSource Source {
            get { return ImageSource; }
            set { ImageSource = value; }
        }

        /// <summary>
        /// Gap between the icon and the text.
        /// </summary>
        public double Spacing {
            get { return ContentLayout.Spacing; }
            // ButtonContentLayout cannot be changed in place, so a new one is built each time.
            // Setting Spacing therefore also puts the image position back to Left.
            set { ContentLayout = new ButtonContentLayout(ButtonContentLayout.ImagePosition.Left, value); }
        }

        public DordarioButton()
        {
            // The as cast gives null when the application is not an IBraroVex, and then the theme
            // step is skipped.
            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        /// <summary>
        /// Can be called again later with another theme; it overwrites any text or background color
        /// set in between.
        /// </summary>
        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }
    }
}
