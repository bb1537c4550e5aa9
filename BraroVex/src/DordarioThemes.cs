namespace BraroVex
{
    /// <summary>
    /// Home of theme constants shared by the controls; pages import it with using static.
    /// </summary>
    public static class DordarioThemes
    {
    }
}
