namespace BraroVex
{
    /// <summary>
    /// Whether a control sits on a light or a dark base.
    /// </summary>
    public enum BaseThemeColor
    {
        Light,
        Dark
    }
}
