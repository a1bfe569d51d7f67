/*
 * Drives a page that files a technical or management support ticket, then lets the user add a note
 * to it or cancel it. Initialize reads a request code from the navigation parameters, and that
 * code sets IsManagement. The flag decides which pickers load, how LoadSubServices reacts to
 * selections, and whether each call goes through the ITechnical or the IManagement view of the one
 * injected support service. Submitting or continuing builds a ServicesRequestMessage with a
 * composed description and sends it while a status dialog is shown; on success it stores the
 * returned ticket id, which the note and cancel commands later use. Every outcome is shown through
 * the shared status properties, and failures are also written to the log.
 */
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Extensions;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Resources.Strings;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Controls;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace InternalMobileMAUI.ViewModels
{
    public class TechnicalSupportPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// One service object serves both modes. Every call casts it to ITechnical or IManagement
        /// according to IsManagement, so the injected instance must implement whichever interface
        /// the current mode uses, or the cast throws.
        /// </summary>
        private readonly ITechnical_Management_SupportService technicalSupportService;
        private readonly IUserRequestService userRequestService;
        private readonly IArchiveService archiveService;
        /// <summary>
        /// Set on each navigation from the request code; here it is only compared with
        /// ManagementSupport.
        /// </summary>
        private ServiceRequestCode serviceRequestCode;
        private IEnumerable<IdValueModel> supportServiceTypes;
        private IEnumerable<IdValueModel> mainServices;
        private IEnumerable<IdValueModel> subServices;
        private IdValueModel selectedServiceType;
        private IdValueModel selectedMainServices;
        private IdValueModel selectedSubServices;
        private ServiceRequest request;
        /// <summary>
        /// Record id returned by a successful submit or continue. The note and cancel calls send it
        /// as RequestID. Initialize does not reset it, so before any success it keeps its last
        /// value, which is 0 on a new instance.
        /// </summary>
        private int ticketId;
        private int piriority;
        private string techSupport_DetailsBody;
        private string notes;
        private string userNotes;
        private string statusIcon;
        private string statusColor;
        private string statusTitle;
        private bool isFormEnabled;
        private bool isSubmitVisible;
        private bool isContinueVisible;
        private bool isCancelVisible;
        private bool isIconVisible;
        private bool isNotificationVisible;
        private bool canSelectFile;
        private bool emptyAttachment;
        private bool isAddNotesVisible;
        private bool isPiriorityVisivle;
        private bool isManagement;
        private DelegateCommand submitCommand;
        private DelegateCommand continueCommand;
        private DelegateCommand addNoteCommand;
        private DelegateCommand cancelCommand;
        private bool activityIsRunning;
        private bool notificationDismissDuration;
        /// <summary>
        /// Runs on each navigation to the page and resets every bound value, so a reused instance
        /// starts with an empty, editable form. The request code arrives as a string holding the
        /// enum's integer value; int.Parse throws if that string is not numeric.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            ActivityIsRunning = true;
            string requestCode = (string)parameters[NavigationKeys.ServiceRequestCode];
            serviceRequestCode = (ServiceRequestCode)(int.Parse(requestCode));
            if (serviceRequestCode == ServiceRequestCode.ManagementSupport)
            {
                SupportServiceTypes = null;
                // Management mode has no separate type picker: the main category picks the sub
                // services.
                MainServices = await this.GetManagementSupportSubMenu();
                SubServices = null;
                IsManagement = true;
            }
            else
            {
                // Technical mode fills the type picker. Picking a type then loads its sub services
                // into SubServices.
                SupportServiceTypes = await this.GetSupportServiceTypes();
                MainServices = null;
                SubServices = null;
                IsManagement = false;
            }

            // Clearing the selections after the lists are set does not trigger LoadSubServices,
            // because both selection setters ignore null.
            SelectedServiceType = null;
            SelectedMainServices = null;
            SelectedSubServices = null;
            Request = null;
            TechSupport_DetailsBody = string.Empty;
            Notes = string.Empty;
            UserNotes = string.Empty;
            StatusIcon = string.Empty;
            StatusColor = string.Empty;
            StatusTitle = string.Empty;
            EmptyAttachment = true;
            IsFormEnabled = true;
            IsSubmitVisible = true;
            IsContinueVisible = false;
            IsCancelVisible = false;
            IsIconVisible = false;
            IsNotificationVisible = false;
            CanSelectFile = true;
            IsAddNotesVisible = false;
            IsPiriorityVisivle = false;
            ActivityIsRunning = false;
            // SubmitCommand's can-execute reads IsSubmitEnabled, which is computed and raises no
            // change of its own, so the button only refreshes when this is called.
            SubmitCommand.RaiseCanExecuteChanged();
            ContinueCommand.RaiseCanExecuteChanged();
            AddNoteCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }

        public TechnicalSupportPageViewModel(ITechnical_Management_SupportService technicalSupportService
                                          , IUserRequestService userRequestService
                                          , IArchiveService archiveService)
        {
            this.technicalSupportService = technicalSupportService;
            this.userRequestService = userRequestService;
            this.archiveService = archiveService;
        }
        public IEnumerable<IdValueModel> SupportServiceTypes { get => supportServiceTypes; set => SetProperty(ref supportServiceTypes, value); }
        public IEnumerable<IdValueModel> MainServices { get => mainServices; set => SetProperty(ref mainServices, value); }
        public IEnumerable<IdValueModel> SubServices { get => subServices; set => SetProperty(ref subServices, value); }
        /// <summary>
        /// Loads sub services only in technical mode, and only when the value actually changes to a
        /// non-null item. SubmitNewRequest relies on this when it assigns a built management type
        /// without reloading the list.
        /// </summary>
        public IdValueModel SelectedServiceType {
            get => selectedServiceType;
            set { if (SetProperty(ref selectedServiceType, value) && value != null && !IsManagement) LoadSubServices(value); }
        }
      
        /// <summary>
        /// The management counterpart of SelectedServiceType: in this mode the main category is
        /// what loads the sub services.
        /// </summary>
        public IdValueModel SelectedMainServices { get => selectedMainServices; set { if (SetProperty(ref selectedMainServices, value) && value != null && IsManagement) LoadSubServices(value); } }
        public IdValueModel SelectedSubServices { get => selectedSubServices; set => SetProperty(ref selectedSubServices, value); }
        public ServiceRequest Request { get => request; set => SetProperty(ref request, value); }
        public int TicketId { get => ticketId; set => SetProperty(ref ticketId, value); }
        public int Piriority { get => piriority; set => SetProperty(ref piriority, value); }
        public string TechSupport_DetailsBody { get => techSupport_DetailsBody; set => SetProperty(ref techSupport_DetailsBody, value); }
        public string Notes { get => notes; set => SetProperty(ref notes, value); }
        public string UserNotes { get => userNotes; set => SetProperty(ref userNotes, value); }
        public string StatusIcon { get => statusIcon; set => SetProperty(ref statusIcon, value); }
        public string StatusColor { get => statusColor; set => SetProperty(ref statusColor, value); }
        public string StatusTitle { get => statusTitle; set => SetProperty(ref statusTitle, value); }
        public bool IsFormEnabled { get => isFormEnabled; set => SetProperty(ref isFormEnabled, value); }
        public bool IsSubmitVisible { get => isSubmitVisible; set => SetProperty(ref isSubmitVisible, value); }
        public bool IsContinueVisible { get => isContinueVisible; set => SetProperty(ref isContinueVisible, value); }
        public bool IsCancelVisible { get => isCancelVisible; set => SetProperty(ref isCancelVisible, value); }
        public bool IsIconVisible { get => isIconVisible; set => SetProperty(ref isIconVisible, value); }
        public bool IsNotificationVisible { get => isNotificationVisible; set => SetProperty(ref isNotificationVisible, value); }
        public bool CanSelectFile { get => canSelectFile; set => SetProperty(ref canSelectFile, value); }
        public bool EmptyAttachment { get => emptyAttachment; set => SetProperty(ref emptyAttachment, value); }
        public bool IsAddNotesVisible { get => isAddNotesVisible; set => SetProperty(ref isAddNotesVisible, value); }
        public bool IsPiriorityVisivle { get => isPiriorityVisivle; set => SetProperty(ref isPiriorityVisivle, value); }
        /// <summary>
        /// IsTechnical is derived, so its change is raised by hand whenever IsManagement is set,
        /// even when the value stays the same.
        /// </summary>
        public bool IsManagement { get => isManagement; set { SetProperty(ref isManagement, value); RaisePropertyChanged(nameof(IsTechnical)); } }
        public bool IsTechnical => !IsManagement;
        /// <summary>
        /// True while a call runs; whether the status message goes away by itself.
        /// </summary>
        public bool ActivityIsRunning { get => activityIsRunning; set => SetProperty(ref activityIsRunning, value); }
        /// <summary>
        /// Every result branch below sets this to true, and nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool NotificationDismissDuration { get => notificationDismissDuration; set => SetProperty(ref notificationDismissDuration, value); }
        /// <summary>
        /// After a successful submit or continue, both parts turn false, which disables
        /// SubmitCommand once its can-execute is raised again.
        /// </summary>
        public bool IsSubmitEnabled => IsSubmitVisible && IsFormEnabled;
        /// <summary>
        /// Created lazily on first access, so the can-execute delegate and the later
        /// RaiseCanExecuteChanged calls act on the same instance.
        /// </summary>
        public DelegateCommand SubmitCommand => submitCommand ??= new DelegateCommand(SubmitNewRequest, () => IsSubmitEnabled);
        public DelegateCommand ContinueCommand => continueCommand ??= new DelegateCommand(ContinueNotCompletedRequest);
        /// <summary>
        /// Sends Notes against the current TicketId, then makes the notification visible again
        /// whatever the result.
        /// </summary>
        public DelegateCommand AddNoteCommand => addNoteCommand ??= new DelegateCommand(async () => { await AddNotesForTechnicalRequest(TicketId); IsNotificationVisible = true; });
        /// <summary>
        /// The lower-case wrapper passes TicketId to CancelRequest, which first asks the user to
        /// confirm.
        /// </summary>
        public DelegateCommand CancelCommand => cancelCommand ??= new DelegateCommand(async () => await cancelRequest());

        /// <summary>
        /// Maps each technical main category to an IdValueModel, with Servicecode as Id and Name as
        /// Value, keeping the order the service returns.
        /// </summary>
        private async Task<IEnumerable<IdValueModel>> GetSupportServiceTypes()
        {
            var supportServices = await ((ITechnical)technicalSupportService).GetMainCategories();

            var result = new List<IdValueModel>();
            foreach(var item in supportServices)
            {
                result.Add(new IdValueModel { Id = item.Servicecode, Value = item.Name });
            }

            return result;
        }

        /// <summary>
        /// Builds the management main-category list in the current culture's language. An item is
        /// kept only when both names are non-null and the name for the current culture has at least
        /// one character. For example, under Arabic an item with an empty RequestNameAr and
        /// RequestNameEn "Printing" is dropped.
        /// </summary>
        private async Task<IEnumerable<IdValueModel>> GetManagementSupportSubMenu()
        {
            var serviceCategories = await ((IManagement)technicalSupportService).GetMainCategories();

            var result = new List<IdValueModel>(); 
            foreach(var item in serviceCategories.Where(s => s.RequestNameAr != null
                                             && s.RequestNameEn != null
                                             && (App.CurrentCultureIsArabic ? s.RequestNameAr.Any() : s.RequestNameEn.Any())))
            {
                result.Add(new IdValueModel { Id = item.RequestId, Value = App.CurrentCultureIsArabic ? item.RequestNameAr : item.RequestNameEn });
            }
            return result;
        }

        /// <summary>
        /// Sends a new ticket from the current selections; a missing sub service or body becomes
        /// "--". In management mode the service type is a fixed ManagementSupport item and the
        /// chosen main category is the service. In technical mode the chosen type and sub service
        /// are used.
        /// </summary>
        private async void SubmitNewRequest()
        {
            ActivityIsRunning = true;

            string subServiceName = SelectedSubServices != null? SelectedSubServices.Value : "--";
            string subServiceId = SelectedSubServices != null ? SelectedSubServices.Id : "--";
            string detailsBody = TechSupport_DetailsBody ?? "--";
            IdValueModel selectedServices = null;
            IdValueModel serviceType = null;

            if (IsManagement)
            {
                selectedServices = SelectedMainServices;
                serviceType = new IdValueModel { Id = Convert.ToString((int)ServiceType.ManagementSupport), Value = AppResources.ManagementSupport };
                // Assigning it here does not reload sub services, because the setter only does
                // that outside management mode.
                SelectedServiceType = serviceType;
            }
            else
            {
                selectedServices = SelectedSubServices;
                serviceType = SelectedServiceType;
            }

            // With Type "Type", SMSDetailsBody "Details", type "Network", service "Router" and
            // body "No signal", this gives "(Type)Network-Router#(Details)No signal!".
            string description = $"({AppResources.Type}){serviceType.Value}-{selectedServices?.Value}#({AppResources.SMSDetailsBody}){detailsBody}!";


            ResultMessage<PostResult> apiResult;
            // The first argument is the main category's Id in management mode and the service
            // type's Id otherwise. The last argument is always the service type's Id, which in
            // management mode is the ManagementSupport value as text.
            var newRequest = new ServicesRequestMessage(IsManagement ? selectedServices.Id : serviceType.Id, subServiceName, subServiceId, description, serviceType.Id);

            // The waiting dialog is disposed as soon as Send completes, before any alert is shown.
            using (StatusDialog dialog = StatusDialog.Display(AppResources.SubmitServiceWaitingMessage, App.CurrentPage))
            {
                apiResult = await Send(newRequest);
            }

            // Success needs all three: a transport-level Success, a payload, and the payload's own
            // isSuccess flag. Anything else, including a null result, takes the failure branch.
            if (apiResult?.Success == true && apiResult.Data != null && apiResult.Data.isSuccess)
            {
                // Asks whether to add notes. Yes shows the note entry and turns file selection
                // off; no does the reverse.
                var result = await Application.Current.MainPage.DisplayAlert(AppResources.UserTechinicalSupport, AppResources.NotificationAddNotes, AppResources.KRSubmit, AppResources.CancelOption);
                NotificationDismissDuration = true;
                StatusIcon = Icons.Confirm;
                StatusColor = ColorKeys.Green;
                StatusTitle = AppResources.NSubmit;
                // recId must be an integer string, or int.Parse throws.
                TicketId = int.Parse(apiResult.Data.recId);
                IsFormEnabled = false;
                IsSubmitVisible = false;
                // The form locks and only Continue stays available, so any further send goes
                // through ContinueNotCompletedRequest.
                IsContinueVisible = true;
                IsCancelVisible = false;
                IsIconVisible = true;
                IsNotificationVisible = true;
                IsAddNotesVisible = result;
                CanSelectFile = !result;
            }
            else
            {
                NotificationDismissDuration = true;
                StatusIcon = Icons.NRejected;
                StatusColor = ColorKeys.Red;
                // The server's message is used when there is one; the generic failure text appears
                // only when no result or no message came back.
                StatusTitle = apiResult?.Message ?? AppResources.OpreationFail;
                IsIconVisible = true;
                IsNotificationVisible = true;
                // Called after StatusTitle is set, because the log entry takes its message from
                // it.
                await NotifyOfFailReg();
            }

            ActivityIsRunning = false;
            SubmitCommand.RaiseCanExecuteChanged();
            ContinueCommand.RaiseCanExecuteChanged();
            AddNoteCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Follows the same send-and-report flow as SubmitNewRequest, but builds the message from
        /// the current selections without replacing SelectedServiceType, and its first argument can
        /// be "--".
        /// </summary>
        private async void ContinueNotCompletedRequest()
        {
            ActivityIsRunning = true;

            // Sends the main service's Id (the service type in technical mode), or "--" when none is picked.
            string selectedServices = (IsManagement ? SelectedMainServices : SelectedServiceType)?.Id ?? "--";
            string subServiceName = SelectedSubServices != null ? SelectedSubServices.Value : "--";
            string subServiceId = SelectedSubServices != null ? SelectedSubServices.Id : "--";
            string detailsBody = TechSupport_DetailsBody ?? "--";

            var serviceType = SelectedServiceType;

            if (IsManagement)
            {
                serviceType = new IdValueModel { Id = Convert.ToString((int)ServiceType.ManagementSupport), Value = AppResources.ManagementSupport };
            }

            // Same layout as in SubmitNewRequest. In management mode, main category "Printing"
            // with body "Jam" gives "(Type)", then the ManagementSupport text, then
            // "-Printing#(Details)Jam!"; a missing selection leaves the part after the dash empty.
            string description = $"({AppResources.Type}){serviceType.Value}-{(IsManagement ? SelectedMainServices : SelectedSubServices)?.Value}#({AppResources.SMSDetailsBody}){detailsBody}!";


            ResultMessage<PostResult> apiResult;
            var newRequest = new ServicesRequestMessage(selectedServices, subServiceName, subServiceId, description, serviceType.Id);

            // Unlike the submit and cancel paths, this dialog is shown without passing
            // App.CurrentPage.
            using (StatusDialog dialog = StatusDialog.Display(AppResources.SubmitServiceWaitingMessage))
            {
                apiResult = await Send(newRequest);
            }

            if (apiResult?.Success == true && apiResult.Data != null && apiResult.Data.isSuccess)
            {
                var result = await Application.Current.MainPage.DisplayAlert(AppResources.UserTechinicalSupport, AppResources.NotificationAddNotes, AppResources.KRSubmit, AppResources.CancelOption);
                NotificationDismissDuration = true;
                StatusIcon = Icons.Confirm;
                StatusColor = ColorKeys.Green;
                StatusTitle = AppResources.NSubmit;
                TicketId = int.Parse(apiResult.Data.recId);
                IsFormEnabled = false;
                IsSubmitVisible = false;
                IsContinueVisible = true;
                IsCancelVisible = false;
                IsIconVisible = true;
                IsNotificationVisible = true;
                IsAddNotesVisible = result;
                CanSelectFile = !result;
            }
            else
            {
                NotificationDismissDuration = true;
                StatusIcon = Icons.NRejected;
                StatusColor = ColorKeys.Red;
                StatusTitle = apiResult?.Message ?? AppResources.OpreationFail;
                IsIconVisible = true;
                IsNotificationVisible = true;
                await NotifyOfFailReg();
            }

            ActivityIsRunning = false;
            SubmitCommand.RaiseCanExecuteChanged();
            ContinueCommand.RaiseCanExecuteChanged();
            AddNoteCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Sends the ticket to the support of its kind.
        /// </summary>
        private Task<ResultMessage<PostResult>> Send(ServicesRequestMessage request)
            => IsManagement ? ((IManagement)technicalSupportService).Add(request) : ((ITechnical)technicalSupportService).Add(request);

        /// <summary>
        /// The sub services of the chosen service type or main category.
        /// </summary>
        private async void LoadSubServices(IdValueModel service)
        {
            // Cleared first, so a sub service from the previous list cannot stay selected against
            // the new one.
            SelectedSubServices = null;
            // A null response leaves SubServices null rather than empty. Both branches map
            // SubCategoryId, as text, to Id and SubCategoryName to Value.
            SubServices = IsManagement
                ? (await ((IManagement)technicalSupportService).GetSubCategories(service.ID))?.Select(s => new IdValueModel(s.SubCategoryId.ToString(), s.SubCategoryName)).ToList()
                : (await ((ITechnical)technicalSupportService).GetSubCategories(service.ID))?.Select(s => new IdValueModel(s.SubCategoryId.ToString(), s.SubCategoryName)).ToList();
        }

        /// <summary>
        /// Tells the admin that a request failed, as the app's error log does.
        /// </summary>
        private Task NotifyOfFailReg()
        {
            // Controller is the runtime type name of this view model. The action name and
            // LogTypeId are passed as they stand, and the message is the StatusTitle current at
            // the time of the call.
            Configuration.InsertLog(new Log { Controller = GetType().Name, Action = "ServicesRequest", Message = StatusTitle, LogTypeId = 3 });
            // The work is synchronous, so an already completed task is returned to the callers
            // that await it.
            return Task.CompletedTask;
        }

        private async Task<bool> cancelRequest() => await CancelRequest(TicketId);
        /// <summary>
        /// Posts Notes against recId through the current mode's AddComment. On success the note
        /// entry hides and file selection is allowed again. On failure IsAddNotesVisible is left as
        /// it was, so the user can try again.
        /// </summary>
        private async Task<bool> AddNotesForTechnicalRequest(int recId)
        {
            var notesResult = await (IsManagement ? ((IManagement)technicalSupportService).AddComment(new ServicesRequestMessage { RequestID = recId.ToString(), Notes = Notes })
                : ((ITechnical)technicalSupportService).AddComment(new ServicesRequestMessage { RequestID = recId.ToString(), Notes = Notes }));

            if (notesResult?.Success == true && notesResult.Data != null && notesResult.Data.isSuccess)
            {
                NotificationDismissDuration = true;
                IsAddNotesVisible = false;
                CanSelectFile = true;
                StatusIcon = Icons.Confirm;
                StatusColor = ColorKeys.Green;
                StatusTitle = AppResources.NAddNotes;
                IsIconVisible = true;
                IsNotificationVisible = true;
                return true;
            }
            else
            {
                NotificationDismissDuration = true;
                StatusIcon = Icons.NRejected;
                StatusColor = ColorKeys.Red;
                StatusTitle = notesResult?.Message ?? AppResources.OpreationFail;
                IsIconVisible = true;
                IsNotificationVisible = true;
                await NotifyOfFailReg();
                return false;
            }
        }
        /// <summary>
        /// Asks the user to confirm before calling the API. Declining shows the note entry and
        /// blocks file selection, the same state as after choosing to add notes. Confirming sends a
        /// message that carries only the RequestID.
        /// </summary>
        private async Task<bool> CancelRequest(int id)
        {
            var result = await Application.Current.MainPage.DisplayAlert(AppResources.UserTechinicalSupport, AppResources.NotificationConfirmCancel, AppResources.KRSubmit, AppResources.CancelOption);
            if (!result)
            {
                IsAddNotesVisible = true;
                CanSelectFile = false;
                return false;
            }

            ResultMessage<PostResult> apiResult;

            using (StatusDialog dialog = StatusDialog.Display(AppResources.SubmitServiceWaitingMessage, App.CurrentPage))
            {
                var cancel = new ServicesRequestMessage { RequestID = id.ToString() };
                apiResult = await (IsManagement ? ((IManagement)technicalSupportService).CancelRequest(cancel) : ((ITechnical)technicalSupportService).CancelRequest(cancel));
            }

            // After a successful cancel, the form, Submit, Continue, note entry and file selection
            // are all turned off, and IsCancelVisible is the only one of these flags left true.
            if (apiResult?.Success == true && apiResult.Data != null && apiResult.Data.isSuccess)
            {
                NotificationDismissDuration = true;
                IsFormEnabled = false;
                IsSubmitVisible = false;
                IsContinueVisible = false;
                IsCancelVisible = true;
                IsAddNotesVisible = false;
                CanSelectFile = false;
                StatusIcon = Icons.Confirm;
                StatusColor = ColorKeys.Green;
                StatusTitle = AppResources.NCancel;
                IsIconVisible = true;
                IsNotificationVisible = true;
                return true;
            }
            else
            {
                NotificationDismissDuration = true;
                StatusIcon = Icons.NRejected;
                StatusColor = ColorKeys.Red;
                StatusTitle = apiResult?.Message ?? AppResources.OpreationFail;
                IsIconVisible = true;
                IsNotificationVisible = true;
                await NotifyOfFailReg();
                return false;
            }
        }
    }
}
