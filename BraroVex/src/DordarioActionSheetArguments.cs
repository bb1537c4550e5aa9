using System.Threading.Tasks;

namespace BraroVex
{
    /// <summary>
    /// Sent with the "Dordario.ShowActionSheet" message; the subscriber shows the sheet (or closes
    /// the open one when IsDismiss is set) and completes Result with the chosen button.
    /// </summary>
    public class DordarioActionSheetArguments
    {
        public string Title { get; }
        public string Cancel { get; }
        public string Destruction { get; }
        public string[] Buttons { get; }
        public bool IsDismiss { get; }
        public TaskCompletionSource<string> Result { get; } = new TaskCompletionSource<string>();

        public DordarioActionSheetArguments(string aTitle, string aCancel, string aDestruction, string[] aButtons, bool aIsDismiss)
        {
            Title = aTitle;
            Cancel = aCancel;
            Destruction = aDestruction;
            Buttons = aButtons;
            IsDismiss = aIsDismiss;
        }
    }
}
