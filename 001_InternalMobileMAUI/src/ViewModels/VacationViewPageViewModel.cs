using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Pages;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Services.EmployeeServices;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Shows one leave request and sends an approve, resend or cancel action for it. Each action
    /// ends by navigating to RequestResult with the service's success flag and message.
    /// </summary>
    public class VacationViewPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationService vacationService;
        private readonly IUserRequestService userRequestService;
        private ServiceRequest request = new ServiceRequest();
        private RequestStatus requestStatus;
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
            SubmitCommand = new DelegateCommand(Submit);
            ResendCmd = new DelegateCommand(Resend);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Prism cannot await an async void method, so navigation finishes first and
        /// VacationDetails fills in later through change notification. The awaited model is not
        /// used afterwards.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            var model = await userRequestService.GetUserRequest(parameters);
            // The leave number comes from UserInfo.Default, not from the navigation parameters. It
            // is written to the field directly, so no VacationNO change notification is raised.
            vacationNO = UserInfo.Default.VacationNo.ToString();

            // int.Parse accepts only a plain integer string; any other text throws here.
            VacationDetails = await vacationService.GetVacationById(int.Parse(vacationNO));
        }
        /// <summary>
        /// Write-only. The value is read back only through the request field, whose
        /// WorkflowRequestId goes into the Approve and Resend messages. If it is never set, that
        /// field still holds the empty instance created at its declaration.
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
            set { notes = value;OnPropertyChanged(nameof(Notes)); }
        }
        public string VacationNO
        {
            set { vacationNO = value; OnPropertyChanged(nameof(VacationNO)); }
        }
        public string VacationStartDate
        { 
            set { vacationStartDate = value; OnPropertyChanged(nameof(VacationStartDate)); }
        }
        public string VacationEndDate
        {
            set { vacationEndDate = value; OnPropertyChanged(nameof(VacationEndDate)); }
        }
        public string VacationDuration
        {
            set { vacationDuration = value; OnPropertyChanged(nameof(VacationDuration)); }
        }
        public string ReturnToWorkDate
        {
            set { returnToWorkDate = value; OnPropertyChanged(nameof(ReturnToWorkDate)); }
        }
        public string StatusIcon
        {
            set { statusIcon = value; OnPropertyChanged(nameof(StatusIcon)); }
        }
        public string StatusColor
        {
            set { statusColor = value; OnPropertyChanged(nameof(StatusColor)); }
        }
        public string StatusTitle
        {
            set { statusTitle = value; OnPropertyChanged(nameof(StatusTitle)); }
        }
        public bool IsSubmitVisible
        {
            set { isSubmitVisible = value; OnPropertyChanged(nameof(IsSubmitVisible)); }
        }
        public bool IsCancelVisible
        {
            set
            {
                isCancelVisible = value; OnPropertyChanged(nameof(IsCancelVisible));
            }
        }
        public bool IsEmpDeductedVisible
        {
            set { isEmpDeductedVisible = value; OnPropertyChanged(nameof(IsEmpDeductedVisible)); }
        }
        public bool IsIconVisible
        {
            set { isIconVisible = value; OnPropertyChanged(nameof(IsIconVisible)); }
        }
        public bool IsContinueVisible
        {
            set { isContinueVisible = value; OnPropertyChanged(nameof(IsContinueVisible)); }
        }
        public VacationView VacationDetails
        {
            set { vacationDetails = value; OnPropertyChanged(nameof(VacationDetails)); }
        }
        public IEnumerable<VacationSelectedSubtituteEmp> Employees
        {
            set { employees = value; OnPropertyChanged(nameof(Employees)); }
        }
        public IEnumerable<VacationBalance> DeductedVacstionBalance
        {
            set { deductedVacstionBalance = value; OnPropertyChanged(nameof(DeductedVacstionBalance)); }
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand ResendCmd { get; }
        public DelegateCommand CancelCommand { get; }

        private async void Submit()
        {
            // The body text depends on UserInfo.Default.Language. "ar" gets Arabic, and every
            // other value, null included, gets English.
            ServicesRequestMessage submitRequestMessage = new ServicesRequestMessage(
                vacationNO, request.WorkflowRequestId, UserInfo.Default.Email, UserInfo.Default.Language == "ar" ? "تم قبول طلب الإجازة" : "Your request has been approved and a Leave No has been allocated",
                "Approve", "NewVacation");
            var message = await userRequestService.SubmitCommonService(submitRequestMessage);
            await Navigation.NavigateToPageAsync($"RequestResult?IsSuccessful={message.IsSuccessful}&MessageBody={message.Message}");
        }

        private async void Resend()
        {
            // A resend is marked IsResent with action "Modify". It is sent with an empty
            // MessageBody.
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

            var message = await userRequestService.SubmitCommonService(resendMessage);
            await Navigation.NavigateToPageAsync($"RequestResult?IsSuccessful={message.IsSuccessful}&MessageBody={message.Message}");
        }

        private async void Cancel()
        {
            // Unlike Approve and Resend, the cancel message carries no WorkflowRequestId. Its body
            // is fixed English text whatever Language holds.
            ServicesRequestMessage cancelMessage = new ServicesRequestMessage
            {
                TransNo = vacationNO,
                RequestType = "Vacation",
                Email = UserInfo.Default.Email,
                Language = UserInfo.Default.Language,
                ProfessionNo = UserInfo.Default.ProfessionNo.ToInt().ToString(),
                MessageBody = "Your Vacation Request has been successfully cancelled.",
                Action = "Cancel"
            };

            var message = await userRequestService.SubmitCommonService(cancelMessage);
            await Navigation.NavigateToPageAsync($"RequestResult?IsSuccessful={message.IsSuccessful}&MessageBody={message.Message}");

        }
        
    }
}
