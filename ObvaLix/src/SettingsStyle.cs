/*
 * Style factories for the settings pages. Each method builds and returns a new Style on every
 * call; nothing is cached, and theme-based values are read at that moment. Callers assign a style
 * to a control's Style property explicitly. Numeric values carry a d suffix so that the boxed
 * value is a double, matching the bindable property's type.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Shared styles of the settings pages: groups, rows, separators, descriptions and the send
    /// button.
    /// </summary>
    internal class SettingsStyle
    {
        /// <summary>
        /// Group heading: small text, with a 20-unit gap above and 6 below.
        /// </summary>
        public static Style SettingGroupTitleStyle()
        {
            return new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 13d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15, 20, 15, 6) },
                }
            };
        }

        /// <summary>
        /// Spacing 0 makes rows and separators touch; the group background comes from the theme's
        /// cell colour.
        /// </summary>
        public static Style SettingGroupStyle(IDordarioTheme aTheme)
        {
            return new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = StackLayout.SpacingProperty, Value = 0d },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = aTheme.GetBackgroundColor(AppTheme.COLOR_CELL) },
                }
            };
        }

        /// <summary>
        /// Transparent 20-unit spacer, the same height as the top margin of a group heading.
        /// </summary>
        public static Style SettingGroupNoTitleStyle()
        {
            return new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 20d },
                    new Setter { Property = BoxView.ColorProperty, Value = Color.Transparent },
                }
            };
        }

        /// <summary>
        /// The 15-unit left indent matches the 15 side padding of the cell styles, so the line
        /// starts where the row text starts.
        /// </summary>
        public static Style SettingLineSeparatorStyle()
        {
            return new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15, 0, 0, 0) },
                }
            };
        }

        /// <summary>
        /// Fixed 44-unit row height with 15 units of horizontal padding; it targets Layout, so any
        /// layout can use it.
        /// </summary>
        public static Style SettingCellSingleStyle()
        {
            return new Style(typeof(Layout))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 44d },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(15, 0) },
                }
            };
        }

        /// <summary>
        /// StartAndExpand lets the name take up the free width and pushes later items, such as the
        /// status or indicator, to the end.
        /// </summary>
        public static Style SettingCellNameStyle()
        {
            return new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 15d },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.StartAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
        }

        /// <summary>
        /// Status text aligned to the end; CreateHistoryRow overrides that alignment with Start for
        /// its date label.
        /// </summary>
        public static Style SettingCellStatusStyle()
        {
            return new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 13d },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
        }

        /// <summary>
        /// 30x30 image, centred vertically.
        /// </summary>
        public static Style SettingCellImageStyle()
        {
            return new Style(typeof(Image))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 30d },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 30d },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
        }

        /// <summary>
        /// The cast makes the setter value an ImageSource, the property's type, by converting the
        /// theme's image string.
        /// </summary>
        public static Style SettingCellIndicatorStyle(IDordarioTheme aTheme)
        {
            return new Style(typeof(Image))
            {
                Setters =
                {
                    new Setter { Property = Image.SourceProperty, Value = (ImageSource)aTheme.GetImageString(AppTheme.IMAGE_SETTING_INDICATOR) },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 8d },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 13d },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
        }

        /// <summary>
        /// Small description text with a 15-unit side margin and a 10-unit margin above and below.
        /// </summary>
        public static Style DescriptionTextStyle()
        {
            return new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 13d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15, 10) },
                }
            };
        }

        /// <summary>
        /// Full-width button of the cell height, inset 15 at the sides and 20 above and below.
        /// </summary>
        public static Style SettingButtonStyle()
        {
            return new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 44d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15, 20) },
                }
            };
        }
    }
}
