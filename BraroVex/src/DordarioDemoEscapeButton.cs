/*
 * Declares a button subclass whose only addition is a public ThemeKey string.
 */
namespace BraroVex
{
    public class DordarioDemoEscapeButton : DordarioButton
    {
        public static readonly string ThemeKey = "DordarioDemoEscapeButton";
    }
}
