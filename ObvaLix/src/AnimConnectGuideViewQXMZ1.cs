namespace ObvaLix
{
    /// <summary>
    /// Connect-guide animation for this model: the base animation at its default size.
    /// </summary>
    internal sealed class AnimConnectGuideViewQXMZ1 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXMZ1()
        {
        }
    }
}
