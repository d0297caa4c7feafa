namespace Framework.Definitions
{
    /// <summary>
    /// The support channel a lookup may be filtered by; None means no filter.
    /// </summary>
    public enum SupportChannel
    {
        None
    }
}
