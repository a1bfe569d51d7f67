/*
 * Lets XAML use a resource key as Text and get back the string from the AppResources resource set
 * for CultureInfo.CurrentCulture. The lookup happens in the Text setter, and ProvideValue returns
 * the result. The key itself is returned when no translation is found or the lookup throws.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Helpers
{
    /// <summary>
    /// ContentProperty lets a XAML markup expression pass the key as a positional argument, which
    /// is assigned to Text.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        const string ResourceId = "InternalMobileMAUI.Resources.Strings.AppResources";

        /// <summary>
        /// Lazy builds a single ResourceManager on the first lookup, shared by every instance.
        /// </summary>
        static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(
                   () => new ResourceManager(ResourceId,
                       typeof(TranslateExtension).GetTypeInfo().Assembly));
        string text;
        public string Text
        {
            set
            {
                text = value;
                // A null or empty key skips the lookup and is returned unchanged.
                if (!string.IsNullOrEmpty(text))
                {
                    try
                    {
                        var tempText = resmgr.Value.GetString(text, CultureInfo.CurrentCulture);
                        // GetString returns null for a missing key, so the key stays as the shown
                        // text.
                        if (!string.IsNullOrEmpty(tempText))
                        {
                            text = tempText;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// The translated text (the key itself when it has none).
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider) => text;
    }
}
