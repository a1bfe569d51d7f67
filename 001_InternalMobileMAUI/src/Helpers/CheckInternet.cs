using CommunityToolkit.Maui.Alerts;

namespace InternalMobileMAUI;

/// <summary>
/// Checks the device's connection before a page calls the gateway.
/// </summary>
public class CheckInternet
{
    /// <summary>
    /// The one instance the pages use.
    /// </summary>
    public static CheckInternet Instance { get; } = new();

    /// <summary>
    /// What the user is told when there is no connection.
    /// </summary>
    public static string NetworkMessage => AppResources.NoInternetConnection;

    /// <summary>
    /// True when the device reaches the internet; otherwise tells the user and gives false.
    /// </summary>
    public async Task<bool> CheckAllNetwork()
    {
        if (Connectivity.Current.NetworkAccess == NetworkAccess.Internet)
            return true;
        await Toast.Make(NetworkMessage).Show();
        return false;
    }
}
