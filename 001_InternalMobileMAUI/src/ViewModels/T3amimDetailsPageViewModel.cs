/*
 * Shows one announcement's details. Initialize reads the navigation model and sets TamimId, and
 * that setter starts LoadTamim, which fetches the record through IT3amimService and fills the
 * bound properties. Nothing awaits the load, so the page shows empty fields until the fetch
 * returns. Tapping an image opens a popup with all images and the tapped one selected.
 */
using InternalMobileMAUI.Extensions;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.ViewModels
{
    public class T3amimDetailsPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IT3amimService t3amimService;

        private string tamimId;
        private string titleDesc;
        private string description;
        private string hijriDate;
        private ObservableCollection<string> images;
        private DelegateCommand<string> cmdImageTapped;

        public T3amimDetailsPageViewModel(IT3amimService t3amimService)
        {
            this.t3amimService = t3amimService;
            CmdImageTapped = new DelegateCommand<string>(ImageTapped);
        }

        public async void Initialize(INavigationParameters parameters)
        {
            var tamimParams = await parameters.GetNavigationModel<TamimNavigationParams>();
            TamimId = tamimParams.TamimId;
        }

        /// <summary>
        /// Each assignment, even of the same id, starts a new fetch. The setter itself raises no
        /// change notification.
        /// </summary>
        public string TamimId
        {
            get => tamimId;
            set
            {
                tamimId = value;
                LoadTamim(value);
            }
        }
        /// <summary>
        /// Fetches the announcement, then fills the other properties in order. If the result is
        /// null, the next line throws.
        /// </summary>
        private async void LoadTamim(string id)
        {
            Tamim tam = await t3amimService.GetDetails(id);
            TitleDesc = tam.TitleDesc;
            Description = tam.Description;
            HijriDate = tam.HijriDate;
            // ImageUrl is copied into a new collection, and the setter notifies, so the bound
            // image list is replaced whole.
            Images = new ObservableCollection<string>(tam.ImageUrl);
        }
        public string TitleDesc
        {
            get => titleDesc;
            set { titleDesc = value; OnPropertyChanged(nameof(TitleDesc)); }
        }
        public string Description
        {
            get => description;
            set { description = value; OnPropertyChanged(nameof(Description)); }
        }
        public string HijriDate
        {
            get => hijriDate;
            set { hijriDate = value; OnPropertyChanged(nameof(HijriDate)); }
        }
        public ObservableCollection<string> Images
        {
            get => images;
            set { images = value; OnPropertyChanged(nameof(Images)); }
        }
        public DelegateCommand<string> CmdImageTapped { get; }
        /// <summary>
        /// The popup gets an array copy of the images held when tapped, so later changes to Images
        /// don't reach it. image is the tapped entry's string.
        /// </summary>
        private async void ImageTapped(string image)
        {
            PopupInitParams parameters = new PopupInitParams()
            {
                Images = [.. images],
                SelectedImage = image
            };
            await NavigationService.NavigateToPopupAsync("ImageSource", parameters);
        }

    }
}
