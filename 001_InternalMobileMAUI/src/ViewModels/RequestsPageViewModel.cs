using System.Collections.ObjectModel;
using System.Linq;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels;

public partial class RequestsPageViewModel : ViewModelBase, IInitialize
{
    private readonly IUserRequestService userRequestService;
    private DelegateCommand<UserRequestModel> tabbedCommand;
    private bool isEmptyRequests;
    private bool isRefreshing;
    /// <summary>
    /// Page numbers are zero-based. Refresh and filter both reload from page 0.
    /// </summary>
    private int currentPage = 0;

    private ObservableCollection<UserRequestModel> requests;
    private DelegateCommand refreshCommand;
    private DelegateCommand loadMoreCommand;
    private DelegateCommand filterCommand;

    public DelegateCommand<UserRequestModel> TabbedCommand
    {
        get => tabbedCommand ??= new DelegateCommand<UserRequestModel>(TabbedCommandExcute);
        set
        {
            tabbedCommand = value;
        }
    }

    public async void Initialize(INavigationParameters parameters)
    {
        Requests = await GetUserRequests(currentPage);
        // Reads the field that the Requests setter has just assigned.
        IsEmptyRequests = !requests.Any();
    }

    /// <summary>
    /// This is the only setter for currentPage. Every page change in this class goes through it.
    /// </summary>
    public int pageCount
    {
        set
        {
            currentPage = value;
        }
    }

    public bool IsEmptyRequests
    {
        get => isEmptyRequests;
        set
        {
            isEmptyRequests = value;
            RaisePropertyChanged();
        }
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

    public ObservableCollection<UserRequestModel> Requests
    {
        get => requests;
        set
        {
            requests = value;
            RaisePropertyChanged();
        }
    }


    public DelegateCommand RefreshCommand
    {
        get
        {
            return refreshCommand ??= new DelegateCommand(RefreshCommandExcute);
        }
    }

    public DelegateCommand LoadMoreCommand
    {
        get
        {
            return loadMoreCommand ??= new DelegateCommand(LoadMoreCommandExcute);
        }
    }

    public DelegateCommand FilterCommand
    {
        get
        {
            return filterCommand ??= new DelegateCommand(FilterCommandExcute);
        }
    }

    private async void TabbedCommandExcute(UserRequestModel item)
    {
        if (item == null)
            return;
        var parameters = new NavigationParameters { { "RequestInfo", new RequestInfoModel { UserInfo = Settings.Setting.UserInfo } } };
        await OpenRequest(NavigationService, item, parameters);
    }

    /// <summary>
    /// The page that shows its requester a request of each kind (ServiceCode), and the parameter
    /// it reads the request from. Other kinds open on the request details page.
    /// </summary>
    private static readonly Dictionary<string, (string Name, string Key)> RequestPages = new()
    {
        ["Vacation"] = (Screens.ManagerVacationPage, "Task"),
        ["Leave"] = (nameof(RequestLeavePage), "Request"),
        ["FingerPrint"] = (nameof(FingerPrintPage), "data"),
        ["FacilitiesMaintenance"] = ("FacilitiesMaintainancePage", "fromRequest"),
    };

    /// <summary>
    /// Opens one of the user's own requests on the page of its kind, else on the request details
    /// page with these parameters and what its tabs read.
    /// </summary>
    internal static async Task OpenRequest(INavigationService navigation, UserRequestModel item, INavigationParameters parameters)
    {
        await AddDetails(parameters, item.RequestId, new ServiceRequest(item));
        if (RequestPages.TryGetValue(item.ServiceCode ?? "", out var page))
            await navigation.NavigateAsync(page.Name, new NavigationParameters { { page.Key, parameters["Request"] } });
        else
            await navigation.NavigateAsync(Screens.RequestDetailsPage, parameters);
    }

    /// <summary>
    /// Adds what the request details page's tabs read of the request, as the gateway has it (else
    /// as known): its information ("Request"), its stages ("ble") and its guide link ("Guid").
    /// </summary>
    internal static async Task AddDetails(INavigationParameters parameters, string requestId, ServiceRequest known = null)
    {
        var request = await ContainerLocator.Container.Resolve<IUserRequestService>().GetRequest(requestId) as ServiceRequest ?? known;
        parameters.Add("Request", request);
        parameters.Add("ble", request);
        parameters.Add("Guid", request?.GuidUrl);
    }

    private async void RefreshCommandExcute()
    {
        // Refresh replaces the whole list with page 0. Setting IsRefreshing to false afterwards
        // stops the pull-to-refresh indicator.
        pageCount = 0;
        Requests = await GetUserRequests(currentPage);
        IsRefreshing = false;
    }

    private async void LoadMoreCommandExcute()
    {
        // Advances one page per call. For example, after two load-more calls currentPage is 2.
        pageCount = currentPage + 1;
        var requests = await GetUserRequests(currentPage);
        // The local requests holds only the new page, while this.requests is the current list. A
        // new collection is built and assigned, so the view rebinds the whole list.
        Requests = new ObservableCollection<UserRequestModel>(this.requests.Concat(requests).ToList());
    }

    private async void FilterCommandExcute()
    {
        var result = await NavigationService.NavigateAsync($"{nameof(FilterRequestPage)}");
        // The list is reloaded from page 0 only when navigation to the filter page succeeds.
        if (result.Success)
        {
            pageCount = 0;
            Requests = await GetUserRequests(currentPage);
        }
    }

    #region Filter
    private string filterType;
    private string filterStatus;

    /// <summary>
    /// Back from the filter page with its choice ("Type", "Status"; null for any): reloads page 0.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        if (!parameters.ContainsKey("Status"))
            return;
        filterType = parameters.GetValue<string>("Type");
        filterStatus = parameters.GetValue<string>("Status");
        pageCount = 0;
        Requests = await GetUserRequests(currentPage);
        IsEmptyRequests = !requests.Any();
    }

    /// <summary>
    /// One page (from 0) of the user's own requests, with the chosen filter.
    /// </summary>
    private async Task<ObservableCollection<UserRequestModel>> GetUserRequests(int page)
    {
        var list = await userRequestService.GetMyRequests(page + 1, type: filterType, status: filterStatus);
        return new ObservableCollection<UserRequestModel>(list ?? []);
    }
    #endregion
}
