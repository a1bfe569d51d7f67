using InternalMobileMAUI.Converters;
using InternalMobileMAUI.Localization.Resources;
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
    public class VacationCancelationDetailsPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationCancelationService vacationCancelationService;
        private readonly IVacationService vacationService;
        private ServiceRequest request;
        private ServiceRequest tasks;
        private VacationModel vacation;
        private string selectedDate;
        private string note;
        private string approvalStatus;
        private Dictionary<DateTime, DateTime> dates;
        private IdValueModel selectedType;
        private ObservableCollection<IdValueModel> types;

        private bool isStatusIconVisible;
        private bool isBtnCancelVisible;
        private bool isBtnsManagerActionsVisible;
        private bool isNoteVisible;

        private DelegateCommand cmdCancel;
        private DelegateCommand cmdApprove;
        private DelegateCommand cmdReject;

        public async void Initialize(INavigationParameters parameters)
        {
            parameters.TryGetValue("Tasks", out ServiceRequest Tasks);
            parameters.TryGetValue("Request", out ServiceRequest Request);
            this.Tasks = Tasks;
            request = Request;

            // Details are fetched with both the message id and the task's process id, so both
            // parameters must have been passed in.
            var getDetails = await vacationService.GetDetails(Request.MessageId, Tasks.ProcessId);
            // Set before the success check, so the request type is shown even when loading the
            // details fails.
            SelectedType = new IdValueModel(request.RequestType.Name,request.RequestType.NameEng);
            if (getDetails.Success)
            {
                Vacation = getDetails.Data;
            }
            else
            {
                // On failure the method stops here: dates, types, hours, note and visibility flags
                // keep their previous values.
                await ShowFailedMessage(getDetails.ResultMessage);
                return;
            }

            // Needs the loaded vacation, so this must stay after the success branch.
            Dates = VacationDatesCalculator.GenerateFinalDictionary(vacation.FromDate, vacation.ToDate);
            Types = new ObservableCollection<IdValueModel>(VacationConverter.GetAbsencesTypes());
           
            // Stores the span between the specific times in whole minutes, e.g. 08:30 to 12:15
            // gives 225. int.Parse throws if any part is empty or non-numeric.
            vacation.Hours = Convert.ToInt64(new TimeSpan(int.Parse(vacation.SpecificToHour), int.Parse(vacation.SpecificToMinutes), 0)
                            .Subtract(new TimeSpan(int.Parse(vacation.SpecificFromHour), int.Parse(vacation.SpecificFromMinutes), 0)).TotalMinutes);



            // Reads the dates field that the Dates setter just assigned, so this must follow it.
            SelectedDate = DatesConverter.ShowListOfDatesToUser(dates);
            Note = vacation.RequestInfo.Note;

            IsNoteVisible = !IsNotNullOrWhiteSpace(note);

            // All action controls start hidden whatever the request's state.
            IsStatusIconVisible = false;
            IsBtnCancelVisible = false;
            IsBtnsManagerActionsVisible = false;
        }

        public ServiceRequest Request
        {
            set => base.SetProperty(ref request, value);
        }

        public ServiceRequest Tasks
        {
            set => base.SetProperty(ref tasks, value);
        }

        public VacationModel Vacation
        {
            set => base.SetProperty(ref vacation, value);
        }

        public string SelectedDate
        {
            set => base.SetProperty(ref selectedDate, value);
        }

        public string Note
        {
            set => base.SetProperty(ref note, value);
        }

        public Dictionary<DateTime, DateTime> Dates
        {
            set => base.SetProperty(ref dates, value);
        }

        public IdValueModel SelectedType
        {
            set => base.SetProperty(ref selectedType, value);
        }
        public ObservableCollection<IdValueModel> Types
        {
            set => base.SetProperty(ref types, value);
        }

        public bool IsNoteVisible
        {
            set => base.SetProperty(ref isNoteVisible, value);
        }
        public bool IsStatusIconVisible
        {
            set => base.SetProperty(ref isStatusIconVisible, value);
        }
        public bool IsBtnCancelVisible
        {
            set => base.SetProperty(ref isBtnCancelVisible, value);

        }
        public bool IsBtnsManagerActionsVisible
        {
            set => base.SetProperty(ref isBtnsManagerActionsVisible, value);
        }


        #region Actions
        public DelegateCommand CmdCancel
        {
            get => cmdCancel ?? (cmdCancel = new DelegateCommand(SubmitCancelation));
        }
        public DelegateCommand CmdApprove
        {
            get => cmdApprove ?? (cmdApprove = new DelegateCommand(ApproveCancelation));
        }
        public DelegateCommand CmdReject
        {
            get => cmdReject ?? (cmdReject = new DelegateCommand(RejectCancelation));
        }
        #endregion

        #region Logic Methods

        /// <summary>
        /// async void, so callers cannot await it. The page stays open on failure.
        /// </summary>
        private async void ApproveCancelation()
        {
            var message = "APPROVED";
            var parameters = new ServicesRequestMessage
            {
                ProcessActions = new List<ProcessAction>
                {
                    new ProcessAction
                    {
                        // Acts on the task this page was opened with.
                        TaskId = tasks.ProcessId,
                        ActionId = 1,
                        SenderId = App.SenderId
                    }
                },
                Vacation = new VacationModel
                {
                    ReferenceId = vacation.Id,
                    ApprovalStatus = message
                }
            };
            // Call Api
            var approveRequestResult = await vacationCancelationService.Approve(parameters);

            if (approveRequestResult.Success)
            {
                // The local status is changed only after the server accepts, so a failed call
                // leaves the model as it was.
                vacation.ApprovalStatus = message;
                await ShowSucceededMessage();
                // Navigation waits for the message to be dismissed, so the user sees the outcome
                // before leaving.
                await navigationService.GoBackAsync();
            }
            else
            {
                await ShowFailedMessage(approveRequestResult.ResultMessage);
            }
        }

        /// <summary>
        /// Same flow as approval, differing only in the action id, status text and service call.
        /// </summary>
        private async void RejectCancelation()
        {
            var message = "REJECTED";
            var parameters = new ServicesRequestMessage
            {
                ProcessActions = new List<ProcessAction>
                {
                    new ProcessAction
                    {
                        TaskId = tasks.ProcessId,
                        ActionId = 3,
                        SenderId = App.SenderId
                    }
                },
                Vacation = new VacationModel
                {
                    ReferenceId = vacation.Id,
                    ApprovalStatus = message
                }
            };
            // Call Api
            var rejectRequestResult = await vacationCancelationService.Reject(parameters);

            if (rejectRequestResult.Success)
            {
                // Changed only after a successful reject, as in approval.
                vacation.ApprovalStatus = message;
                await ShowSucceededMessage();
                await navigationService.GoBackAsync();
            }
            else
            {
                await ShowFailedMessage(rejectRequestResult.ResultMessage);
            }
        }

        private async void SubmitCancelation()
        {
            // Does nothing when either form date is unset, and shows no message.
            if (FormModel.FormModelVacation.FromDate == default || FormModel.FormModelVacation.ToDate == default)
                return;

            // The dates come from the shared form model, while the times of day come from the
            // loaded vacation.
            var startDateTime = DatesConverter.JoinDateAndTime(FormModel.FormModelVacation.FromDate, vacation.SpecificFromHour, vacation.SpecificFromMinutes);
            var endDateTime = DatesConverter.JoinDateAndTime(FormModel.FormModelVacation.ToDate, vacation.SpecificToHour, vacation.SpecificToMinutes);
            var reason = note;
            ServicesRequestMessage parameters = new ServicesRequestMessage
            {
                ProcessActions = new List<ProcessAction>
                {
                    new ProcessAction
                    {
                        // Sent with task id 0 rather than the opened task's process id.
                        TaskId = 0,
                        ActionId = 1,
                        SenderId = App.SenderId
                    }
                },
                Vacation = new VacationModel
                {
                    ReferenceId = vacation.Id,
                    FromDate = startDateTime,
                    ToDate = endDateTime,
                    Hours = vacation.Hours,
                    UploadFiles = vacation.UploadFiles,
                    Note = reason,
                    SpecificFromHour = vacation.SpecificFromHour,
                    SpecificFromMinutes = vacation.SpecificFromMinutes,
                    SpecificToHour = vacation.SpecificToHour,
                    SpecificToMinutes = vacation.SpecificToMinutes
                }
            };

            var result = await vacationCancelationService.CancelVacation(parameters);
            if (result.Success)
            {
                await ShowSucceededMessage();
                // Unlike approve and reject, success returns to the main tabbed page instead of
                // going back one step.
                await navigationService.SelectTabAsync(nameof(MainTabbedPageParent));
            }
            else
            {
                await ShowFailedMessage(result.ResultMessage);
            }
        }
        
        #endregion
    }
}
