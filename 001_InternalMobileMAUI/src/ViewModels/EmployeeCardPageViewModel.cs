using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Resources.Languages;
using InternalMobileMAUI.Services;
using FFImageLoading;
using FFImageLoading.Transformations;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Display state for the employee identity card. Each property here only stores into its field.
    /// </summary>
    internal class EmployeeCardPageViewModel : ViewModelBase
    {
        UserInfo userInfo;
        public UserInfo UserInfo
        {
            set
            {
                userInfo = value;
            }
        }

        ImageSource userImage;
        public ImageSource UserImage
        {
            set
            {
                userImage = value;
            }
        }

        string jobTitle;
        public string JobTitle
        {
            set
            {
                jobTitle = value;
            }
        }

        Color borderColor;
        public Color BorderColor
        {
            set
            {
                borderColor = value;
            }
        }

        Color backgroundColor;
        public Color BackgroundColor
        {
            set
            {
                backgroundColor = value;
            }
        }

        /// <summary>
        /// A second background colour, kept separate from BackgroundColor.
        /// </summary>
        Color backgroundColor1;
        public Color BackgroundColor1
        {
            set
            {
                backgroundColor1 = value;
            }
        }

        /// <summary>
        /// Controls how the user image is scaled inside its frame.
        /// </summary>
        Aspect aspectRatio;
        public Aspect AspectRatio
        {
            set
            {
                aspectRatio = value;
            }
        }

        string time;
        public string Time
        {
            set
            {
                time = value;
            }
        }
        /// <summary>
        /// Adds nothing beyond the base teardown.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
