using System.Globalization;

namespace InternalMobileMAUI.Converters
{
    public class Base64ToImageConverter : IValueConverter
    {

        /// <summary>
        /// A converter instance declared as a resource serves every binding that uses it, so this
        /// field is shared among them.
        /// </summary>
        ImageSource image;
        public Base64ToImageConverter()
        {
        }

        /// <summary>
        /// Base64 text to an image. A "data:…;base64," prefix and a trailing ';' (as the view
        /// models write them) are dropped; empty or invalid text gives no image.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string text || string.IsNullOrWhiteSpace(text))
                return null;

            int start = text.IndexOf("base64,", StringComparison.Ordinal);
            text = (start < 0 ? text : text.Substring(start + "base64,".Length)).Trim().TrimEnd(';');
            var bytes = new byte[text.Length];
            if (!System.Convert.TryFromBase64String(text, bytes, out int length))
                return null;

            return ImageSource.FromStream(() => new MemoryStream(bytes, 0, length));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
