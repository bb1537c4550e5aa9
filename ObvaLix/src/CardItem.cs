using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// One card of a home page. Its views are Elements: HomePage adds each to the card navigation
    /// (behind the watch) or to the page layout, and CardNavigationControl lays them out, shows,
    /// hides and animates them as the user moves between cards.
    /// </summary>
    public class CardItem : AbsoluteLayout
    {
        public GarrezoAppPage Owner { get; set; }

        public virtual CardNavigationControl CardNavigation { get; set; }

        public IList<CardItemElement> Elements { get; } = new List<CardItemElement>();

        /// <summary>
        /// Where the watch stands while this card is shown (card navigation coordinates).
        /// </summary>
        public Rectangle WatchBounds { get; set; }

        public string TabTitle { get; set; }
        public string TabTitleOffImage { get; set; }
        public double TabTitleWidth { get; set; }
        public double TabTitleHeight { get; set; }

        /// <summary>
        /// Durations in ms of the card's show and hide animations and of a swipe to or from it.
        /// </summary>
        public uint PageShowAnimDuration { get; set; } = 400;
        public uint PageHideAnimDuration { get; set; } = 300;
        public uint SwipeAnimDuration { get; set; } = 400;

        readonly List<CardAnimation> mPageCardAnimations = new List<CardAnimation>();

        public CardItemElement FindElement(View aView)
        {
            return Elements.FirstOrDefault(e => e.View == aView);
        }

        /// <summary>
        /// Adds a step of the show or hide animation that InitTransitionAnimations prepares.
        /// </summary>
        public void AddPageCardAnimation(CardAnimation aAnimation)
        {
            mPageCardAnimations.Add(aAnimation);
        }

        /// <summary>
        /// Applies the show or hide animation at position (0 to 1).
        /// </summary>
        public virtual void AnimatePageCard(double position)
        {
            foreach (var animation in mPageCardAnimations.ToArray())
            {
                animation.Animate(position);
            }
        }

        /// <summary>
        /// Prepares the animation for showing (willAppear) or hiding the card; subclasses add its
        /// steps with AddPageCardAnimation after calling this.
        /// </summary>
        public virtual void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            mPageCardAnimations.Clear();
        }

        public virtual void OnTransitionAnimationFinished(bool visibleContentElement)
        {
            mPageCardAnimations.Clear();
        }

        public virtual void SetElementVisibilities(bool visible, bool forceUpdateView = false)
        {
            foreach (var element in Elements)
            {
                if (element.View != null)
                {
                    element.View.IsVisible = visible;
                }
            }
        }

        public virtual void SetElementEnabled(bool enabled)
        {
            foreach (var element in Elements)
            {
                if (element.View != null)
                {
                    element.View.IsEnabled = enabled;
                }
            }
        }

        /// <summary>
        /// Sets the Bounds of the elements and WatchBounds for a card navigation of this size.
        /// </summary>
        public virtual void LayoutContents(double parentWidth, double parentHeight)
        {
        }

        public virtual void OnAppearingStarted(bool changeEnabled = false)
        {
        }

        public virtual void OnAppearingFinished()
        {
        }

        public virtual void OnDisappearingStarted(bool changeEnabled = false)
        {
        }

        public virtual void OnDisappearingFinished()
        {
        }

        public virtual void OnAnimationAborted(string name)
        {
        }

        /// <summary>
        /// true when the card has handled the back button.
        /// </summary>
        public virtual bool OnBackButtonPressed()
        {
            return false;
        }

        public void Dispose()
        {
            DisposeItem();
        }

        protected virtual void DisposeItem()
        {
            mPageCardAnimations.Clear();
        }
    }
}
