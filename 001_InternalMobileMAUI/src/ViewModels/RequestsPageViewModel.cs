using System.Collections.ObjectModel;
using System.Linq;
using EserviceApp.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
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
        set
        {
            tabbedCommand = value;
        }
    }

    public async void Initialize(INavigationParameters parameters)
    {
        Requests = await GetUserTasks(currentPage);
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
        set
        {
            isEmptyRequests = value;
            RaisePropertyChanged();
        }
    }

    public bool IsRefreshing
    {
        set
        {
            isRefreshing = value;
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
        await NavigationService.NavigateAsync($"{nameof(DetailRequestPage)}");
    }

    private async void RefreshCommandExcute()
    {
        // Refresh replaces the whole list with page 0. Setting IsRefreshing to false afterwards
        // stops the pull-to-refresh indicator.
        pageCount = 0;
        Requests = await GetUserTasks(currentPage);
        IsRefreshing = false;
    }

    private async void LoadMoreCommandExcute()
    {
        // Advances one page per call. For example, after two load-more calls currentPage is 2.
        pageCount = currentPage + 1;
        var requests = await GetUserTasks(currentPage);
        // The local requests holds only the new page, while this.requests is the current list. A
        // new collection is built and assigned, so the view rebinds the whole list.
        Requests = new ObservableCollection<UserRequestModel>(this.requests.Concat(requests).ToList());
    }

    private async void FilterCommandExcute()
    {
        var result = await NavigationService.NavigateAsync($"{nameof(FilterRequestPage)}");
        // The list is reloaded from page 0 only when navigation to the filter page succeeds.
        var region = result.Success;

        if (region)
        {
            pageCount = 0;
            Requests = await GetUserTasks(currentPage);
        }
    }
}
