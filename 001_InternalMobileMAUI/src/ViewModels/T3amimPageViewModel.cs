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
            set
            {
                selctedT3amimCommand = value;
            }
        }
        private readonly IT3amimService t3amimService;
        private int pageCount;
        private ObservableCollection<Tamim> t3amim;
        private Tamim selectedT3amim;
        private bool isEmpty;
        private bool isRefreshing;
        #endregion

        #region init
        /// <summary>
        /// Runs once navigation reaches this page and loads the list here. RefreshData is awaited
        /// inside an async void, so the navigation caller does not wait for it.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            await this.RefreshData();
        }
        #endregion

        #region Binding Prop 
        public int PageCount 
        {
            set
            {
                SetProperty(ref pageCount, value);
            }
        }

        public ObservableCollection<Tamim> T3amim
        {
            set
            {
                SetProperty(ref t3amim, value);

            }
        }

        public Tamim SelectedT3amim
        {
            set
            {
                SetProperty(ref selectedT3amim, value);
            }
        }

        public bool IsRefreshing
        {
            set
            {
                SetProperty(ref isRefreshing, value);

            }
        }

        public bool IsEmpty
        {
            set
            {
                SetProperty(ref isEmpty, value);

            }
        }
        #endregion

        #region T3amim selected
        private async void T3amimSelected(object obj)
        {
            NavigationParameters parameters = new NavigationParameters();
            // The details page gets the announcement under this key, so the key must change
            // together with the place that reads it.
            parameters.Add("SelectedT3amim", this.selectedT3amim);
            // A path starting with "/" is absolute in Prism, so the navigation stack is replaced
            // instead of the details page being pushed onto it.
            await NavigationService.NavigateAsync("/NavigationPage/TamimDetailsPage", parameters);
        }
        #endregion

        #region Life cycle
        private DelegateCommand loadMoreCommand;
        private DelegateCommand refreshCommand;
        public DelegateCommand LoadMoreCommand => loadMoreCommand ?? (loadMoreCommand = new DelegateCommand(ExecuteLoadMoreCommand));
        public DelegateCommand RefreshCommand => refreshCommand ?? (refreshCommand = new DelegateCommand(ExecuteRefreshCommand));

        private async void ExecuteLoadMoreCommand()
        {
            // Nothing is loaded until the first refresh has created the list.
            if (t3amim != null)
            {
                // The page number is raised before the request, so when pageCount is 1 the call
                // asks for page 2.
                this.pageCount += 1;
                var data = await t3amimService.Get(this.pageCount);
                if (data != null)
                {
                    if (data.Data.TamimeatInfo != null)
                    {
                        // Items are appended one at a time so the loaded items stay in place and
                        // each new one raises its own change notification.
                        data.Data.TamimeatInfo.ForEach(c => t3amim.Add(c));
                    }
                }
            }
        }

        private async void ExecuteRefreshCommand()
        {
            IsRefreshing = true;
            // IsRefreshing goes true before the list is emptied and false only after RefreshData
            // has finished.
            t3amim.Clear();

            await this.RefreshData();
            IsRefreshing = false;
        }
        #endregion
    }
}
