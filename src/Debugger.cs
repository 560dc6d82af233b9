/*
 * Formats a message with string.Format and logs it as a Unity warning or error.
 */
using UnityEngine;

public static class Debugger
{
    public static void LogWarning(string format, params object[] args)
    {
        Debug.LogWarning(string.Format(format, args));
    }

    public static void LogError(string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }
}
