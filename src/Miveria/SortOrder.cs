namespace Miveria
{
    /// <summary>
    /// The only order the code names.
    /// </summary>
    public enum SortOrder
    {
        SORT_ASC
    }
}
