namespace BraroVex
{
    /// <summary>
    /// How a DordarioCheckboxContainer answers a tap.
    /// </summary>
    public enum CheckBoxMode
    {
        /// <summary>
        /// A tap toggles the container on its own.
        /// </summary>
        CHECK_BOX,
        /// <summary>
        /// A tap checks the container and unchecks the others of its radio group.
        /// </summary>
        RadioButton,
        /// <summary>
        /// A tap only tells the radio group; the state is left to it.
        /// </summary>
        Off,
    }
}
