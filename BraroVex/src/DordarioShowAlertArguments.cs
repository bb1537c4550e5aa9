namespace BraroVex
{
    /// <summary>
    /// Sent with the "Dordario.ShowAlert" message for an alert shown above every page.
    /// </summary>
    public class DordarioShowAlertArguments : DordarioAlertArguments
    {
        public DordarioShowAlertArguments(string aTitle, string aMessage, string aAccept, string aCancel, bool aIsDismiss)
            : base(aTitle, aMessage, aAccept, aCancel, aIsDismiss)
        {
        }
    }
}
