using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Makes the animation that moves from aFromPage to aToPage when DordarioNavigationPage pushes
    /// or pops; aFromPage is null for the first page.
    /// </summary>
    public delegate Animation PageTransitionAnimationCreator(DordarioContentPage aFromPage, DordarioContentPage aToPage);
}
