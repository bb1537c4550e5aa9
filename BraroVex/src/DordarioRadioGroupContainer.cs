using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Row of buttons of which one is selected. A button whose RadioGroup is this container
    /// becomes the selected one when it is tapped, even if it was already on; the others are
    /// turned off. SelectRadioIndex is the selected button's index among Children.
    /// </summary>
    public class DordarioRadioGroupContainer : StackLayout, IRadioGroupObserver
    {
        public event EventHandler OnSelected;

        public int SelectRadioIndex { get; private set; } = -1;

        private bool mUpdating;

        /// <summary>
        /// Selects the button at aIndex without raising OnSelected.
        /// </summary>
        public void InitRadioButton(int aIndex)
        {
            Select(aIndex);
        }

        public void OnChangeButtonState(IRadioGroupProperty aCheckBox)
        {
            if (mUpdating) {
                return;
            }
            Select(Children.IndexOf(aCheckBox as View));
            OnSelected?.Invoke(this, EventArgs.Empty);
        }

        private void Select(int aIndex)
        {
            mUpdating = true;
            for (int i = 0; i < Children.Count; i++) {
                var button = Children[i] as IRadioGroupProperty;
                if (button != null) {
                    button.IsChecked = (i == aIndex);
                }
            }
            mUpdating = false;
            SelectRadioIndex = aIndex;
        }
    }
}
