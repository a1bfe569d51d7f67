/*
 * Keeps two objects handed over by navigation: the ServiceRequest under "Request" and the
 * RequestInfoModel under "RequestInfo". It raises change notification on each so the info page can
 * bind to them.
 */
using CommunityToolkit.Maui.Views;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Navigation;
using Prism.Ioc;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.ViewModels
{
    public class RequestInfoPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IAuthenticationService authenticationService;
        private ServiceRequest request;
        private RequestInfoModel requestInfoModel;

        public async void Initialize(INavigationParameters parameters)
        {
            if(parameters.ContainsKey("Request"))
            {
                Request = parameters["Request"] as ServiceRequest;
            }

            // Each key is read on its own, so either may be passed without the other. A missing
            // key leaves that property null, and a value of the wrong type also becomes null
            // through the as cast.
            if(parameters.ContainsKey("RequestInfo"))
            {
                RequestInfoModel = parameters["RequestInfo"] as RequestInfoModel;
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

        public RequestInfoModel RequestInfoModel
        {
            get => requestInfoModel;
            set
            {
                requestInfoModel = value;
                RaisePropertyChanged();
            }
        }
    }
}
