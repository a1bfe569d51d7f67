/*
 * Lists the current user's vacations that can be cancelled, along with the vacation types offered
 * for searching. Initialize loads both lists and then selects the first type. CmdCancel sends a
 * cancel request for the tapped vacation and, on success, updates that item in place. The
 * remaining commands only toggle the search panel and clear the date text.
 */
using InternalMobileMAUI.Converters;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.ViewModels
{
    public partial class VacationCancelationPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationCancelationService vacationCancelationService;
        private ObservableCollection<VacationModel> vacationCanels;

        bool isSearchVisible;
        bool isClearDateVisible;
        private string selectedDate;
        private Dictionary<DateTime, DateTime> dates;
        private IdValueModel selectedType;
        private List<IdValueModel> types;

        private DelegateCommand cmdSearch;
        private DelegateCommand<VacationModel> cmdCancel;
        private DelegateCommand cmdShowSearch;
        private DelegateCommand cmdClearDate;

        public async void Initialize(INavigationParameters parameters)
        {
            await GetVacationCancelations();
            // This assumes the types list loaded with at least one entry, because index 0 is read
            // without a check.
            SelectedType = types[0];
        }

        /// <summary>
        /// Loads the employee's cancellable vacations and the vacation types to search by.
        /// </summary>
        private async Task GetVacationCancelations()
        {
            // The list is loaded for CurrentInfo.UserPV. If the result or its Data is null, the
            // collection expression gives an empty list, so VacationCanels is never null after
            // this.
            VacationCanels = (await vacationCancelationService.GetEmpCancelableVacation(CurrentInfo.UserPV))?.Data ?? [];
            // Each Key/Value pair becomes an IdValueModel. If the result or its Data is null,
            // Types is set to null instead.
            Types = (await vacationCancelationService.GetVacationTypes())?.Data?.Select(type => new IdValueModel(type.Key, type.Value)).ToList();
        }

        public ObservableCollection<VacationModel> VacationCanels
        {
            get => vacationCanels;
            set => base.SetProperty(ref vacationCanels, value);
        }

        public bool IsSearchVisible
        {
            get => isSearchVisible;
            set => base.SetProperty(ref isSearchVisible, value);
        }

        public bool IsClearDateVisible
        {
            get => isClearDateVisible;
            set => base.SetProperty(ref isClearDateVisible, value);
        }

        public string SelectedDate
        {
            get => selectedDate;
            set => base.SetProperty(ref selectedDate, value);
        }

        /// <summary>
        /// Parses the selected date text into a list and formats it back into a single string,
        /// taking whatever DatesConverter does with an empty string.
        /// </summary>
        private string Date => DatesConverter.GetListOfDatesAsString(DatesConverter.StringDateToArrayList(selectedDate));

        public Dictionary<DateTime, DateTime> Dates
        {
            get => dates;
            set => base.SetProperty(ref dates, value);
        }

        public IdValueModel SelectedType
        {
            get => selectedType;
            set => base.SetProperty(ref selectedType, value);
        }
        public List<IdValueModel> Types
        {
            get => types;
            set => base.SetProperty(ref types, value);
        }

        #region Actions
        public DelegateCommand CmdSearch
        {
            get => cmdSearch ?? (cmdSearch = new DelegateCommand(Search));
        }
        public DelegateCommand<VacationModel> CmdCancel
        {
            get => cmdCancel ?? (cmdCancel = new DelegateCommand<VacationModel>(CancelVacation));
        }
        public DelegateCommand CmdShowSearch
        {
            get => cmdShowSearch ?? (cmdShowSearch = new DelegateCommand(ShowSearch));
        }
        public DelegateCommand CmdClearDate
        {
            get => cmdClearDate ?? (cmdClearDate = new DelegateCommand(ClearDate));
        }
        #endregion

        #region Logic Methods

        /// <summary>
        /// Only the vacation itself is sent, with no ProcessActions. This differs from the details
        /// page, which sends a task action.
        /// </summary>
        private async void CancelVacation(VacationModel vacation)
        {
            var result = await vacationCancelationService.SendCancelRequest(new ServicesRequestMessage { Vacation = vacation });
            if (result?.Success == true)
            {
                // On success the item is changed in place: its status becomes the localized
                // APPROVECANCEL text, and its CreateRequest flag is flipped from its current
                // value.
                vacation.ApprovalStatus = AppResources.APPROVECANCEL;
                vacation.CreateRequest = !vacation.CreateRequest;
                await ShowSucceededMessage();
            }
            else
            {
                await ShowFailedMessage(result?.Message);
            }

        }

        /// <summary>
        /// Each call flips the flag, so the search panel opens and closes on alternate taps.
        /// </summary>
        private void ShowSearch()
        {
            IsSearchVisible = !isSearchVisible;
        }

        /// <summary>
        /// Clears the date text and hides the clear button together, so the button shows only while
        /// a date is set.
        /// </summary>
        private void ClearDate()
        {
            SelectedDate = string.Empty;
            IsClearDateVisible = false;
        }


        private async void Search()
        {

        }
        #endregion
    }
}
