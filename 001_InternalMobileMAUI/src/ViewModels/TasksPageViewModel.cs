/*
 * Lists task packages of one kind from the workflow service, narrows them by an optional type and
 * status filter, and opens a matching detail page when a task is picked. Initialize stores the
 * kind and runs the refresh. The filter page sends its choice back through OnNavigatedTo, which
 * stores it and refreshes again. Refresh and load-more both rebuild ItemsSource from GetPkgList
 * and differ only in the count they request. Both keep IsEmpty and IsRefreshing in step with the
 * result.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace InternalMobileMAUI.ViewModels
{
    public class TasksPageViewModel : ViewModelBase, IInitialize
    {
        private ICommand _SelectedItem;
        public ICommand SelectedItem
        { get => _SelectedItem ??= new DelegateCommand<object>(SelectItem); set => _SelectedItem = value; }
        private DelegateCommand filterCommand;
        private DelegateCommand refreshCommand;
        private DelegateCommand loadMoreCommand;
        private readonly IWorkflowService workflowService;
        private readonly IZentelinService zentelinService;
        private bool inFilterMood;
        private string type;
        /// <summary>
        /// The number of packages requested from the service. Refresh resets it to 10 and each
        /// load-more adds 10, so the whole list is fetched again at the larger size rather than
        /// appended to.
        /// </summary>
        private int _pageCount;
        public void Initialize(INavigationParameters parameters)
        {
            // "All" or a missing value (null) selects new packages, and "My Requests" selects the
            // user's own. Any other value makes refresh and load-more do nothing.
            type = parameters.GetValue<string>("TaskType");
            RefreshCommand.Execute();
        }
        public int PageCount
        {
            get => _pageCount;
            set { _pageCount = value; RaisePropertyChanged(); }
        }
        private bool isEmpty;
        public bool IsEmpty
        {
            get => isEmpty;
            set { this.isEmpty = value; RaisePropertyChanged(); }
        }
        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set { isRefreshing = value; RaisePropertyChanged(); }
        }
        private ObservableCollection<Models.UserRequestModel> itemsSource;
        public ObservableCollection<Models.UserRequestModel> ItemsSource
        {
            get => itemsSource;
            set { this.itemsSource = value; RaisePropertyChanged(); }
        }
        private async void SelectItem(object item)
        {
            // Both the selected item and the whole current list are written as JSON, even when no
            // page is opened below.
            Preferences.Set("package", JsonConvert.SerializeObject(item));
            Preferences.Set("pkg", JsonConvert.SerializeObject(this.itemsSource));
            // Navigation happens only when the item is a ServiceRequest whose ServiceCode (null
            // treated as "") has an entry in TaskPages. The task is passed under that page's key
            // and its ReqGuid under "Guid".
            if (item is ServiceRequest task && TaskPages.TryGetValue(task.ServiceCode ?? "", out var page))
                await this.NavigationService
                    .NavigateAsync(page.Name, new NavigationParameters { { page.Key, task }, { "Guid", task.ReqGuid } });
        }
        public DelegateCommand FilterCommand => this.filterCommand ??
            (this.filterCommand = new DelegateCommand(async () =>
               {
                   // Opens the filter page without modal navigation and with filterMode set to
                   // true. Its choice comes back through OnNavigatedTo.
                   await this.NavigationService.NavigateAsync(nameof(FilterRequestPage), new NavigationParameters
                    {
                        { "filterMode", true },
                        { KnownNavigationParameters.UseModalNavigation, false }
                    });

               }));
        public DelegateCommand RefreshCommand => this.refreshCommand ??
            (this.refreshCommand = new DelegateCommand(async () =>
            {
                if (this.type == "All" || this.type == null)
                {
                    try
                    {
                        // Resetting to 10 drops any batches added by load-more, so a refresh
                        // starts again from the first batch.
                        this.PageCount = 10;
                        this.ItemsSource = await this.GetNewRequestsAsync();
                        // IsEmpty is true when the service returned null or an empty list.
                        this.IsEmpty = !(this.itemsSource?.Count > 0);
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }

                    // These lines also run after the catch. When the fetch throws, ItemsSource
                    // keeps the previous list, so IsEmpty reflects that list.
                    this.IsEmpty = !(this.itemsSource?.Count > 0);
                    this.IsRefreshing = false;
                }

                else if (this.type == "My Requests")
                {
                    try
                    {
                        this.ItemsSource = await this.GetUserRequests();
                        this.IsEmpty = !(this.itemsSource?.Count > 0);
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }

                    this.IsEmpty = !(this.itemsSource?.Count > 0);
                    this.IsRefreshing = false;
                }

            }));
        public DelegateCommand LoadMoreCommand => this.loadMoreCommand ??
            (this.loadMoreCommand = new DelegateCommand(async () =>
            {
                if (this.type == "All" || this.type == null)
                {
                    try
                    {
                        // Example: after a refresh sets the count to 10, the first load-more asks
                        // for 20 and the second for 30. Each returned list replaces ItemsSource
                        // whole.
                        this.PageCount = this._pageCount + 10;
                        this.ItemsSource = await this.GetNewRequestsAsync();
                        this.IsEmpty = !(this.itemsSource?.Count > 0);
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }

                }
                else if (this.type == "My Requests")
                {
                    try
                    {
                        this.PageCount = this._pageCount + 10;
                        this.ItemsSource = await this.GetUserRequests();
                        this.IsEmpty = !(this.itemsSource?.Count > 0);
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }
                }

            }));
        private async Task<ObservableCollection<Models.UserRequestModel>> GetNewRequestsAsync()
        {
            // A null from the service is passed on as null, and the callers turn that into IsEmpty
            // being true. Otherwise only packages passing Matches are kept, so a filter can leave
            // fewer items than the count requested.
            var requests = await this.workflowService.GetPkgList(this._pageCount ,TaskPackageType.New);
            return requests == null ? null : new ObservableCollection<Models.UserRequestModel>(requests.Where(Matches));
        }

        private async Task<ObservableCollection<Models.UserRequestModel>> GetUserRequests()
        {
            var requests = await this.workflowService.GetPkgList(this._pageCount ,TaskPackageType.Mine);
            return requests == null ? null : new ObservableCollection<Models.UserRequestModel>(requests.Where(Matches));
        }

        #region Task pages and filter
        /// <summary>
        /// The page that acts on a task of each kind (ServiceCode), and the parameter it reads the task from.
        /// </summary>
        private static readonly Dictionary<string, (string Name, string Key)> TaskPages = new()
        {
            ["Vacation"] = (Screens.ManagerVacationPage, "Task"),
            ["Leave"] = (Screens.ManagerLeavePage, "Task"),
            ["FingerPrint"] = (Screens.ManagerFingerPrintPage, "data"),
            ["VacationCancelation"] = ("VacationCancelationDetailsPage", "Tasks"),
            ["FacilitiesMaintenance"] = ("FacilitiesMaintainancePage", "From"),
            ["TechnicalSupport"] = ("NewTechnicalSupportTeamBranchPage", "Task"),
            ["ManagementSupport"] = ("NewTechnicalSupportTeamBranchPage", "Task"),
            ["Task"] = (Screens.TaskRequest, "Request"),
        };
        /// <summary>
        /// Set only by OnNavigatedTo and kept for every later refresh and load-more. A null value
        /// puts no restriction on that field.
        /// </summary>
        private string filterType;
        private string filterStatus;

        /// <summary>
        /// Back from the filter page with its choice ("Type", "Status"; null for any): reloads the list.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Navigations that carry no "Status" parameter leave the filter and the list as they
            // are.
            if (!parameters.ContainsKey("Status"))
                return;
            filterType = parameters.GetValue<string>("Type");
            filterStatus = parameters.GetValue<string>("Status");
            RefreshCommand.Execute();
        }

        /// <summary>
        /// Example: with filterType "Leave" and filterStatus null, every task whose ServiceType is
        /// "Leave" is kept, whatever its status. Both checks use exact, case-sensitive string
        /// equality.
        /// </summary>
        private bool Matches(UserRequestModel task) =>
            (filterType == null || task.ServiceType == filterType) && (filterStatus == null || task.Status == filterStatus);
        #endregion
    }
}
