/*
 * Builds a strip of three equal tabs (adjust, charge and update) whose labels are stored by the
 * value of Active, so a label's index and its tab always agree. A tap makes its tab the active
 * one, which recolours every label, and then raises that tab's event. The strip keeps only the
 * highlight and leaves switching the shown view to whoever handles the events.
 */
using System;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Tab strip of the status page: adjust, charge and update. A tap makes that tab active and
    /// raises its event.
    /// </summary>
    internal class HomeStatusTabButtons : AbsoluteLayout
    {
        public enum Active
        {
            Adjust, Charge, Update
        }

        public event EventHandler AdjustClicked;
        public event EventHandler ChargeClicked;
        public event EventHandler UpdateClicked;

        /// <summary>
        /// Indexed by (int)Active, so the enum order Adjust, Charge, Update fixes both the slot of
        /// each label and the horizontal place of its tab.
        /// </summary>
        private readonly DordarioLabel[] mLabels = new DordarioLabel[3];
        private Active mActiveButton = Active.Adjust;

        public HomeStatusTabButtons()
        {
            HeightRequest = 36;
            BackgroundColor = Color.FromRgb(32, 32, 32);

            CreateTab("ATButton_Adjust", AppResources.self_adjust, Active.Adjust);
            CreateTab("ATButton_Charge", AppResources.self_charge, Active.Charge);
            CreateTab("ATButton_Update", AppResources.self_update, Active.Update);
            // Set only after all three tabs exist, because the setter touches every label; this
            // paints Adjust white and the others grey even though the field already holds Adjust.
            ActiveButton = Active.Adjust;
        }

        public Active ActiveButton
        {
            get { return mActiveButton; }
            set
            {
                mActiveButton = value;
                for (int i = 0; i < mLabels.Length; i++)
                {
                    mLabels[i].TextColor = i == (int)value ? Color.White : Color.FromRgb(153, 153, 153);
                }
            }
        }

        private void CreateTab(string aAutomationId, string aText, Active aActive)
        {
            int index = (int)aActive;
            mLabels[index] = new DordarioLabel
            {
                Text = aText,
                FontSize = 14
            };
            AbsoluteLayout.SetLayoutFlags(mLabels[index], AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mLabels[index], new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var button = new DordarioCompoundControl
            {
                AutomationId = aAutomationId,
                Children = { mLabels[index] }
            };
            // The highlight changes before the event is raised, so handlers already see the new
            // ActiveButton.
            button.Clicked += (s, e) =>
            {
                ActiveButton = aActive;
                switch (aActive)
                {
                    case Active.Adjust:
                        AdjustClicked?.Invoke(this, e);
                        break;
                    case Active.Charge:
                        ChargeClicked?.Invoke(this, e);
                        break;
                    case Active.Update:
                        UpdateClicked?.Invoke(this, e);
                        break;
                }
            };
            AbsoluteLayout.SetLayoutFlags(button, AbsoluteLayoutFlags.All);
            // With proportional bounds the x fraction places the tab within the space left beside
            // its own width: index 0 gives 0 (left edge), 1 gives 0.5 (centred) and 2 gives 1.0
            // (right edge), so the three thirds sit side by side.
            AbsoluteLayout.SetLayoutBounds(button, new Rectangle(index * 0.5, 0, 1.0 / 3, 1));
            Children.Add(button);
        }
    }
}
