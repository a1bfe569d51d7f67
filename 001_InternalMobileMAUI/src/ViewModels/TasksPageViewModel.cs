using InternalMobileMAUI.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Lists workflow packages for the task type passed in on navigation, with refresh, stepwise
    /// load-more, a filter page and item details.
    /// </summary>
    public class TasksPageViewModel : ViewModelBase, IInitialize
    {
        private ICommand _SelectedItem;
        public ICommand SelectedItem
        { set => _SelectedItem = value; }
        private DelegateCommand filterCommand;
        private DelegateCommand refreshCommand;
        private DelegateCommand loadMoreCommand;
        private readonly IWorkflowService workflowService;
        private readonly IZentelinService zentelinService;
        private bool inFilterMood;
        private string type;
        private int _pageCount;
        public void Initialize(INavigationParameters parameters)
        {
            // Picks the list: "All" or null loads new packages, "My Requests" loads the user's
            // own, and any other value makes refresh and load-more do nothing.
            type = parameters.GetValue<string>("TaskType");
        }
        public int PageCount
        {
            set => _pageCount = value;
        }
        private bool isEmpty;
        public bool IsEmpty
        {
            set => this.isEmpty = value;
        }
        private bool isRefreshing;
        public bool IsRefreshing
        {
            set => isRefreshing = value;
        }
        private ObservableCollection<Models.UserRequestModel> itemsSource;
        public ObservableCollection<Models.UserRequestModel> ItemsSource
        {
            set => this.itemsSource = value;
        }
        private async void SelectItem(object obj)
        {
            await this.NavigationService
                .NavigateAsync($"{Constants.TaskDetailsPage}");
            // The detail page can read the chosen item under "package" and the whole current list
            // under "pkg".
            Preferences.Set("package", JsonConvert.SerializeObject(obj));
            Preferences.Set("pkg", JsonConvert.SerializeObject(this.itemsSource));
        }
        public DelegateCommand FilterCommand => this.filterCommand ??
            (this.filterCommand = new DelegateCommand(async () =>
               {
                   // Opens the filter page in filter mode as a pushed page rather than a modal.
                   await this.NavigationService.NavigateAsync(Constants.DynamicFilterPage, new NavigationParameters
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
                        // A refresh starts again from the first ten items.
                        this.PageCount = 10;
                        this.ItemsSource = await this.GetNewRequestsAsync();
                        // IsEmpty is true only when the service returned null; an empty list still
                        // counts as not empty.
                        this.IsEmpty = this.itemsSource == null;
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }

                    // Set again after the try/catch so the flags hold whether the fetch succeeded
                    // or threw.
                    this.IsEmpty = this.itemsSource == null;
                    this.IsRefreshing = false;
                }

                else if (this.type == "My Requests")
                {
                    try
                    {
                        this.ItemsSource = await this.GetUserRequests();
                        this.IsEmpty = this.itemsSource == null;
                        this.IsRefreshing = false;
                    }
                    catch (Exception e)
                    {
                        this.IsRefreshing = false;
                        await this.NavigationService.HandleExceptionAsync(e);
                    }

                    this.IsEmpty = this.itemsSource == null;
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
                        // Load-more refetches the whole list with a larger count and replaces it,
                        // so the count runs 10, 20, 30 and the list never appends.
                        this.PageCount = this._pageCount + 10;
                        this.ItemsSource = await this.GetNewRequestsAsync();
                        this.IsEmpty = this.itemsSource == null;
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
                        this.ItemsSource = await this.GetUserRequests();
                        this.IsEmpty = this.itemsSource == null;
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
            var requests = await this.workflowService.GetPkgList(this._pageCount ,TaskPackageType.New);
            // A null result from the service stays null rather than becoming an empty collection.
            return requests == null ? null : new ObservableCollection<Models.UserRequestModel>(requests);
        }

        private async Task<ObservableCollection<Models.UserRequestModel>> GetUserRequests()
        {
            var requests = await this.workflowService.GetPkgList(this._pageCount ,TaskPackageType.Mine);
            return requests == null ? null : new ObservableCollection<Models.UserRequestModel>(requests);
        }
    }
}
