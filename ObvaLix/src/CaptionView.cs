/*
 * Draws one caption row for the utility card: a translucent white background box, a right-aligned
 * bold label and a 12x12 arrow icon, all placed by hand in an AbsoluteLayout. The owning card
 * calls LayoutContent with the row width and an 80-unit height. LayoutContent records the width
 * and positions the children from a 30-unit right margin, leaving room for the icon when it is
 * shown. IsDisclosureIconVisible switches the icon and dims the label, then lays out again once a
 * width is known. The two Set…AnimationPosition methods take a 0–1 position from the card's
 * transition animations to slide and fade the background and to fade the text.
 */
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    public partial class HomeUtilityCardQXGV3 : CardItem
    {
        //--------------------------------------------------
        //
        // CaptionView
        //
        //--------------------------------------------------

        class CaptionView : AbsoluteLayout
        {
            public BoxView BackgroundView { get; private set; }

            public DordarioLabel Caption { get; private set; }

            public DordarioImage DisclosureIcon { get; private set; }

            /// <summary>
            /// Read only by LayoutContent to choose where the background starts; setting it does
            /// not re-lay out by itself.
            /// </summary>
            bool mIsPageTransition;

            /// <summary>
            /// Chooses the label's x position in LayoutContent and the opacity scale in
            /// SetFadeAnimationPosition.
            /// </summary>
            bool mIsDisclosureIconVisible;

            public bool IsPageTransition
            {
                set { mIsPageTransition = value; }
            }

            public bool IsDisclosureIconVisible
            {
                set {
                    mIsDisclosureIconVisible = value;
                    DisclosureIcon.IsVisible = mIsDisclosureIconVisible;

                    Caption.Opacity = mIsDisclosureIconVisible ? 1f : 0.5f;
                    DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1f : 0f;

                    // mWidth stays 0 until LayoutContent first runs, so before that only the flag
                    // and opacities change; 80 matches the row height the card passes in.
                    if (mWidth != 0) LayoutContent(mWidth, 80);
                }
            }

            public CaptionView()
            {
                var theme = App.Model.AppTheme();
                
                // Background
                                
                BackgroundView = new BoxView
                {
                    BackgroundColor = Color.FromRgba(255, 255, 255, 114),
                    InputTransparent = true
                };
                Children.Add(BackgroundView);

                // Hidden until SetBackgroundAnimationPosition receives a position above 0.2.
                BackgroundView.IsVisible = false;

                // Caption text
                
                Caption = new DordarioLabel()
                {
                    TextColor = Color.FromRgb(237, 42, 29),
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                    FontSize = 19,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Caption);
                
                // DisclosureIcon
                
                DisclosureIcon = new DordarioImage()
                {
                    WidthRequest = 12,
                    HeightRequest = 12,
                    Source = "qx_gv1_arrow",
                };
                Children.Add(DisclosureIcon);
            }
            /// <summary>
            /// Last width given to LayoutContent, reused by the IsDisclosureIconVisible setter and
            /// as the slide distance of the background.
            /// </summary>
            double mWidth;
            
            /// <summary>
            /// Layouts the content
            /// </summary>
            /// <param name="width">Width.</param>
            /// <param name="height">Height.</param>
            public void LayoutContent(double width, double height)
            {
                mWidth = width;

                // Backgound

                AbsoluteLayout.SetLayoutBounds(BackgroundView,
                                               new Rectangle(0, 0, width, height));
                // Outside a page transition the background is parked one full width to the left,
                // so SetBackgroundAnimationPosition can slide it in; during a page transition it
                // sits at 0.
                BackgroundView.TranslationX = mIsPageTransition ? 0 : -width;

                // DisclosureIcon
                
                double FRAME_X = height / 2;

                // The icon's right edge is 30 in from the right and it is centred vertically:
                // width 360 and height 80 give (318, 34, 12, 12).
                var iconRect = new Rectangle(width - 30 - 12, FRAME_X - 12 / 2, 12, 12);
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, iconRect);
                
                // Caption
                
                Rectangle captionRect;
                
                // Size comes from the current text plus one unit, so Text must be set before
                // layout; the height is measured at that width.
                var captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption) + 1;
                var captionHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Caption, captionWidth);
                
                if (mIsDisclosureIconVisible)
                {
                    // Label ends 10 left of the icon: width 360, label width 60 gives x = 360 - 52
                    // - 60 = 248.
                    captionRect = new Rectangle(
                        width - 30 - 12 - 10 - captionWidth, (height - captionHeight) / 2,
                        captionWidth, captionHeight);
                }
                else
                {
                    // Without the icon, the label's right edge takes the icon's place at width -
                    // 30.
                    captionRect = new Rectangle(width - 30 - captionWidth, (height - captionHeight) / 2,
                        captionWidth, captionHeight);
                }
                
                AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
            }

            public void SetFadeAnimationPosition(double opacity)
            {
                if (mIsDisclosureIconVisible)
                {
                    Caption.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
                else
                {
                    // Without the icon the label peaks at half opacity, matching the setter; the
                    // icon keeps the 0 opacity the setter gave it.
                    Caption.Opacity = 0.5 * opacity;
                }
            }

            public void SetBackgroundAnimationPosition(double position)
            {
                // Only the slide is eased; opacity follows the raw position.
                var easingPosition = Easing.CubicOut.Ease(position);
                var width = mWidth;
                // Position 0 gives -width and 1 gives 0; for width 360 at 0.5, CubicOut yields
                // 0.875, so TranslationX = -45.
                BackgroundView.TranslationX = -width * (1 - easingPosition);
                BackgroundView.Opacity = position;
                // At 0.2 or below the box is hidden even though its opacity is not zero.
                if (position <= 0.2)
                {
                    BackgroundView.IsVisible = false;
                }
                else
                {
                    BackgroundView.IsVisible = true;
                }
            }
        }
    }
}
