namespace QuickSizeBO.AdditionalTools
{
    /// <summary>
    /// View model of an additional tool (calculator).
    /// </summary>
    public class BaseAdditionalToolsModel
    {
    }
}
