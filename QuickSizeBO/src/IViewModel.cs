namespace QuickSizeBO
{
    /// <summary>
    /// View model that owns a load (handed to every load's constructor).
    /// </summary>
    public interface IViewModel
    {
    }
}
