namespace ObvaLix
{
    /// <summary>
    /// Connect-guide animation for this model: the base animation at its default size.
    /// </summary>
    internal sealed class AnimConnectGuideViewQXUS9 : AnimConnectGuideView
    {
        public AnimConnectGuideViewQXUS9()
        {
        }
    }
}
