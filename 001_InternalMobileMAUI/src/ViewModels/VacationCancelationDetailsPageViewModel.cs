/*
 * Shows one vacation-cancellation request and lets the user approve it, reject it or send it.
 * Initialize runs first: it re-reads the request passed in by navigation, loads the vacation
 * details for it, and fills the bound properties for dates, type, note and button visibility. The
 * three commands each build a ServicesRequestMessage from the `tasks` and `vacation` fields that
 * Initialize set, so they depend on Initialize having finished. Each command then calls
 * IVacationCancelationService, shows a success or failure message, and navigates back only on
 * success.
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
    public class VacationCancelationDetailsPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationCancelationService vacationCancelationService;
        private readonly IVacationService vacationService;
        private readonly IUserRequestService userRequestService;
        private INavigationService navigationService => NavigationService;
        /// <summary>
        /// After Initialize, this field and `tasks` hold the same object, because both locals are
        /// assigned the one result of GetRequest.
        /// </summary>
        private ServiceRequest request;
        private ServiceRequest tasks;
        private VacationModel vacation;
        private string selectedDate;
        private string note;
        private string approvalStatus;
        /// <summary>
        /// Built by VacationDatesCalculator from the vacation's FromDate and ToDate, then turned
        /// into display text for SelectedDate.
        /// </summary>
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

        /// <summary>
        /// Prism calls this as async void, so it returns at the first await while loading continues
        /// in the background. Bound properties appear as each step completes.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            // TryGetValue leaves a variable null when its key is missing, so the caller may pass
            // either "Tasks" or "Request". The next line prefers Request's id when both are
            // present.
            parameters.TryGetValue("Tasks", out ServiceRequest Tasks);
            parameters.TryGetValue("Request", out ServiceRequest Request);
            // Both are read again as the gateway has the request now.
            Tasks = Request = await userRequestService.GetRequest((Request ?? Tasks).RequestId) as ServiceRequest ?? Request ?? Tasks;
            // This line goes through the Tasks setter and raises a change notification. The next
            // line writes the `request` field directly, so the Request property raises none.
            this.Tasks = Tasks;
            request = Request;

            // The details are looked up by the request's MessageId, not its RequestId.
            // SelectedType is set from the request's type names whether or not this call succeeds.
            var getDetails = await vacationCancelationService.GetCancelRequestDetails(Request.MessageId);
            SelectedType = new IdValueModel(request.RequestType.Name,request.RequestType.NameEng);
            // On failure the method shows the server message and stops. Dates, Types, Note and the
            // visibility flags then keep their defaults, so every flag stays false.
            if (getDetails?.Success == true)
            {
                Vacation = getDetails.Data;
            }
            else
            {
                await ShowFailedMessage(getDetails?.Message);
                return;
            }

            Dates = VacationDatesCalculator.GenerateFinalDictionary(vacation.FromDate, vacation.ToDate);
            Types = new ObservableCollection<IdValueModel>(VacationConverter.GetAbsencesTypes());
           
            // Hours is the span in minutes from the start time to the end time. For example, 08:30
            // to 12:15 gives 12:15 − 08:30 = 225. An end time earlier than the start gives a
            // negative value. Each of the four strings must parse as an integer, or int.Parse
            // throws.
            vacation.Hours = Convert.ToInt64(new TimeSpan(int.Parse(vacation.SpecificToHour), int.Parse(vacation.SpecificToMinutes), 0)
                            .Subtract(new TimeSpan(int.Parse(vacation.SpecificFromHour), int.Parse(vacation.SpecificFromMinutes), 0)).TotalMinutes);



            // The display text comes from the same dictionary stored in Dates above, so the two
            // always agree.
            SelectedDate = DatesConverter.ShowListOfDatesToUser(dates);
            Note = vacation.RequestInfo.Note;

            // The note is shown only when it has at least one non-whitespace character.
            IsNoteVisible = IsNotNullOrWhiteSpace(note);

            // The manager's actions show when the request waits for the one looking at it.
            IsStatusIconVisible = false;
            IsBtnCancelVisible = false;
            IsBtnsManagerActionsVisible = tasks.IsMeTheApprover();
        }

        private static bool IsNotNullOrWhiteSpace(string text) => !string.IsNullOrWhiteSpace(text);

        public ServiceRequest Request
        {
            get => request;
            set => base.SetProperty(ref request, value);
        }

        public ServiceRequest Tasks
        {
            get => tasks;
            set => base.SetProperty(ref tasks, value);
        }

        public VacationModel Vacation
        {
            get => vacation;
            set => base.SetProperty(ref vacation, value);
        }

        public string SelectedDate
        {
            get => selectedDate;
            set => base.SetProperty(ref selectedDate, value);
        }

        public string Note
        {
            get => note;
            set => base.SetProperty(ref note, value);
        }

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
        public ObservableCollection<IdValueModel> Types
        {
            get => types;
            set => base.SetProperty(ref types, value);
        }

        public bool IsNoteVisible
        {
            get => isNoteVisible;
            set => base.SetProperty(ref isNoteVisible, value);
        }
        public bool IsStatusIconVisible
        {
            get => isStatusIconVisible;
            set => base.SetProperty(ref isStatusIconVisible, value);
        }
        public bool IsBtnCancelVisible
        {
            get => isBtnCancelVisible;
            set => base.SetProperty(ref isBtnCancelVisible, value);

        }
        public bool IsBtnsManagerActionsVisible
        {
            get => isBtnsManagerActionsVisible;
            set => base.SetProperty(ref isBtnsManagerActionsVisible, value);
        }


        #region Actions
        /// <summary>
        /// Each command is created on its first read and cached in its backing field, so bindings
        /// always get the same instance.
        /// </summary>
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
        /// Sends action 1 against the task's ProcessId, with the vacation id and status "APPROVED".
        /// Only on success is the local vacation's ApprovalStatus updated before going back. On
        /// failure the page stays open, and the message is null when the service returned nothing.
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

            if (approveRequestResult?.Success == true)
            {
                vacation.ApprovalStatus = message;
                await ShowSucceededMessage();
                await navigationService.GoBackAsync();
            }
            else
            {
                await ShowFailedMessage(approveRequestResult?.Message);
            }
        }

        /// <summary>
        /// Built the same way as the approval, but with action 3 and status "REJECTED", sent to
        /// RejectByDirectManager.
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
            var rejectRequestResult = await vacationCancelationService.RejectByDirectManager(parameters);

            if (rejectRequestResult?.Success == true)
            {
                vacation.ApprovalStatus = message;
                await ShowSucceededMessage();
                await navigationService.GoBackAsync();
            }
            else
            {
                await ShowFailedMessage(rejectRequestResult?.Message);
            }
        }

        /// <summary>
        /// The dates come from the static FormModel.FormModelVacation, not from this page's
        /// vacation. If either date is still default, the method returns without sending anything
        /// or showing any message.
        /// </summary>
        private async void SubmitCancelation()
        {
            if (FormModel.FormModelVacation.FromDate == default || FormModel.FormModelVacation.ToDate == default)
                return;

            // JoinDateAndTime joins each form date with the vacation's hour and minute strings, so
            // the time of day comes from the loaded vacation.
            var startDateTime = DatesConverter.JoinDateAndTime(FormModel.FormModelVacation.FromDate, vacation.SpecificFromHour, vacation.SpecificFromMinutes);
            var endDateTime = DatesConverter.JoinDateAndTime(FormModel.FormModelVacation.ToDate, vacation.SpecificToHour, vacation.SpecificToMinutes);
            // This uses the same action 1 as the approval but carries the full vacation data plus
            // the page's current Note, and it goes to SendCancelRequest instead.
            ServicesRequestMessage parameters = new ServicesRequestMessage
            {
                ProcessActions = new List<ProcessAction>
                {
                    new ProcessAction
                    {
                        TaskId = tasks.ProcessId,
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
                    Note = note,
                    SpecificFromHour = vacation.SpecificFromHour,
                    SpecificFromMinutes = vacation.SpecificFromMinutes,
                    SpecificToHour = vacation.SpecificToHour,
                    SpecificToMinutes = vacation.SpecificToMinutes
                }
            };

            var result = await vacationCancelationService.SendCancelRequest(parameters);
            if (result?.Success == true)
            {
                await ShowSucceededMessage();
                await navigationService.GoBackAsync();
            }
            else
            {
                await ShowFailedMessage(result?.Message);
            }
        }
        
        #endregion
    }
}
