namespace BraroVex
{
    /// <summary>
    /// A button of a radio group as its observer sees it.
    /// </summary>
    public interface IRadioGroupProperty
    {
        bool IsChecked { get; set; }
    }
}
