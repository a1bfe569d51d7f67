/*
 * Shows a paged list of Tamim items fetched from IT3amimService, with refresh, load-more and
 * tap-to-open-details. Initialize and RefreshCommand both go through RefreshData, which resets
 * pageCount to 1 and replaces the whole collection with the first page. LoadMoreCommand advances
 * pageCount and appends the next page to that same collection, so pageCount is the cursor the two
 * paths share, and each request asks for PageSize items. Selecting an item navigates to the
 * details screen and passes the selected item's id.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace InternalMobileMAUI.ViewModels
{
    public partial class T3amimPageViewModel : ViewModelBase, IInitialize
    {
        #region Prop
        private ICommand selctedT3amimCommand;
        public ICommand SelctedT3amimCommand
        {
            get => selctedT3amimCommand;
            set
            {
                selctedT3amimCommand = value;
            }
        }
        private readonly IT3amimService t3amimService;
        /// <summary>
        /// Number of the last page requested. RefreshData resets it to 1 and each load-more adds 1,
        /// so after a refresh and two load-mores it is 3.
        /// </summary>
        private int pageCount;
        private ObservableCollection<Tamim> t3amim;
        private Tamim selectedT3amim;
        private bool isEmpty;
        private bool isRefreshing;
        #endregion

        #region init
        public T3amimPageViewModel()
        {
            SelctedT3amimCommand = new DelegateCommand<object>(T3amimSelected);
        }

        /// <summary>
        /// Loads the first page again.
        /// </summary>
        private async Task RefreshData()
        {
            this.pageCount = 1;
            // A null result from the service becomes an empty collection, so T3amim is not null
            // after a refresh. Assigning the property raises a change notification, so the bound
            // list switches to the new collection.
            T3amim = new ObservableCollection<Tamim>(await t3amimService.Get(this.pageCount, PageSize) ?? []);
            // Computed from the first page only; load-more never updates it.
            IsEmpty = t3amim.Count == 0;
        }

        public async void Initialize(INavigationParameters parameters)
        {
            await this.RefreshData();
        }
        #endregion

        #region Binding Prop 
        public int PageCount 
        {
            get => pageCount;
            set
            {
                SetProperty(ref pageCount, value);
            }
        }

        public ObservableCollection<Tamim> T3amim
        {
            get => t3amim;
            set
            {
                SetProperty(ref t3amim, value);

            }
        }

        public Tamim SelectedT3amim
        {
            get => selectedT3amim;
            set
            {
                SetProperty(ref selectedT3amim, value);
            }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                SetProperty(ref isRefreshing, value);

            }
        }

        public bool IsEmpty
        {
            get => isEmpty;
            set
            {
                SetProperty(ref isEmpty, value);

            }
        }
        #endregion

        #region T3amim selected
        /// <summary>
        /// The id comes from selectedT3amim, the bound selection, not from obj, so SelectedT3amim
        /// must already be set when the command runs.
        /// </summary>
        private async void T3amimSelected(object obj)
        {
            NavigationParameters parameters = new NavigationParameters();
            // The details page reads the announcement's id under this key (TamimNavigationParams),
            // so the key must change together with the place that reads it.
            parameters.Add(nameof(TamimNavigationParams.TamimId), this.selectedT3amim.ID.ToString());
            // A relative path, so the details page is pushed onto the stack and Back returns here.
            await NavigationService.NavigateAsync(Screens.T3amimDetails, parameters);
        }
        #endregion

        #region Load more and refresh
        private DelegateCommand loadMoreCommand;
        private DelegateCommand refreshCommand;
        /// <summary>
        /// Both commands are created on first read and then reused.
        /// </summary>
        public DelegateCommand LoadMoreCommand => loadMoreCommand ?? (loadMoreCommand = new DelegateCommand(ExecuteLoadMoreCommand));
        public DelegateCommand RefreshCommand => refreshCommand ?? (refreshCommand = new DelegateCommand(ExecuteRefreshCommand));

        private async void ExecuteLoadMoreCommand()
        {
            // Load-more does nothing until a refresh has created the collection.
            if (t3amim != null)
            {
                // The page number advances before the call, so a null result still moves the
                // cursor and the next load-more asks for the page after it.
                this.pageCount += 1;
                var data = await t3amimService.Get(this.pageCount, PageSize);
                if (data != null)
                {
                    // Items are added one by one to the existing collection, each raising its own
                    // add notification, so the shown list grows in place.
                    data.ToList().ForEach(c => t3amim.Add(c));
                }
            }
        }

        private async void ExecuteRefreshCommand()
        {
            // IsRefreshing stays true while the first page loads. Clearing the old collection
            // empties the shown list before RefreshData replaces it.
            IsRefreshing = true;
            t3amim?.Clear();

            await this.RefreshData();
            IsRefreshing = false;
        }
        #endregion
    }
}
