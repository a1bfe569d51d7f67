using InternalMobileMAUI.Models;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels;

public class ServicesPageViewModel : ViewModelBase, IInitialize
{
    private DelegateCommand<string> serviceCommand;

    public async void Initialize(INavigationParameters parameters)
    {
    }

    public DelegateCommand<string> ServiceCommand
    {
        get
        {
            return serviceCommand ??= new DelegateCommand<string>(ServiceCommandExcute);
        }
    }


    /// <summary>
    /// The command parameter is used as the navigation path as it stands. Each button's parameter
    /// must name a page registered for navigation. The form gets a new request under the keys the
    /// forms read it from ("Request", "data").
    /// </summary>
    private async void ServiceCommandExcute(string service)
    {
        var request = new ServiceRequest { RequestId = "0" };
        await NavigationService.NavigateAsync(service, new NavigationParameters { { "Request", request }, { "data", request } });
    }
}
