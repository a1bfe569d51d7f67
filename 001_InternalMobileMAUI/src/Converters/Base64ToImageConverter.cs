using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;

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
    }
}
