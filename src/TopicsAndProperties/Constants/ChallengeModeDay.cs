namespace TopicsAndProperties.Constants
{
    /// <summary>
    /// Friday is 0, Saturday 1 and Sunday 2: DataManager stores the value as its number and maps 0, 1 and 2
    /// back to these days.
    /// </summary>
    public enum ChallengeModeDay
    {
        Friday = 0,
        Saturday = 1,
        Sunday = 2
    }
}
