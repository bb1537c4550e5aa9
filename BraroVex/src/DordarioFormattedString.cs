using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /*
    * This is wrapper class of FormattedString in Xamarin.Form.
    */
    public partial class DordarioFormattedString : FormattedString
    {
        /// <summary>
        /// Backs CustomSpans; callers get this collection itself, not a copy.
        /// </summary>
        readonly DordarioSpanCollection _spans;

        public IList<DordarioSpan> CustomSpans
        {
            get { return _spans; }
        }
    }
}
