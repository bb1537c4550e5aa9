/*
 * Builds a compound control from a check image and a label in one horizontal row that fills the
 * whole control. The row and its children are input transparent, so taps reach the control's own
 * gesture handling and end in OnClicked. IsChecked and both image sources each call UpdateImage,
 * which picks the image for the current state.
 */
using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Check box image with a label beside it. A tap toggles IsChecked and then raises Tapped, so
    /// Tapped handlers read the new state.
    /// </summary>
    public class DordarioCheckbox : DordarioCompoundControl, IControlProperty
    {
        public event EventHandler Tapped;

        private readonly DordarioImage mImage;
        private ImageSource mCheckedImageSource;
        private ImageSource mUncheckedImageSource;
        private bool mIsChecked;

        public DordarioLabel Label { get; }

        public ImageSource CheckedImageSource {
            get { return mCheckedImageSource; }
            set {
                mCheckedImageSource = value;
                UpdateImage();
            }
        }

        public ImageSource UncheckedImageSource {
            get { return mUncheckedImageSource; }
            set {
                mUncheckedImageSource = value;
                UpdateImage();
            }
        }

        public bool IsChecked {
            get { return mIsChecked; }
            set {
                mIsChecked = value;
                UpdateImage();
            }
        }

        public DordarioCheckbox()
        {
            // Zero turns off the base class's click debounce, so quick taps each toggle the state.
            ButtonClickDisablePeriod = 0;
            mImage = new DordarioImage {
                VerticalOptions = LayoutOptions.Center,
                InputTransparent = true,
            };
            Label = new DordarioLabel {
                VerticalOptions = LayoutOptions.Center,
                InputTransparent = true,
            };
            var row = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                InputTransparent = true,
                Children = { mImage, Label },
            };
            // Proportional bounds of 0, 0, 1, 1 stretch the row over the entire control.
            SetLayoutFlags(row, AbsoluteLayoutFlags.All);
            SetLayoutBounds(row, new Rectangle(0, 0, 1, 1));
            Children.Add(row);
        }

        public override void OnClicked()
        {
            if (!IsEnabled) {
                return;
            }
            // The state flips before base.OnClicked raises Clicked, so Clicked handlers also see
            // the new value.
            IsChecked = !IsChecked;
            base.OnClicked();
            Tapped?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateImage()
        {
            // A state whose image source has not been set yet leaves the image with a null Source.
            mImage.Source = mIsChecked ? mCheckedImageSource : mUncheckedImageSource;
        }
    }
}
