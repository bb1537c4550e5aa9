namespace BraroVex
{
    /// <summary>
    /// Called with the transition animation position (0.0-1.0).
    /// </summary>
    public delegate void OnTransitionAnimChangeHandler(double aPosition);
}
