/*
 * Serializable record of a session's start time and length, both strings.
 */
using System;

[Serializable]
public class SessionData
{
    public string sessionStartTime;
    public string sessionLength;
}
