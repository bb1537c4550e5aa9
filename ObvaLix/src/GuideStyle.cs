/*
 * Two static factories, each building a new Style that targets DordarioLabel. Guide labels get top
 * alignment, size 10 and no padding, while descriptions get size 12, 15-unit side margins and
 * extra line spacing.
 */
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class GuideStyle
    {
        /// <summary>
        /// Builds a fresh Style on each call, so changing one returned style does not affect the
        /// style of other labels.
        /// </summary>
        public static Style GuideLabelStyle()
        {

            var vStyle = new Style(typeof(DordarioLabel))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = Label.VerticalTextAlignmentProperty,
                        Value = TextAlignment.Start,
                    },
                    new Setter
                    {
                         Property = Label.FontSizeProperty,
                         Value = 10 ,
                    },
                    new Setter
                    {
                        Property = DordarioLabel.PaddingProperty,
                        Value = new Thickness(0, 0, 0, 0 ) ,
                    }
                }
            };
            return vStyle;
        }

        public static Style GuideDescriptionStyle()
        {
            var vStyle1 = new Style(typeof(DordarioLabel))
            {
                Setters =
                {
                    new Setter
                    {
                         // The margin keeps description text 15 units in from both sides;
                         // LineSpacingExtra is a DordarioLabel property and is set as a double.
                         Property = Label.FontSizeProperty,
                         Value = 12 ,
                    },
                    new Setter
                    {
                        Property = View.MarginProperty,
                        Value = new Thickness(15, 0, 15, 0 ),
                    },
                    new Setter
                    {
                        Property = DordarioLabel.LineSpacingExtraProperty,
                        Value = 3d ,
                    }
                }
            };
            return vStyle1;
        }
    }
}
