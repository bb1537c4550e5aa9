/*
 * Binds a Java interface that maps two float values to a Highlight object.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Mikephil.Charting.Highlight
{
    [Register("com/github/mikephil/charting/highlight/IHighlighter", "", "Com.Github.Mikephil.Charting.Highlight.IHighlighterInvoker")]
    public interface IHighlighter : IJavaObject
    {

        /// <summary>
        /// (FF) marks the two float arguments, and the return type is Highlight.
        /// </summary>
        [Register("getHighlight", "(FF)Lcom/github/mikephil/charting/highlight/Highlight;", "GetGetHighlight_FFHandler:Com.Github.Mikephil.Charting.Highlight.IHighlighterInvoker, BindingLibrary.Droid.GravityMaster")]
        Highlight GetHighlight(float p0, float p1);
    }
}
