namespace BraroVex
{
    /// <summary>
    /// Implemented by the Application; controls reach it through Application.Current to take the
    /// app's theme and to create pages by class name.
    /// </summary>
    public interface IBraroVex
    {
        IDordarioTheme GetTheme();

        DordarioContentPage CreateInstance(string aClassName);
    }
}
