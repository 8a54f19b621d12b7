namespace UIFramework
{
    /// <summary>
    /// A ribbon item that runs an external command.
    /// </summary>
    public interface IRvtAPIRibbonItem
    {
        uint CommandId { get; set; }
    }
}
