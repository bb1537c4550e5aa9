namespace BraroVex
{
    /// <summary>
    /// Told when a button of a radio group changes its state.
    /// </summary>
    public interface IRadioGroupObserver
    {
        void OnChangeButtonState(IRadioGroupProperty aCheckBox);
    }
}
