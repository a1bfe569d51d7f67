/*
 * Fills the identity card once the page is initialised. Initialize fetches the signed-in user's
 * details, copies the job title from them and stamps the current time. It then downloads the photo
 * using the location stored in those details. Each property raises a change notification on set,
 * so bindings refresh as values arrive.
 */
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Display state for the employee identity card: the signed-in employee's details and photo,
    /// and the time the card is shown.
    /// </summary>
    internal class EmployeeCardPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IAuthenticationService authenticationService;
        private readonly IArchiveService archiveService;

        UserInfo userInfo;
        public UserInfo UserInfo
        {
            get => userInfo;
            set
            {
                userInfo = value;
                RaisePropertyChanged();
            }
        }

        ImageSource userImage;
        public ImageSource UserImage
        {
            get => userImage;
            set
            {
                userImage = value;
                RaisePropertyChanged();
            }
        }

        string jobTitle;
        public string JobTitle
        {
            get => jobTitle;
            set
            {
                jobTitle = value;
                RaisePropertyChanged();
            }
        }

        Color borderColor;
        public Color BorderColor
        {
            get => borderColor;
            set
            {
                borderColor = value;
                RaisePropertyChanged();
            }
        }

        Color backgroundColor;
        public Color BackgroundColor
        {
            get => backgroundColor;
            set
            {
                backgroundColor = value;
                RaisePropertyChanged();
            }
        }

        Color backgroundColor1;
        public Color BackgroundColor1
        {
            get => backgroundColor1;
            set
            {
                backgroundColor1 = value;
                RaisePropertyChanged();
            }
        }

        Aspect aspectRatio;
        public Aspect AspectRatio
        {
            get => aspectRatio;
            set
            {
                aspectRatio = value;
                RaisePropertyChanged();
            }
        }

        string time;
        public string Time
        {
            get => time;
            set
            {
                time = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Loads the card: the details, then the photo from the archive.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            // The details must come first, because the job title and the photo location are both
            // read from them.
            UserInfo = await authenticationService.GetUserInfo();
            // The null-conditional read leaves JobTitle null when no user info is returned.
            JobTitle = userInfo?.JobTitle;
            // The time is captured once, when the card loads, and nothing in this class refreshes
            // it.
            Time = App.GetTime(DateTime.Now);
            AspectRatio = Aspect.AspectFit;
            // The string returned by the archive service is used as a file path for the image
            // source. Initialize is async void, so any exception from these awaits is not caught
            // here.
            UserImage = ImageSource.FromFile(await archiveService.DownloadEmpPhoto(userInfo?.EmpPhotoLocation));
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
