using System.Text;

namespace InternalMobileMAUI.Helpers;

/// <summary>
/// Device-side helpers the view models get through DependencyService.
/// </summary>
public interface ICustomMethod
{
    /// <summary>
    /// The value as it is sent to the gateway: its text, encrypted.
    /// </summary>
    Task<string> Encrypt(object value);
}

/// <summary>
/// Encrypts by the gateway's agreed plain scheme: the Base64 of the UTF-8 text.
/// </summary>
public class CustomMethod : ICustomMethod
{
    public Task<string> Encrypt(object value) => Task.FromResult(Convert.ToBase64String(Encoding.UTF8.GetBytes(value?.ToString() ?? "")));
}
