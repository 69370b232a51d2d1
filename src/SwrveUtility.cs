/*
 * String extensions: ToEnum parses by member name, ignoring case by default, and Enum.Parse throws
 * when nothing matches.
 */
using System;
public static class SwrveUtility
{
    public static T ToEnum<T>(this string value, bool ignoreCase = true)
    {
        return (T)Enum.Parse(typeof(T), value, ignoreCase);
    }

    public static string ToAnalyticsString(this string value)
    {
        // Lowercases and swaps spaces for underscores, e.g. "Level Up" becomes "level_up".
        return value.ToLower().Replace(' ', '_'); 
    }
}
