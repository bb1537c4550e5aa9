using System.Threading.Tasks;

namespace BraroVex
{
    /// <summary>
    /// Sent with the "Dordario.SendAlert" message; the subscriber shows the alert (or closes the
    /// open one when IsDismiss is set) and completes Result with true for accept.
    /// </summary>
    public class DordarioAlertArguments
    {
        public string Title { get; }
        public string Message { get; }
        public string Accept { get; }
        public string Cancel { get; }
        public bool IsDismiss { get; }
        public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>();

        public DordarioAlertArguments(string aTitle, string aMessage, string aAccept, string aCancel, bool aIsDismiss)
        {
            Title = aTitle;
            Message = aMessage;
            Accept = aAccept;
            Cancel = aCancel;
            IsDismiss = aIsDismiss;
        }
    }
}
