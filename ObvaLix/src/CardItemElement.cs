using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// One view of a card. HomePage places it behind the watch (in the card navigation) or above
    /// it (in the page layout); CardNavigationControl.LayoutContents lays it out at Bounds.
    /// </summary>
    public class CardItemElement
    {
        public View View { get; set; }
        public Rectangle Bounds { get; set; }
        public bool IsBehindWatch { get; set; }
    }
}
