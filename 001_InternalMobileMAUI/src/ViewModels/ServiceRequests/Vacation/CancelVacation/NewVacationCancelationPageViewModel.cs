/*
 * Lists the current user's vacations that can be cancelled and sends a cancel request for the one
 * the user confirms. Initialize copies seven visibility flags from UserInformationServices and
 * then loads the list from _vacationCancelationService for AppData.UserPV into VacationCanels,
 * with IsBusy set around the load. The cancel command shows a confirmation message. Only its
 * accept action sends the request and then shows a second message with the result. On success,
 * that message's OK goes back a page. Other commands toggle the search area and clear the selected
 * date.
 */
using InternalMobileMAUI.Extensions;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InternalMobileMAUI.Enums;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.Vacation.CancelVacation
{
    public class NewVacationCancelationPageViewModel : ViewModelBase, IInitialize
    {

        /// <summary>
        /// Shared by OnInitialize, which loads the list, and Cancel, which sends the request;
        /// neither checks it for null, so it must be assigned before Initialize runs.
        /// </summary>
        public IVacationCancelationService _vacationCancelationService;
        private ObservableCollection<VacationModel> vacationCanels;
        private bool isSearchVisible;
        private bool isClearDateVisible;
        private string selectedDate;
        private Dictionary<DateTime, DateTime> dates;
        private IdValueModel selectedType;
        private List<IdValueModel> types;

        /// <summary>
        /// The IsName flags are plain auto-properties without SetProperty, filled once from
        /// UserInformationServices at the start of Initialize.
        /// </summary>
        public bool IsName1Visible { get; set; }
        public bool IsName2Visible { get; set; }
        public bool IsName3Visible { get; set; }
        public bool IsName4Visible { get; set; }
        public bool IsName5Visible { get; set; }
        public bool IsName6Visible { get; set; }
        public bool IsName7Visible { get; set; }

        #region VacationCanels
        public ObservableCollection<VacationModel> VacationCanels
        {
            get => vacationCanels;
            set => SetProperty(ref vacationCanels, value);
        }
        #endregion/ VacationCanels

        #region IsSearchVisible
        public bool IsSearchVisible
        {
            get => isSearchVisible;
            set => SetProperty(ref isSearchVisible, value);
        }
        #endregion/ IsSearchVisible

        #region IsClearDateVisible
        public bool IsClearDateVisible
        {
            get => isClearDateVisible;
            set => SetProperty(ref isClearDateVisible, value);
        }
        #endregion/ IsClearDateVisible

        #region SelectedDate
        public string SelectedDate
        {
            get => selectedDate;
            set => SetProperty(ref selectedDate, value);
        }
        #endregion/ SelectedDate

        /// <summary>
        /// Private companion of SelectedDate; CmdClearDate resets both together.
        /// </summary>
        string Date { get; set; }

        #region Dates
        public Dictionary<DateTime, DateTime> Dates
        {
            get => dates;
            set => SetProperty(ref dates, value);
        }
        #endregion/ Dates

        #region SelectedType
        public IdValueModel SelectedType
        {
            get => selectedType;
            set
            {
                SetProperty(ref selectedType, value);
            }
        }

        #endregion/ SelectedType

        #region Types
        public List<IdValueModel> Types
        {
            get => types;
            set => SetProperty(ref types, value);
        }
        #endregion/ Types



        #region CmdSearch

        private DelegateCommand cmdSearch;
        /// <summary>
        /// Built lazily on first read and then reused, so every binding shares one command
        /// instance.
        /// </summary>
        public DelegateCommand CmdSearch => cmdSearch ?? (cmdSearch = new DelegateCommand(async () =>
        {
            await SearchAsync();
        }));

        #endregion
        #region CmdCancel

        private DelegateCommand<VacationModel> cmdCancel;
        /// <summary>
        /// The tapped VacationModel arrives as the command parameter; the bool returned by Cancel
        /// is discarded here.
        /// </summary>
        public DelegateCommand<VacationModel> CmdCancel => cmdCancel ?? (cmdCancel = new DelegateCommand<VacationModel>(async (vacation) =>
        {
            await Cancel(vacation);
        }));

        #endregion

        #region Methods

        /// <summary>
        /// The flags are copied before the await, so they are already set while the vacation list
        /// is still loading.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            IsName1Visible = UserInformationServices.IsName1Visible;
            IsName2Visible = UserInformationServices.IsName2Visible;
            IsName3Visible = UserInformationServices.IsName3Visible;
            IsName4Visible = UserInformationServices.IsName4Visible;
            IsName5Visible = UserInformationServices.IsName5Visible;
            IsName6Visible = UserInformationServices.IsName6Visible;
            IsName7Visible = UserInformationServices.IsName7Visible;
            await OnInitialize(parameters);
        }

        async Task OnInitialize(INavigationParameters parameters)
        {
            // The load runs as a Func<Task> through the OnUiThread extension, so the IsBusy and
            // VacationCanels changes happen inside that call.
            await new Func<Task>(async () =>
            {
                IsBusy = true;
                // A null response or null Data falls back to the empty collection literal, so
                // VacationCanels is never null after loading; for example, a null service result
                // gives a list with zero items.
                VacationCanels = new ObservableCollection<VacationModel>
                (
                    (await _vacationCancelationService.GetEmpCancelableVacation(AppData.UserPV))?.Data ?? []
                );
                IsBusy = false;
            }).OnUiThread();
        }

        #region CmdShowSearch

        private DelegateCommand cmdShowSearch;
        public DelegateCommand CmdShowSearch => cmdShowSearch ?? (cmdShowSearch = new DelegateCommand(() =>
        {
            // Flips IsSearchVisible, so each execution shows the search area if hidden and hides
            // it if shown.
            if (!IsSearchVisible)
            {
                IsSearchVisible = true;
            }
            else
            {
                IsSearchVisible = false;
            }
        }));

        #endregion

        #region CmdClearDate

        private DelegateCommand cmdClearDate;
        /// <summary>
        /// Clears both date values and hides the clear button, returning the date filter to its
        /// unset state.
        /// </summary>
        public DelegateCommand CmdClearDate => cmdClearDate ?? (cmdClearDate = new DelegateCommand(() =>
        {
            SelectedDate = null;
            Date = null;
            IsClearDateVisible = false;
        }));

        #endregion

        /// <summary>
        /// Returns true once the confirmation message has been created, whatever the user later
        /// chooses and whatever the request's outcome.
        /// </summary>
        private async Task<bool> Cancel(VacationModel vacation)
        {
            var message = new ServicesRequestMessage()
            {
                Content = AppResources.AreYouSureToCancelVacation,
                AcceptButtonText = AppResources.Yes,
                CancelButtonText = AppResources.No,
                Submit = new Action(async () =>
                {
                    IsBusy = true;
                    // The request carries only the chosen vacation, wrapped in a new
                    // ServicesRequestMessage.
                    var result = await _vacationCancelationService.SendCancelRequest(new ServicesRequestMessage { Vacation = vacation });
                    // The comparison with true also sends a null result to the failure branch.
                    if (result?.IsSucceeded == true)
                    {
                        // On success the service's own message is shown, and its OK navigates back
                        // so the page is left after a cancellation.
                        var message = new ServicesRequestMessage()
                        {
                            Content = result.Message,
                            AcceptButtonText = AppResources.Ok,
                            Submit = new Action(async () => await NavigationService.GoBackAsync()),
                        };
                        await CreateServicesRequestMessage(message);
                    }
                    else
                    {
                        // If the result or its Message is null, the generic OpreationFail text is
                        // shown instead.
                        var message = new ServicesRequestMessage()
                        {
                            Content = result?.Message ?? AppResources.OpreationFail,
                            AcceptButtonText = AppResources.Ok,
                        };
                        await CreateServicesRequestMessage(message);
                    }
                    // IsBusy is cleared only after the outcome message call has been awaited.
                    IsBusy = false;
                })
            };
            await CreateServicesRequestMessage(message);
            return true;
        }

        async Task SearchAsync()
        {
        }

        #endregion/ Methods
    }
}
