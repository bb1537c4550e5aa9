/*
 * Builds a 75-by-75 compound control from two images stacked on the same area, an outer ring and a
 * center mark. Both images ignore input, so taps land on the control itself. They are exposed as
 * internal properties so other code can swap or animate them after construction.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    class HomeMissionTargetButtonQXMZ1 : DordarioCompoundControl
    {
        internal DordarioImage OuterImage { get; private set; }
        internal DordarioImage InnerImage { get; private set; }

        public HomeMissionTargetButtonQXMZ1() : base()
        {
            // InputTransparent lets a tap pass through the image to the containing control instead
            // of being absorbed by the image.
            OuterImage = new DordarioImage()
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sb1_ms_point",
            };
            // With no proportional flags, the bounds are absolute units, so each image fills the
            // full 75-by-75 area at the origin and the two overlap exactly.
            AbsoluteLayout.SetLayoutFlags(OuterImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(OuterImage, new Rectangle(0, 0, 75, 75));

            InnerImage = new DordarioImage()
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sb1_ms_point_center",
            };
            AbsoluteLayout.SetLayoutFlags(InnerImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(InnerImage, new Rectangle(0, 0, 75, 75));

            WidthRequest = 75;
            HeightRequest = 75;

            Children.Add(OuterImage);
            // The inner image is added after the outer one, so it is drawn on top of it.
            Children.Add(InnerImage);

            // The theme lookup yields null when the application does not implement IBraroVex,
            // and the result is not applied to anything here.
            IBraroVex uiKit = Application.Current as IBraroVex;
            var theme = uiKit?.GetTheme();
        }
    }
}
