/*
 * A pressable image control: the constructor adds one DordarioImage child and applies the app
 * theme when the application implements IBraroVex. The Source setter forwards the image to every
 * Image child. The press overrides tint the children before calling the base class: OnDown applies
 * grey, and OnClicked or OnCancel reset it to Transparent, so a press that ends either way leaves
 * no tint.
 */
using Xamarin.Forms;

namespace BraroVex
{
    // Exapmle of button image
    public class DordarioImageButton : DordarioCompoundControl, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioImageButton";

        private ImageSource mSource;

        public DordarioImageButton() : base()
        {
            var image = new DordarioImage();
            this.Children.Add(image);

            var current = Application.Current as IBraroVex;
            if (current != null)
            {
                SetTheme(current.GetTheme());
            }
        }

        public ImageSource Source
        {
            set
            {
                mSource = value;

                // Walks every child instead of keeping the created image, so Image children added
                // later also get the source.
                foreach (View v in this.Children)
                {
                    if (v is Image)
                    {
                        Image i = (Image)v;
                        i.Source = value;
                    }
                }
            }
        }

        private Color mColorFilter;
        public Color ColorFilter { set { mColorFilter = value; } }

    public override void OnClicked()
        {
            var c = this;

            DordarioCompoundControl.SetColorFilterChildren(c, Color.Transparent);

            base.OnClicked();

        }


        public override void OnCancel()
        {
            var c = this;

            DordarioCompoundControl.SetColorFilterChildren(c, Color.Transparent);

            base.OnCancel();
        }

        public override void OnDown()
        {
            var c = this;

            // Alpha 0x4d is 77 of 255, about 30 percent, so the grey overlays the image without
            // hiding it.
            DordarioCompoundControl.SetColorFilterChildren(c, Color.FromRgba(0x77, 0x77, 0x77, 0x4d));

            base.OnDown();

        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }
    }
}
