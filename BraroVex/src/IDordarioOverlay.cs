using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// A view shown above the pages of a DordarioNavigationPage.
    /// </summary>
    public interface IDordarioOverlay
    {
        /// <summary>
        /// True when the overlay is to be cancelled when its page is popped.
        /// </summary>
        bool IsCancelAtPop();

        void OnCancel();

        void Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent);

        /// <summary>
        /// True when the overlay has handled the back button.
        /// </summary>
        bool SendBackButtonPressed();
    }
}
