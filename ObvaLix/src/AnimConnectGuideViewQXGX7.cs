/*
 * Subclass of AnimConnectGuideView that adds no behaviour beyond its base.
 */
using BraroVex;

namespace ObvaLix
{
    internal sealed class AnimConnectGuideViewQXGX7 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXGX7()
        {

        }
    }
}
