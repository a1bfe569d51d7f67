/*
 * Backs the page for starting a new service request. Initialize sets the header title and icon.
 * ServiceCommand opens the form page named by its string argument and passes that form a fresh
 * ServiceRequest. IsRefreshing, Notifications and Requests are bindable properties that raise
 * change notification when assigned.
 */
using System.Collections.ObjectModel;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels;

public class ServiceRequestPageViewModel : ViewModelBase, IInitialize
{
    private bool isRefreshing;

    private ObservableCollection<Tamim> notifications;
    private ObservableCollection<UserRequestModel> requests;
    private DelegateCommand<string> serviceCommand;

    /// <summary>
    /// Runs on navigation to the page and sets the header text and icon once.
    /// </summary>
    public void Initialize(INavigationParameters parameters)
    {
        Title = "طلب خدمة جديدة";
        ImageIcon = "0pxnewservice.png";
    }

    public bool IsRefreshing
    {
        get => isRefreshing;
        set
        {
            isRefreshing = value;
            RaisePropertyChanged();
        }
    }

    public ObservableCollection<Tamim> Notifications
    {
        get => notifications;
        set
        {
            notifications = value;
            RaisePropertyChanged();
        }
    }

    public ObservableCollection<UserRequestModel> Requests
    {
        get => requests;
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
            // The command is built lazily on first read and reused on later reads.
            return serviceCommand ??= new DelegateCommand<string>(ServiceCommandExcute);
        }
    }


    private string imageIcon;
    /// <summary>
    /// The header icon.
    /// </summary>
    public string ImageIcon
    {
        get => imageIcon;
        set
        {
            imageIcon = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Opens the form of the kind of request: the type argument names its page; the form gets a new
    /// request under the keys the forms read it from ("Request", "data").
    /// </summary>
    private async void ServiceCommandExcute(string type)
    {
        // One instance goes under both keys, so the form gets the same object whichever key it
        // reads.
        var request = new ServiceRequest { RequestId = "0" };
        // The argument is passed unchanged as the navigation path, so each caller must supply a
        // registered page name.
        await NavigationService.NavigateAsync(type, new NavigationParameters { { "Request", request }, { "data", request } });
    }
}
