/*
 * Text-only button built on DordarioCompoundControl: Text and FontSize are passed straight through
 * to one white label with a 15 by 10 margin. Its opacity drops to 0.7 on press and returns to 1 on
 * cancel or click, before the base handler runs.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// A text-only button for overlays (for example the cancel button of LogImportingOverlay).
    /// </summary>
    internal class SimpleButton4Overlay : DordarioCompoundControl
    {
        private readonly DordarioLabel mLabel;

        public SimpleButton4Overlay()
        {
            mLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Button",
                TextColor = Color.White,
                Margin = new Thickness(15, 10)
            };
            Children.Add(mLabel);
        }

        public string Text
        {
            get { return mLabel.Text; }
            set { mLabel.Text = value; }
        }

        public double FontSize
        {
            get { return mLabel.FontSize; }
            set { mLabel.FontSize = value; }
        }

        public override void OnDown()
        {
            Opacity = 0.7;
            base.OnDown();
        }

        public override void OnCancel()
        {
            Opacity = 1;
            base.OnCancel();
        }

        public override void OnClicked()
        {
            Opacity = 1;
            base.OnClicked();
        }
    }
}
