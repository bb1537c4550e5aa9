using System.Collections.Generic;

namespace ObvaLix
{
    /// <summary>
    /// The card part of HomePage: each model's page gives its cards and the card navigation that
    /// shows them.
    /// </summary>
    public abstract partial class HomePage
    {
        protected abstract List<CardItem> CreateCardItems();

        protected abstract CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0);
    }
}
