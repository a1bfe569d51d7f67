/*
 * Shows a URL passed under the "Guid" key and opens it with the platform launcher when OpenCommand
 * runs.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    public class RequestGuidPageViewModel : ViewModelBase, IInitialize
    {
        public void Initialize(INavigationParameters parameters)
        {
            if(parameters.ContainsKey("Guid"))
            {
                GuidUrl = parameters["Guid"] as string;
            }

            // The lambda reads guidUrl when it runs, not when it is built, so it opens whatever
            // GuidUrl holds at that moment, which is null if no "Guid" was passed.
            openCommand = new DelegateCommand(async () => await Launcher.Default.OpenAsync(guidUrl));
            RaisePropertyChanged(nameof(OpenCommand));
        }

        private string guidUrl;
        public string GuidUrl
        {
            get => guidUrl;
            set
            {
                guidUrl = value;
                RaisePropertyChanged();
            }
        }

        private DelegateCommand openCommand;
        public DelegateCommand OpenCommand
        {
            get => openCommand;
        }
    }
}
