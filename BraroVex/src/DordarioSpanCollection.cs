using System.Collections.ObjectModel;

namespace BraroVex
{
    /// <summary>
    /// Spans of a DordarioFormattedString.
    /// </summary>
    public class DordarioSpanCollection : ObservableCollection<DordarioSpan>
    {
    }
}
