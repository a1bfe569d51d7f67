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
    /// must name a page registered for navigation.
    /// </summary>
    private async void ServiceCommandExcute(string service)
    {
        await NavigationService.NavigateAsync(service);
    }
}
