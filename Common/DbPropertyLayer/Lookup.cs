namespace Common.DbPropertyLayer
{
    /// <summary>
    /// One item of a lookup list: the text shown and the value it stands for.
    /// </summary>
    public class Lookup
    {
        public string DisplayName { get; set; }
        public string Value { get; set; }
    }
}
