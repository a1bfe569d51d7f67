namespace InternalMobileMAUI.Helpers;

/// <summary>
/// Texts looked up by key, as {helpers:Translate} does in XAML.
/// </summary>
public static class CommonHelperMethods
{
    /// <summary>
    /// The text of the key in the current culture; the key itself when it has none.
    /// </summary>
    public static string GetText(string key) => (string)new TranslateExtension { Text = key }.ProvideValue(null);
}

/// <summary>
/// Keys of texts the models show.
/// </summary>
public static class LanguageConstance
{
    public const string MonitoringCenterDuration = nameof(MonitoringCenterDuration);
}
