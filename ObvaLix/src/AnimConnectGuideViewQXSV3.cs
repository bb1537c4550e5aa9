namespace ObvaLix
{
    /// <summary>
    /// Connect-guide animation for this model: the base animation at its default size.
    /// </summary>
    internal sealed class AnimConnectGuideViewQXSV3 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXSV3()
        {
        }
    }
}
