namespace BraroVex
{
    /// <summary>
    /// Marks the app's controls whose colours come from the theme.
    /// </summary>
    public interface IControlProperty
    {
    }
}
