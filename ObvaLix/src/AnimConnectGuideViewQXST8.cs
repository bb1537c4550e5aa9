namespace ObvaLix
{
    /// <summary>
    /// Connect-guide animation for this model: the base animation at its default size.
    /// </summary>
    internal sealed class AnimConnectGuideViewQXST8 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXST8()
        {
        }
    }
}
