namespace BraroVex
{
    /// <summary>
    /// What DordarioNavigationPage keeps of a page to create it again: its class name, which the
    /// app turns into a page through IBraroVex.CreateInstance.
    /// </summary>
    public class DordarioContentPageSaveData
    {
        public string ClassName { get; set; }
    }
}
