/*
 * Backs the leave request screen in two modes. It shows a submitted request read-only, or it shows
 * a fillable form for a new one. Initialize picks the mode from the navigation parameters. An
 * existing request is fetched along with its details, and its status code decides which actions or
 * icon appear. For a new request, OpenService loads the default details and then fills the type,
 * period, balance, substitute, date and late-month lists. Several setters read vacationDetails, so
 * it must be loaded before they run. SubmitRequest sends the form and, on success, navigates to
 * the vacation view with the new request number.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Globalization;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// View model for one submitted leave request, or for a new one when no "RequestId" is given.
    /// Initialize loads the request and its leave details, then picks which actions or status icon
    /// to show from the status code.
    /// </summary>
    public class RequestVacationPageViewModel : ViewModelBase, IInitialize
    {
        CultureInfo cultureInfo;
        private readonly IVacationService vacationService;
        private readonly IUserRequestService userRequestService;

        ServiceRequest serviceRequest;
        /// <summary>
        /// Holds either a submitted request's details from GetDetails or a new form's defaults from
        /// GetDefaultDetails. IsSubmitEnabled and the Types, Periods and Balances setters all read
        /// it, so it has to be set before those setters run.
        /// </summary>
        private VacationView vacationDetails;
        internal List<VacationSelectedSubtituteEmp> SelectedEmployees;
        private string balance;
        private string entityName;
        private string duration;
        private string vacationDate;
        private string notes;
        private string cancelNotes;
        private string statusIcon;
        private string statusTitle;
        private string fullDate;
        private string withExecuseMsg;
        private bool isFormEnabled;
        private bool isSubmitVisible;
        private bool isContinueVisible;
        private bool isCancelVisible;
        private bool isIconVisible;
        private bool isVisible_ReplacementEmp;
        private bool isVisible_WithExecusePeriod;
        private bool isVisible_WithExecuseMsg;
        private bool isEnable_Date;
        private bool isVisible_Date;
        private bool isVisible_LateList;
        /// <summary>
        /// Maps the start of each allowed date range to its end. It is filled only by OpenService.
        /// </summary>
        private Dictionary<DateTime, DateTime> allowedDates;
        private List<string> allowedLateMonthsList;
        private IEnumerable<VacationBalance> balances;
        private IEnumerable<VacationSubtitiutesEmpDetails> employees;
        private IdValueModel selectedEmployee;
        private IEnumerable<IdValueModel> types;
        private IEnumerable<IdValueModel> periods;
        private IEnumerable<IdValueModel> allowedLateList;
        private IdValueModel selectedType;
        private IdValueModel selectedPeriod;
        private IdValueModel selectedAllowedLateList;
        private DelegateCommand submitCommand;
        private DelegateCommand<string> serviceCommand;
        private DelegateCommand<SubstituteEmployee> selectEmployeeCommand;
        private DelegateCommand<object> showEmplyeeCmd;
        /// <summary>
        /// Without a RequestId the page becomes a blank form. The type list is loaded and the form
        /// for its first type is opened; if no types come back, OpenService receives null.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            if (!parameters.TryGetValue("RequestId", out string requestId))
            {
                types = (await vacationService.GetVacationType())?.ToList();
                OpenService(types?.FirstOrDefault()?.Id);
                return;
            }
            // The request is fetched first because its EntityId is the key for loading the leave
            // details.
            UserRequestModel userRequest= await userRequestService.GetRequest(requestId);
            vacationDetails = await vacationService.GetDetails(userRequest.EntityId);
            serviceRequest = new ServiceRequest(userRequest);

            Request = serviceRequest;
            // The balance starts as zero days here. Only the Balances setter replaces it, and this
            // path never assigns Balances.
            Balance = 0 +" "+ AppResources.NotificationsText_Day;
            // The type's Key must be a numeric string for int.Parse to succeed. The null check
            // only covers a missing VacationType.
            SelectedType = vacationDetails.VacationType == null ? null : new IdValueModel() { ID =int.Parse( vacationDetails.VacationType?.Key), Value = vacationDetails.VacationType?.Value };
            EntityName = vacationDetails.EntityName;
            Duration = vacationDetails.Duration;
            VacationDate = vacationDetails.VacationDate;
            Notes = vacationDetails.Notes;
            CancelNotes = vacationDetails.RejectionReason;
            StatusTitle = vacationDetails.Status;
            WithExecuseMsg = vacationDetails.NoLessenVacationCount;
            // A submitted request is shown read-only; the switch below then decides which actions
            // or status icon appear.
            IsFormEnabled = false;

            // Code 7 shows the submit, continue and cancel actions with no icon. Codes 3, 5 and 0
            // hide those actions and show the checkbox icon. Any other code hides them and shows
            // the timer icon. For example, a request with code 5 ends with IsIconVisible true and
            // StatusIcon set to "checkbox".
            switch (serviceRequest.StatusCode)
            {
                case 7:
                    IsSubmitVisible = true;
                    IsContinueVisible = true;
                    IsCancelVisible = true;
                    IsIconVisible = false;
                    break;

                case 3:
                case 5:
                case 0:
                    IsSubmitVisible = false;
                    IsContinueVisible = false;
                    IsCancelVisible = false;
                    IsIconVisible = true;
                    StatusIcon = "checkbox";
                    break;

                default:
                    IsSubmitVisible = false;
                    IsContinueVisible = false;
                    IsCancelVisible = false;
                    IsIconVisible = true;
                    StatusIcon = "timer";
                    break;
            }
        }
        /// <summary>
        /// The view re-reads this when SelectedEmployee or SelectedType changes, because their
        /// setters raise its change. It stays false until details are loaded, while both lists are
        /// null, while no substitute or type is chosen, and, for type ID 4, until a late month is
        /// chosen. Example: type 4 with a substitute but no month gives false.
        /// </summary>
        public bool IsSubmitEnabled
            {
            get
            {
                if (vacationDetails == null) return false;
                if (Types == null && Periods == null) return false;
                
                    if (string.IsNullOrEmpty(SelectedEmployee?.Value)) return false;

                if (string.IsNullOrEmpty(SelectedType?.Value)) return false;
                if (SelectedType.ID == 4 && string.IsNullOrEmpty(SelectedAllowedLateList?.Value) ) return false;
                return  true;
            }
        }
        public string Balance { get { return balance; } set { SetProperty(ref balance, value); } }
        public string EntityName { get { return entityName; } set { SetProperty(ref entityName, value); } }
        public string Duration { get { return duration; } set { SetProperty(ref duration, value); } }
        public string FullDate { get { return fullDate; } set { SetProperty(ref fullDate, value); } }
        public string VacationDate { get { return vacationDate; } set { SetProperty(ref vacationDate, value); } }
        public string Notes { get { return notes; } set { SetProperty(ref notes, value); } }
        public string CancelNotes { get { return cancelNotes; } set { SetProperty(ref cancelNotes, value); } }
        public string StatusIcon { get { return statusIcon; } set { SetProperty(ref statusIcon, value); } }
        public string StatusTitle { get { return statusTitle; } set { SetProperty(ref statusTitle, value); } }
        public string WithExecuseMsg { get { return withExecuseMsg; } set { SetProperty(ref withExecuseMsg, value); } }
        public bool IsFormEnabled { get { return isFormEnabled; } set { SetProperty(ref isFormEnabled, value); } }
        public bool IsSubmitVisible { get { return isSubmitVisible; } set { SetProperty(ref isSubmitVisible, value); } }
        public bool IsContinueVisible { get { return isContinueVisible; } set { SetProperty(ref isContinueVisible, value); } }
        public bool IsCancelVisible { get { return isCancelVisible; } set { SetProperty(ref isCancelVisible, value); } }
        public bool IsIconVisible { get { return isIconVisible; } set { SetProperty(ref isIconVisible, value); } }
        public bool IsVisible_ReplacementEmp { get => isVisible_ReplacementEmp; set => SetProperty(ref isVisible_ReplacementEmp, value); }
        public bool IsVisible_WithExecusePeriod { get => isVisible_WithExecusePeriod; set => SetProperty(ref isVisible_WithExecusePeriod, value); }
        public bool IsVisible_WithExecuseMsg { get => isVisible_WithExecuseMsg; set => SetProperty(ref isVisible_WithExecuseMsg, value); }
        public bool IsEnable_Date { get => isEnable_Date; set => SetProperty(ref isEnable_Date, value); }
        public bool IsVisible_Date { get => isVisible_Date; set => SetProperty(ref isVisible_Date, value); }
        public bool IsVisible_LateList { get => isVisible_LateList; set => SetProperty(ref isVisible_LateList, value); }
        private ServiceRequest Request
        {
            get => default;
            set
            {
            }
        }
        public Dictionary<DateTime, DateTime> Dates
        {
            get => allowedDates;
            set
            {
                SetProperty(ref allowedDates, value);
            }
        }
        public List<string> AllowedLateMonthsList
        {
            get => allowedLateMonthsList;
            set
            {
                SetProperty(ref allowedLateMonthsList, value);
            }
        }
        public IEnumerable<VacationBalance> Balances
        {
            get => balances;
            set
            {
                SetProperty(ref balances, value);
                // Balance follows the entry whose LeaveTypeId matches the current type's key. If
                // nothing matches or the list is null, Balance becomes null.
                Balance = Balances?.FirstOrDefault(a => a.LeaveTypeId == vacationDetails?.VacationType?.Key)?.Balance.ToString();
            }
        }
        public IEnumerable<VacationSubtitiutesEmpDetails> Employees
        {
            get => employees ;
            set
            { SetProperty(ref employees, value); }
        }
        public IdValueModel SelectedEmployee
        {
            get => selectedEmployee;
            set
            {
                SetProperty(ref selectedEmployee, value);
                RaisePropertyChanged(nameof(IsSubmitEnabled));
            }
        }
        public IEnumerable<IdValueModel> Types
        {
            get
            {
                return types;
            }
            set
            {
                SetProperty(ref types, value);
                // The matching type is selected even when the same list is assigned again, as
                // OpenService does. In that case SetProperty raises nothing, but this line still
                // runs.
                SelectedType = value?.FirstOrDefault(a => a.ID == int.Parse(vacationDetails.VacationType?.Key));
            }
        }
        public IEnumerable<IdValueModel> Periods
        {
            get => periods;
            set
            {
                SetProperty(ref periods, value);
                // Pre-selects the period matching SickVacationSickType, which must parse as an
                // int.
                SelectedPeriod = value?.FirstOrDefault(a => a.ID == int.Parse(vacationDetails.SickVacationSickType));
            }
        }
        public IEnumerable<IdValueModel> AllowedLateList
        {
            get => allowedLateList;
            set
            {
                SetProperty(ref allowedLateList, value);
            }
        }
        public IdValueModel  SelectedType
        {
            get => selectedType ;
            set
            {
                SetProperty(ref selectedType, value);
                RaisePropertyChanged(nameof(IsSubmitEnabled));
            }
        }
        public IdValueModel SelectedPeriod
        {
            get => selectedPeriod;
            set
            {
                SetProperty(ref selectedPeriod, value);
            }
        }
        public IdValueModel SelectedAllowedLateList
        {
            get => selectedAllowedLateList;
            set
            {
                SetProperty(ref selectedAllowedLateList, value);
            }
        }

        /// <summary>
        /// SubmitCommand, ServiceCommand and SelectEmployeeCommand each build a new command on
        /// every read. ShowEmployeeCmd is built once and then reused.
        /// </summary>
        public DelegateCommand SubmitCommand
        {
            get
            {
                
                    return submitCommand = new DelegateCommand(SubmitRequest);
            }
        }
        public DelegateCommand<string> ServiceCommand
        {
            get
            {
                return serviceCommand = new DelegateCommand<string>(OpenService);
            }
        }
        public DelegateCommand<SubstituteEmployee> SelectEmployeeCommand
        {
            get
            {
                return selectEmployeeCommand = new DelegateCommand<SubstituteEmployee>(SelectEmployee);
            }
        }
        public DelegateCommand<object> ShowEmployeeCmd=>showEmplyeeCmd??= new DelegateCommand<object>(ShowEmployee);

        private async void ContinueRequest()
        {

        }
        /// <summary>
        /// Files the request; a filed one is shown on the vacation page, a refused one as failed.
        /// </summary>
        private async void SubmitRequest()
        {
            // NoOfDays falls back to 0 when no period is picked. The employee code comes from
            // AppData.UserPV, not from the form.
            var result = await vacationService.Add(new ServicesRequestMessage
            {
                Vacation = new VacationModel { VactionType = SelectedType.ID, StartDate = VacationDate, NoOfDays = SelectedPeriod?.ID ?? 0, Note = Notes, EmployeeCode = AppData.UserPV },
                RequestInfo = SelectedEmployee,
                SelectedOption = SelectedAllowedLateList?.Value,
            });
            // A null result also counts as failure, so ShowFailedMessage may receive a null
            // message.
            if (result?.IsSuccess != true)
            {
                await ShowFailedMessage(result?.Message);
                return;
            }
            await AlertSuccessMessage(result.Message);
            // Chained assignment runs right to left, so each of the three setters receives false
            // and raises its own change.
            IsFormEnabled = IsSubmitVisible = IsEnable_Date = false;
            // The new request number is passed as RequestId, the key Initialize reads to load an
            // existing request.
            await NavigationService.NavigateAsync(Screens.VacationView, new NavigationParameters { { "RequestId", result.Data.VacationNO } });
        }
        /// <summary>
        /// Opens the form of a new request of that type: its balances, substitutes, periods and
        /// allowed dates.
        /// </summary>
        private async void OpenService(string type)
        {
            // Details must be loaded before Types and Periods are assigned, because their setters
            // read vacationDetails to choose the selection.
            vacationDetails = await vacationService.GetDefaultDetails(type.ToInt());
            Types = types;
            // Offers periods of 1 to 30 days, with one entry per day count.
            Periods = Enumerable.Range(1, 30).Select(days => new IdValueModel(days.ToString(), $"{days} {AppResources.NotificationsText_Day}")).ToList();
            Balances = vacationDetails.empVacationBalance;
            Employees = vacationDetails.SubstituteEmployees;
            // Each allowed range's strings become start and end dates. Two ranges with the same
            // start date would make ToDictionary throw.
            Dates = vacationDetails.AllowedDateList?.ToDictionary(range => range.Key.ToDateTime(), range => range.Value.ToDateTime());
            AllowedLateMonthsList = vacationDetails.AllowedLateMonthsList;
            // Each late month becomes a choice whose id and text are both the month string.
            AllowedLateList = AllowedLateMonthsList?.Select(month => new IdValueModel(month, month)).ToList();
            EntityName = vacationDetails.EntityName;
            // Unlike the read-only view of a submitted request, the new form is editable and shows
            // the date picker.
            IsFormEnabled = IsSubmitVisible = IsEnable_Date = IsVisible_Date = true;
        }
        private async void SelectEmployee(SubstituteEmployee emp)
        {
            // Setting SelectedEmployee also refreshes IsSubmitEnabled. The substitute list that
            // ShowEmployee opened is then closed.
            SelectedEmployee = new IdValueModel(emp.EmpCode, emp.FullEmpName);
            IsVisible_ReplacementEmp = false;
        }
        /// <summary>
        /// Shows or hides the substitutes to choose from.
        /// </summary>
        private async void ShowEmployee(object d)
        {
            IsVisible_ReplacementEmp = !IsVisible_ReplacementEmp;
        }
        private async void OnItemSelected(object item)
        {
           
        }
    }
}
