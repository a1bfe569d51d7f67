using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services.System;

/// <summary>
/// The device's store of session records, one JSON list per record type in Preferences.
/// </summary>
public class DataRetriever
{
    public static DataRetriever Instance { get; } = new();

    public void DeleteAll<T>() => Preferences.Default.Remove(typeof(T).Name);
}

/// <summary>
/// A token issued to the signed-in user.
/// </summary>
public class SessionToken : TokenResult
{
}
