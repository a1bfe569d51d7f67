/*
 * Holds the ServiceRequest passed under the "Request" key for the details page to bind to. If the
 * key is absent, Request stays null, and if it holds another type, the as cast makes it null.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    public class RequestDetailsPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IAuthenticationService authenticationService;
        private ServiceRequest request;

        public async void Initialize(INavigationParameters parameters)
        {
            if(parameters.ContainsKey("Request"))
            {
                Request = parameters["Request"] as ServiceRequest;
            }
        }

        public ServiceRequest Request
        {
            get => request;
            set
            {
                request = value;
                RaisePropertyChanged();
            }
        }
    }
}
