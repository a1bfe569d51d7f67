using System.Globalization;

namespace InternalMobileMAUI;

/// <summary>
/// The language the app shows, as a two-letter code ("ar", "en").
/// </summary>
public class LanguageManager
{
    public static LanguageManager Instance { get; } = new();

    public string CurrentLanguageCode => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
}
