/*
 * Loads one vacation request and shows it for approval, resubmission or cancellation. Initialize
 * fetches the generic request by the "RequestId" navigation value and takes its RequestId as the
 * vacation number. It then fetches the vacation details and copies them into bindable properties,
 * each raising change notification. Submit, Resend and Cancel build their ServicesRequestMessage
 * from the request field and vacationNO, so they depend on Initialize having finished. Each
 * command sends its message through IVacationService and then opens the message screen with the
 * service's reply or a failure text.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    public class VacationViewPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationService vacationService;
        private readonly IUserRequestService userRequestService;
        /// <summary>
        /// Starts as an empty ServiceRequest, and Initialize replaces it through Request. Until
        /// then Submit, Resend and Cancel would read the empty object's WorkflowRequestId.
        /// </summary>
        private ServiceRequest request = new ServiceRequest();
        private RequestStatus requestStatus;
        /// <summary>
        /// Holds an empty string until the details load, then whatever Notes the service returns.
        /// </summary>
        private string notes = string.Empty;

        private string vacationNO;
        private string vacationStartDate;
        private string vacationEndDate;
        private string vacationDuration;
        private string returnToWorkDate;
        private string statusIcon;
        private string statusColor;
        private string statusTitle;
        private bool isSubmitVisible;
        private bool isCancelVisible;
        private bool isEmpDeductedVisible;
        private bool isIconVisible;
        private bool isContinueVisible;
        private VacationView vacationDetails;
        private IEnumerable<VacationSelectedSubtituteEmp> employees;
        private IEnumerable<VacationBalance> deductedVacstionBalance;
        private DelegateCommand submitCommand;
        private DelegateCommand resendCmd;
        private DelegateCommand cancelCommand;

        public VacationViewPageViewModel(IVacationService vacationService, IUserRequestService userRequestService)
        {
            this.vacationService = vacationService;
            this.userRequestService = userRequestService;
            // The commands are bound before any data exists, and each reads request and vacationNO
            // only when run.
            SubmitCommand = new DelegateCommand(Submit);
            ResendCmd = new DelegateCommand(Resend);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Prism cannot await an async void method, so navigation finishes first and
        /// VacationDetails fills in later through change notification. The page is opened with the
        /// request's number as "RequestId"; the actions shown follow the request's step and who
        /// is looking at it.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            var model = await userRequestService.GetRequest(parameters.GetValue<string>("RequestId"));
            Request = model as ServiceRequest;
            // The request's RequestId is used as the vacation number. The details fetch uses it,
            // and all three commands send it as TransNo or as the first argument.
            VacationNO = model.RequestId;

            // Reads the vacationNO field that the VacationNO setter assigned on the line before,
            // so these two steps must stay in this order.
            VacationDetails = await vacationService.GetDetails(vacationNO);
            VacationStartDate = vacationDetails.VacationStartDate;
            VacationEndDate = vacationDetails.VacationEndDate;
            VacationDuration = vacationDetails.VacationDuration;
            ReturnToWorkDate = vacationDetails.ReturnToWorkDate;
            StatusTitle = vacationDetails.RequestStatus;
            Notes = vacationDetails.Notes;
            Employees = vacationDetails.SelectedEmpList;
            DeductedVacstionBalance = vacationDetails.deductedVacstionBalance;
            // Turned on for every loaded request, unlike the three visibility flags below, which
            // depend on the viewer.
            IsEmpDeductedVisible = true;
            // True when the signed-in user is the one who raised the request. It gates Cancel and
            // Continue but not Submit.
            var mine = request.RequesterId == CurrentInfo.UserID;
            // Approve is shown by the request's own check, whoever raised it.
            IsSubmitVisible = request.IsMeTheApprover();
            // The pattern binds tighter than &&, so this reads mine && (status is "1" or "3"). The
            // requester of a status "3" request sees Cancel and Continue, the requester of a
            // status "1" request sees only Cancel, and anyone else sees neither.
            IsCancelVisible = mine && request.CurrentStatus is "1" or "3";
            IsContinueVisible = mine && request.CurrentStatus == "3";
        }
        /// <summary>
        /// Write-only: bound views get only the change notification, while Initialize and the
        /// commands use the request field directly.
        /// </summary>
        public ServiceRequest Request
        {
            set
            {
                request = value; OnPropertyChanged(nameof(Request));
            }
        }
        private RequestStatus RequestStatus
        {
            set { requestStatus = value; OnPropertyChanged(nameof(RequestStatus)); }
        }
        public string Notes
        {
            get => notes;
            set { notes = value;OnPropertyChanged(nameof(Notes)); }
        }
        public string VacationNO
        {
            get => vacationNO;
            set { vacationNO = value; OnPropertyChanged(nameof(VacationNO)); }
        }
        public string VacationStartDate
        { 
            get => vacationStartDate;
            set { vacationStartDate = value; OnPropertyChanged(nameof(VacationStartDate)); }
        }
        public string VacationEndDate
        {
            get => vacationEndDate;
            set { vacationEndDate = value; OnPropertyChanged(nameof(VacationEndDate)); }
        }
        public string VacationDuration
        {
            get => vacationDuration;
            set { vacationDuration = value; OnPropertyChanged(nameof(VacationDuration)); }
        }
        public string ReturnToWorkDate
        {
            get => returnToWorkDate;
            set { returnToWorkDate = value; OnPropertyChanged(nameof(ReturnToWorkDate)); }
        }
        public string StatusIcon
        {
            get => statusIcon;
            set { statusIcon = value; OnPropertyChanged(nameof(StatusIcon)); }
        }
        public string StatusColor
        {
            get => statusColor;
            set { statusColor = value; OnPropertyChanged(nameof(StatusColor)); }
        }
        public string StatusTitle
        {
            get => statusTitle;
            set { statusTitle = value; OnPropertyChanged(nameof(StatusTitle)); }
        }
        public bool IsSubmitVisible
        {
            get => isSubmitVisible;
            set { isSubmitVisible = value; OnPropertyChanged(nameof(IsSubmitVisible)); }
        }
        public bool IsCancelVisible
        {
            get => isCancelVisible;
            set
            {
                isCancelVisible = value; OnPropertyChanged(nameof(IsCancelVisible));
            }
        }
        public bool IsEmpDeductedVisible
        {
            get => isEmpDeductedVisible;
            set { isEmpDeductedVisible = value; OnPropertyChanged(nameof(IsEmpDeductedVisible)); }
        }
        public bool IsIconVisible
        {
            get => isIconVisible;
            set { isIconVisible = value; OnPropertyChanged(nameof(IsIconVisible)); }
        }
        public bool IsContinueVisible
        {
            get => isContinueVisible;
            set { isContinueVisible = value; OnPropertyChanged(nameof(IsContinueVisible)); }
        }
        public VacationView VacationDetails
        {
            get => vacationDetails;
            set { vacationDetails = value; OnPropertyChanged(nameof(VacationDetails)); }
        }
        public IEnumerable<VacationSelectedSubtituteEmp> Employees
        {
            get => employees;
            set { employees = value; OnPropertyChanged(nameof(Employees)); }
        }
        public IEnumerable<VacationBalance> DeductedVacstionBalance
        {
            get => deductedVacstionBalance;
            set { deductedVacstionBalance = value; OnPropertyChanged(nameof(DeductedVacstionBalance)); }
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand ResendCmd { get; }
        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// Approves the request with action "Approve" for the "NewVacation" type. The message
        /// carries the vacation number, the workflow id, the user's email and a confirmation text,
        /// in Arabic when Language is "ar" and in English for any other value.
        /// </summary>
        private async void Submit()
        {
            ServicesRequestMessage submitRequestMessage = new ServicesRequestMessage(
                vacationNO, request.WorkflowRequestId, UserInfo.Default.Email, UserInfo.Default.Language == "ar" ? "تم قبول طلب الإجازة" : "Your request has been approved and a Leave No has been allocated",
                "Approve", "NewVacation");
            var message = await vacationService.Approve(submitRequestMessage);
            // The message screen always opens. It shows the service's Message, or the localized
            // failure text when the reply or its Message is null.
            await NavigationService.NavigateAsync(Screens.Message, new NavigationParameters { { "msg", message?.Message ?? AppResources.OpreationFail } });
        }

        /// <summary>
        /// Sends the request back as modified, with IsResent set and an empty body. ProfessionNo
        /// passes through ToInt and back to a string before sending.
        /// </summary>
        private async void Resend()
        {
            ServicesRequestMessage resendMessage = new ServicesRequestMessage
            {
                TransNo = vacationNO,
                RequestType = "Vacation",
                WorkflowRequestId =request.WorkflowRequestId,
                Email = UserInfo.Default.Email,
                Language = UserInfo.Default.Language,
                ProfessionNo = UserInfo.Default.ProfessionNo.ToInt().ToString(),
                MessageBody ="",
                IsResent = true,
                Action = "Modify"
            };

            var message = await vacationService.ReSendRequest(resendMessage);
            // Same reply handling as Submit: the result screen opens whatever the service
            // returned.
            await NavigationService.NavigateAsync(Screens.Message, new NavigationParameters { { "msg", message?.Message ?? AppResources.OpreationFail } });
        }

        private async void Cancel()
        {
            // Its body is fixed English text whatever Language holds.
            ServicesRequestMessage cancelMessage = new ServicesRequestMessage
            {
                TransNo = vacationNO,
                RequestType = "Vacation",
                WorkflowRequestId = request.WorkflowRequestId,
                Email = UserInfo.Default.Email,
                Language = UserInfo.Default.Language,
                ProfessionNo = UserInfo.Default.ProfessionNo.ToInt().ToString(),
                MessageBody = "Your Vacation Request has been successfully cancelled.",
                Action = "Cancel"
            };

            // Unlike Resend, IsResent is not set here and the action is "Cancel". The reply is
            // shown the same way as for the other commands.
            var message = await vacationService.CancelRequest(cancelMessage);
            await NavigationService.NavigateAsync(Screens.Message, new NavigationParameters { { "msg", message?.Message ?? AppResources.OpreationFail } });

        }
        
    }
}
