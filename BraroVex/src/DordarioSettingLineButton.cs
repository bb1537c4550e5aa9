using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// One row of a settings list that acts as a button; it is dimmed while pressed.
    /// </summary>
    public class DordarioSettingLineButton : DordarioCompoundControl, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioSettingLineButton";

        /// <summary>
        /// Opacity of the row's contents while it is pressed.
        /// </summary>
        private static readonly double PRESSED_OPACITY = 0.5;

        public DordarioSettingLineButton()
        {
            var current = Application.Current as IBraroVex;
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
            SetOpacityChildren(this, PRESSED_OPACITY);
            base.OnDown();
        }

        public override void OnCancel()
        {
            SetOpacityChildren(this, 1.0);
            base.OnCancel();
        }

        public override void OnClicked()
        {
            SetOpacityChildren(this, 1.0);
            base.OnClicked();
        }
    }
}
