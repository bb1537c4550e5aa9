/*
 * Takes its background colour from the theme under ThemeKey and sets a colour filter on its
 * children while pressed. Cancel and click both clear the filter to transparent before the base
 * handler runs.
 */
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Left or right button of DordarioNavigationBar; its image is tinted while pressed.
    /// </summary>
    public class DordarioNavigationBarButton : DordarioCompoundControl, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioNavigationBarButton";

        public DordarioNavigationBarButton()
        {
            var current = Application.Current as IBraroVex;
            // When Application.Current is not an IBraroVex, no theme is applied and the default
            // colours stay.
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }

        public override void OnDown()
        {
            // Same pressed tint as DordarioImageButton.
            SetColorFilterChildren(this, Color.FromRgba(0x77, 0x77, 0x77, 0x4d));
            base.OnDown();
        }

        public override void OnCancel()
        {
            // Without this reset, the pressed tint would stay after a cancelled touch.
            SetColorFilterChildren(this, Color.Transparent);
            base.OnCancel();
        }

        public override void OnClicked()
        {
            SetColorFilterChildren(this, Color.Transparent);
            base.OnClicked();
        }
    }
}
