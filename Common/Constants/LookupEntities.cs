namespace Common.Constants
{
    /// <summary>
    /// The entities the lookup service lists; callers pass the service's own numbers.
    /// </summary>
    public enum LookupEntities
    {
    }

    /// <summary>
    /// The entities the lookup service lists with search text.
    /// </summary>
    public enum LookupEntitiesWithSearch
    {
    }
}
