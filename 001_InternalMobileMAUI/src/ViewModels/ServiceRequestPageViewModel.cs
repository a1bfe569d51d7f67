using System.Collections.ObjectModel;
using EserviceApp.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels;

/// <summary>
/// Backs the page for starting a new service request.
/// </summary>
public class ServiceRequestPageViewModel : ViewModelBase, IInitialize
{
    private bool isRefreshing;

    private ObservableCollection<Tamim> notifications;
    private ObservableCollection<UserRequestModel> requests;
    private DelegateCommand<string> serviceCommand;

    public void Initialize(INavigationParameters parameters)
    {
        // Sets the Arabic page title and header icon each time the page is initialized.
        Title = "طلب خدمة جديدة";
        ImageIcon = "0pxnewservice.png";
    }

    public bool IsRefreshing
    {
        set
        {
            isRefreshing = value;
            RaisePropertyChanged();
        }
    }

    public ObservableCollection<Tamim> Notifications
    {
        set
        {
            notifications = value;
            RaisePropertyChanged();
        }
    }

    public ObservableCollection<UserRequestModel> Requests
    {
        set
        {
            requests = value;
            RaisePropertyChanged();
        }
    }

    public DelegateCommand<string> ServiceCommand
    {
        get
        {
            return serviceCommand ??= new DelegateCommand<string>(ServiceCommandExcute);
        }
    }


    /// <summary>
    /// The type argument is not read. Every service button opens HRRequestsPage.
    /// </summary>
    private async void ServiceCommandExcute(string type)
    {
        await NavigationService.NavigateAsync(nameof(HRRequestsPage));
    }
}
