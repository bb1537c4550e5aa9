using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Span of a DordarioFormattedString.
    /// </summary>
    public class DordarioSpan : Span
    {
    }
}
