/*
 * Backs a facilities maintenance request page: it either starts a blank request or loads an
 * existing request by ID, fills the form and attachment list, and then sets bindable show and
 * enable flags. Initialize picks the source from the navigation parameter keys and awaits
 * GetDetails for the request and task routes. GetDetails stores Details, requestService and
 * taskService, which InitTask, InitUserRequest, DoAction and the accept, reject and reassign
 * commands then read. A step counts as the user's when taskService.NextStepUser equals
 * staticValue.UserName, and a request counts as closed when GetValidateAction maps its process and
 * last status to Completed or Rejected. On success, each command closes the form, navigates back
 * and shows the server's message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Commands;
using Prism.Navigation;
using static System.Net.Mime.MediaTypeNames;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.FacilitiesMaintainance
{
    /// <summary>
    /// The page has no separate mode value: its state is the set of visibility and enable flags
    /// below, which every Init and Do method rewrites.
    /// </summary>
    public class FacilitiesMaintainancePageViewModel : ViewModelBase,IInitialize
    {
        /// <summary>
        /// Every server call on this page goes through this service: GetDetails, DoAction (accept
        /// and reject), NewRequest and ReAssign.
        /// </summary>
        private readonly InternalMobileMAUI.Services.IFacilitiesMaintainanceService _facilitiesMaintainanceService;

        /// <summary>
        /// GetDetails fills requestService from the request's RequestInfo and taskService from its
        /// TaskInfo. InitNewRequest replaces both with empty objects.
        /// </summary>
        ServiceRequest requestService, taskService;
        ServiceUserRequestModel<FacilitiesMaintenanceInfo> details;

        #region Prop 
        public ServiceRequest RequestService { get => requestService; set { SetProperty(ref requestService, value); } }
        public ServiceRequest TaskService { get => taskService; set { SetProperty(ref taskService, value); } }
        public ServiceUserRequestModel<FacilitiesMaintenanceInfo> Details { get => details; set { SetProperty(ref details, value); } }


        /// <summary>
        /// GetDetails matches this against the loaded FaultyTypeID. SendRequest sends its ID, or 0
        /// when nothing is selected.
        /// </summary>
        IdValueModel selectedType;
        public IdValueModel SelectedType { get => selectedType; set { SetProperty(ref selectedType, value); } }

        /// <summary>
        /// Initialize fills this list from GetBuildingFacilitiesTypes before it reads any
        /// navigation parameter.
        /// </summary>
        public ObservableCollection<IdValueModel> Types { get => types; set { SetProperty(ref types, value); } }
        ObservableCollection<IdValueModel> types;

        public string BuildSite { get => buildSite; set { SetProperty(ref buildSite, value); } }
        string buildSite;

        public string Description { get => description; set { SetProperty(ref description, value); } }
        string description;

        public string Notes { get => notes; set { SetProperty(ref notes, value); } }
        string notes;

        /// <summary>
        /// IsEnabledBtnSend is computed from isEnabledForm, so its change is raised here too. This
        /// is the only place where a change of that button's state is announced.
        /// </summary>
        public bool IsEnabledForm { get => isEnabledForm; set { SetProperty(ref isEnabledForm, value); RaisePropertyChanged(nameof(IsEnabledBtnSend)); } }
        bool isEnabledForm;

        public bool IsVisibleNotes { get => isVisibleNotes; set { SetProperty(ref isVisibleNotes, value); } }
        bool isVisibleNotes;

        public bool IsVisibleNotification { get => isVisibleNotification; set { SetProperty(ref isVisibleNotification, value); } }
        bool isVisibleNotification;

        public bool IsVisibleBtnSend { get => isVisibleBtnSend; set { SetProperty(ref isVisibleBtnSend, value); } }
        bool isVisibleBtnSend;

        public bool IsVisibleBtnNewRequest { get => isVisibleBtnNewRequest; set { SetProperty(ref isVisibleBtnNewRequest, value); } }
        bool isVisibleBtnNewRequest;


        /// <summary>
        /// Enabled only while the form is enabled and the data did not come from a loaded task. For
        /// example, InitTask sets dataFromAPI to true, so Send stays disabled even when the current
        /// user may edit the form.
        /// </summary>
        public bool IsEnabledBtnSend
        {
            get { return isEnabledForm && !dataFromAPI; }
        }

        public bool IsVisibleBtnTask { get => isVisibleBtnTask; set { SetProperty(ref isVisibleBtnTask, value); } }
        bool isVisibleBtnTask;

        public bool IsVisibleBtnCancel { get => isVisibleBtnCancel; set { SetProperty(ref isVisibleBtnCancel, value); } }
        bool isVisibleBtnCancel;

        /// <summary>
        /// InitTask sets this to true, and InitUserRequest sets it back to false. Changing it
        /// raises nothing, so IsEnabledBtnSend only picks it up the next time IsEnabledForm is set.
        /// </summary>
        bool dataFromAPI;

        /// <summary>
        /// The number of the employee a task is reassigned to.
        /// </summary>
        public string ReAssignTo { get => reAssignTo; set { SetProperty(ref reAssignTo, value); } }
        /// <summary>
        /// DoReAssign sends this value as ToEmployeeID.
        /// </summary>
        string reAssignTo;

        DelegateCommand cmdNewRequest;
        /// <summary>
        /// Resets the page to a blank request through InitNewRequest.
        /// </summary>
        public DelegateCommand CmdNewRequest => cmdNewRequest ?? (cmdNewRequest = new DelegateCommand(InitNewRequest));

        DelegateCommand<string> cmdDoAction;
        /// <summary>
        /// The command parameter is the action name that DoAction switches on.
        /// </summary>
        public DelegateCommand<string> CmdDoAction => cmdDoAction ?? (cmdDoAction = new DelegateCommand<string>(async (p) => DoAction(p)));

        DelegateCommand cmdReAssign;
        public DelegateCommand CmdReAssign => cmdReAssign ?? (cmdReAssign = new DelegateCommand(async () => DoReAssign()));

        DelegateCommand cmdSend, cmdAccept, cmdReject;
        /// <summary>
        /// Each of these commands is created on its first read and reused afterwards.
        /// </summary>
        public DelegateCommand CmdSend => cmdSend ??= new DelegateCommand(SendRequest);
        public DelegateCommand CmdAccept => cmdAccept ??= new DelegateCommand(AcceptAction);
        public DelegateCommand CmdReject => cmdReject ??= new DelegateCommand(RejectAction);


        #endregion 


        #region InitializeSection

        /// <summary>
        /// Only the first matching key below is used, checked in this order: From, fromRequest,
        /// fromTask, ViewModel, then FromNotification holding a message or a task ID string. When
        /// no key matches, the page becomes a blank new request.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
			// The form starts enabled with Send visible. The later Init methods narrow this.
			IsEnabledForm = true;
			IsVisibleBtnSend = true;
			Types = await ServiceRequestService.GetBuildingFacilitiesTypes();
			ServiceRequest pageValues = null;
			bool isCompleted = true;

			if (parameters.ContainsKey("From") && parameters["From"] is ServiceRequest fromValues)
			{
				pageValues = fromValues;
				// A request counts as completed once at least one of its tasks is done. For
				// example, CompletedTasksCount 0 later leads to InitNewRequest.
				isCompleted = pageValues.CompletedTasksCount > 0;
			}
			else if (parameters.ContainsKey("fromRequest") && parameters["fromRequest"] is ServiceRequest requestValues)
			{
				pageValues = requestValues;
				isCompleted = pageValues.CompletedTasksCount > 0;
			}
			else if (parameters.ContainsKey("fromTask") && parameters["fromTask"] is ArchivedTask archivedTask)
			{
				// An archived task only brings its TaskID, which is used here as the request ID to
				// load.
				pageValues = new ServiceRequest { RequestID = archivedTask.TaskID };
				isCompleted = true;
			}
			else if (parameters.ContainsKey("ViewModel") && parameters["ViewModel"] is ServiceRequest viewModelValues)
			{
				pageValues = viewModelValues;
				isCompleted = true;
			}
			else if (parameters.ContainsKey("FromNotification") && parameters["FromNotification"] is MessageModel msg && msg.DataObj is ServiceRequest request)
			{
				// The notification routes only load details and return. They skip the TaskType
				// check and the Init choice below, so the page state comes from GetDetails alone.
				GetDetails(request.RequestID);
				return;
			}
			else if (parameters.ContainsKey("FromNotification") && parameters["FromNotification"] is string TaskId)
			{
				GetDetails(TaskId);
				return;
			}
			else // NewRequest
			{
				InitNewRequest();
				return;
			}

			// Awaited so that Details, requestService and taskService are set before the Init
			// methods below read them.
			await GetDetails(pageValues.RequestID);
			// ✅ تهيئة الحالة بناءً على التاسك أو الريكويست
			IsVisibleBtnTask = pageValues.TaskType == staticValue.ServiceName.FacilityMaintenance;
			// Reads the field that the property setter above has just updated, so the New Request
			// button is the opposite of the task buttons.
			IsVisibleBtnNewRequest = !isVisibleBtnTask;

			// GetDetails may already have run InitTask on an open request. This choice then sets
			// the flags again on top of that.
			if (isVisibleBtnTask)
				InitTask();
			else if (isCompleted)
				InitUserRequest(true);
			else
				InitNewRequest();
		}
		#endregion

		#region Methods 
		/// <summary>
		/// Clears the request and task objects and turns off the task, notes and notification
		/// parts. The type, site, description and attachment fields keep their current values.
		/// </summary>
		void InitNewRequest()
        {
            ExecuteWithLoader(() =>
            {

                RequestService = new ServiceRequest();
                TaskService = new ServiceRequest();


                IsVisibleBtnTask = false;
                IsVisibleBtnNewRequest = false;
                IsVisibleNotes = false;
                IsVisibleNotification = false;
                IsEnabledForm = true;

            });
        }


        /// <summary>
        /// Looks up the newest request history entry for this request. If the current user wrote
        /// it, that step is replayed: Cancel starts a new request, and any other status goes to
        /// DoAction. Otherwise the form becomes read-only.
        /// </summary>
        void InitUserRequest(bool isCompleted = false)
        {
            ExecuteWithLoader(() =>
            {
                var currentStep = requestService.History.LastOrDefault(z => z.IdValue == details.DataObj.RequestID);
                if (currentStep != null && currentStep.UserID == staticValue.UserName)
                {
                    if (currentStep.StatusID == ServiceRequestAction.Cancel)
                    {
                        // The form starts again as a new request, so dataFromAPI stays false and
                        // IsEnabledBtnSend follows the enabled form.
                        dataFromAPI = false;
                        InitNewRequest();
                    }
                    else
                    {
                        DoAction(currentStep.StatusID);
                        dataFromAPI = false;
                    }

                    return;
                }
                else
                {
                    if (isCompleted)
                    {
                        var itemInHistory = taskService.History.FirstOrDefault(z => z.IdValue == details.DataObj.RequestID);
                        if (itemInHistory != null)
                        {
                            // After a completed request, Send, notes and notification come back
                            // only when the first matching task history entry is a ReAssign. Notes
                            // and notification then copy Send's new value.
                            IsVisibleBtnSend = itemInHistory.StatusID == ServiceRequestAction.ReAssign;
                            IsVisibleNotes = isVisibleBtnSend;
                            IsVisibleNotification = isVisibleBtnSend;
                        }

                        IsEnabledForm = false;
                    }
                    else
                    {
                        // The View action is applied only when the current user owns the next
                        // step. Either way, the notification is shown and the form is locked.
                        if (!isCompleted && taskService.NextStepUser == staticValue.UserName)
                            DoAction(ServiceRequestAction.View);

                        IsVisibleNotification = true;
                        IsEnabledForm = false;
                    }
                }



            });

        }

        /// <summary>
        /// Edits are allowed only when the current user owns the next step, and Cancel follows
        /// that. Final state: the owner sees Send with no notification, and anyone else sees the
        /// notification with no Send, because the line after the if block overrides the hiding
        /// inside it.
        /// </summary>
        void InitTask()
        {
            // Set before IsEnabledForm so that the IsEnabledBtnSend change raised by that setter
            // already reads the new value, which is false.
            dataFromAPI = true;
            IsVisibleBtnTask = true;
            IsVisibleBtnNewRequest = false;
            IsVisibleBtnSend = true;
            IsEnabledForm = taskService.NextStepUser == staticValue.UserName;
            IsVisibleBtnCancel = isEnabledForm;
            if (!isEnabledForm)
            {
                IsVisibleBtnSend = false;
                IsVisibleNotes = false;
                IsVisibleNotification = false;

            }
            IsVisibleNotification = !isVisibleBtnSend;

            // Safe to repeat after GetDetails: OnAddItem reuses records by name and adds no
            // duplicates.
            DoActionAttachment();
        }

        /// <summary>
        /// Loads the request, turns its JSON Data into the typed model with ToObject, and fills the
        /// form. A closed request is locked. An open one goes through InitTask.
        /// </summary>
        async Task GetDetails(string requestID)
        {
            await ExecuteWithLoader(async () =>
            {
                var result = await _facilitiesMaintainanceService.GetDetails(requestID);
                // If the call or its Data is null, Data stays null and StatusCode takes its
                // default value, so the check below fails and nothing on the page changes.
                var details = new ResultMessage<ServiceUserRequestModel<FacilitiesMaintenanceInfo>> { Data = result?.Data?.ToObject<ServiceUserRequestModel<FacilitiesMaintenanceInfo>>(), StatusCode = result?.StatusCode ?? default };

                if (details != null && details.IsSuccess && details.DataObj != null)
                {

                    var _allItems = new ObservableCollection<IdValueModel>();
                    _allItems = await ServiceRequestService.GetBuildingFacilitiesTypes();

                    // The type is matched by Id against FaultyTypeID. If nothing matches,
                    // SelectedType is null. The change is raised explicitly as well.
                    SelectedType = _allItems.FirstOrDefault(z => z.ID == details.DataObj.FacilitiesMaintenanceInfo.FaultyTypeID);
                    OnPropertyChanged(nameof(SelectedType));

                    BuildSite = details.DataObj.FacilitiesMaintenanceInfo.BuildSite;
                    Description = details.DataObj.FacilitiesMaintenanceInfo.Description;

                    // The local variable named details hides the field. this.details is the field
                    // that Details has just set, so RequestInfo and TaskInfo come from the loaded
                    // model.
                    Details = details.DataObj;
                    RequestService = this.details.RequestInfo;
                    taskService = this.details.TaskInfo;
                    // Each attachment passes through OnAddItem to build AttachmentsList.
                    // Attachments then keeps the raw list, which SendRequest sends.
                    details.DataObj.FacilitiesMaintenanceInfo.Attachment.ForEach(a =>
                    {
                        OnAddItem(a);
                    });

                    Attachments = details.DataObj.FacilitiesMaintenanceInfo.Attachment;


                    // A request whose last status validates as Completed or Rejected is treated as
                    // closed: no task buttons, no Send and no edits.
                    if (ServiceRequestService.GetValidateAction(requestService.ProcessName, requestService.LastStatus) == ServiceRequestAction.Completed ||
                        ServiceRequestService.GetValidateAction(requestService.ProcessName, requestService.LastStatus) == ServiceRequestAction.Rejected)
                    {
                        IsVisibleBtnTask = false;
                        IsVisibleBtnSend = false;
                        IsEnabledForm = false;

                    }
                    else
                    {
                        InitTask();
                    }
                }



            });
        }

        /// <summary>
        /// Attachments marked Remove or Show are skipped. Any other attachment is matched by Name
        /// against AttachmentsList, so two attachments with the same name share one record. New
        /// records start in the Upload state, so the GetUploaded branch only applies to records
        /// already in the list with that state.
        /// </summary>
        void OnAddItem(Attachment a)
        {
            if (a.RecordStatus != AttachmentRecordStatus.Remove.ToString() && a.RecordStatus != AttachmentRecordStatus.Show.ToString())
            {
                AttRecord attachment = AttachmentsList.FirstOrDefault(at => at.Name == a.Name);

                attachment ??= new AttRecord
                {
                    Name = a.Name,
                    RecordState = ((int)AttachmentActions.Upload).ToString(),
                    DeleteSource = a.DeleteSource
                };
                if (!AttachmentsList.Contains(attachment))
                    AttachmentsList.Add(attachment);

                byte[] data = Array.Empty<byte>();

                // An Upload record gets an empty byte array as its BinaryData.
                if (attachment.RecordState == ((int)AttachmentActions.Upload).ToString())
                {
                    attachment.BinaryData = data;
                }
                else if (attachment.RecordState == ((int)AttachmentActions.GetUploaded).ToString())
                {
                    attachment.File = ImageSource.FromFile(staticValue.GetFileFormat(a.Name));
                }
            }
        }
		#endregion

		#region ActionsSection
		/// <summary>
		/// Hides and locks everything first, so an unlisted action, or a closed request, leaves the
		/// page read-only. It then reopens parts for Verify, Review, Approve and Complete, and
		/// turns Submit into a new request.
		/// </summary>
		async void DoAction(string action)
        {
            ExecuteWithLoader(async () =>
            {
                IsVisibleNotification = false;
                IsVisibleNotes = false;
                IsEnabledForm = false;
                IsVisibleBtnCancel = false;
                IsVisibleBtnSend = false;

                if (ServiceRequestService.GetValidateAction(requestService.ProcessName, requestService.LastStatus) == ServiceRequestAction.Completed ||
                    ServiceRequestService.GetValidateAction(requestService.ProcessName, requestService.LastStatus) == ServiceRequestAction.Rejected)
                {
                    IsVisibleBtnTask = false;
                }
                else
                {
                    switch (action)
                    {
                        case ServiceRequestAction.Submit:
                            InitNewRequest();
                            break;
                        case ServiceRequestAction.Verify:
                        case ServiceRequestAction.Review:
                        case ServiceRequestAction.Approve:
                        case ServiceRequestAction.Complete:
                            // For AddBuildingFacilitiesRequest, the task buttons show while notes,
                            // notification and Cancel stay hidden. For any other process, notes
                            // and notification show instead. Send and Cancel still need the
                            // current user to own the next step.
                            IsVisibleBtnTask = requestService.ProcessName == ServiceProcessName.AddBuildingFacilitiesRequest;
                            IsVisibleBtnNewRequest = false;
                            IsVisibleNotes = requestService.ProcessName != ServiceProcessName.AddBuildingFacilitiesRequest;
                            IsVisibleNotification = requestService.ProcessName != ServiceProcessName.AddBuildingFacilitiesRequest;
                            IsEnabledForm = taskService.NextStepUser == staticValue.UserName;
                            IsVisibleBtnSend = isEnabledForm;
                            IsVisibleBtnCancel = isEnabledForm && requestService.ProcessName != ServiceProcessName.AddBuildingFacilitiesRequest;
                            break;
                        default:
                            break;
                    }
                }

                DoActionAttachment();
            });
        }

        async void AcceptAction()
        {
            ExecuteWithLoader(async () =>
            {


                // Accepting sends the task's ID and process with an empty attachment list.
                ServicesRequestMessage message = new ServicesRequestMessage()
                {
                    RequestID = taskService.IdValue,
                    ProcessName = taskService.ProcessName,
                    RequestStatus = FacilityMaintenanceAction.Accept,
                    Data = new List<AttRecord>()
                };

                var result = await _facilitiesMaintainanceService.DoAction(message);

                // A null result gets a short alert. A failure with a message gets a dialog. A
                // failure without a message shows nothing.
                if (result == null)
                {
                    DependencyService.Get<IMessageBoxService>().ShortAlert(staticText.msg_FaildSend);

                }
                else if (result.IsSuccess == false && result.Message != null)
                {

                    await DisplayMessageResult(new ResultMessage<string>() { Message = result.Message, IsSuccess = false });
                    return;
                }
                else if (result.IsSuccess == true)
                {
                    SuccessRequest(result);
                    await NavigationService.GoBackAsync();
                    AlertSuccessMessage(result.Message);
                }
            });
        }

        async void RejectAction()
        {
            ExecuteWithLoader(async () =>
            {



                // The rejection goes back to the user and organisation unit of the newest request
                // history entry, with the notes as the message text.
                var message = new ServicesRequestMessage()
                {

                    RequestID = taskService.IdValue,
                    ProcessName = taskService.ProcessName,
                    RequestStatus = FacilityMaintenanceAction.Reject,
                    Data = new List<TaskIdMapper>() {
                    new TaskIdMapper(){
                        RequestID = taskService.IdValue,
                        ToEmployeeID = details.RequestInfo.History.LastOrDefault().UserID,
                        OUName = details.RequestInfo.History.LastOrDefault().OUName,
                        JobNumber = "1"
                    }
                },
                    MessageContent = notes
                };
                var result = await _facilitiesMaintainanceService.DoAction(message);
                if (result == null)
                {
                    DependencyService.Get<IMessageBoxService>().ShortAlert(staticText.msg_FaildSend);

                }
                else if(result.IsSuccess == false && result.Message != null)
                {

					await DisplayMessageResult(new ResultMessage<string>() { Message = result.Message, IsSuccess = false });
					return;
				}

                else if (result.IsSuccess == true)
                {
                    rejectRequest(result);
                    await NavigationService.GoBackAsync();
                    AlertSuccessMessage(result.Message);
                }
            });
        }

        /// <summary>
        /// Sends the new request: its fault type, site, description and attachments.
        /// </summary>
        async void SendRequest()
        {
            // When no type is selected, FaultyTypeID is 0. Attachments go both inside the info and
            // on the message. A failure shows the server's message, or the default failure text
            // when there is none.
            await ExecuteWithLoader(async () =>
            {
                var info = new FacilitiesMaintenanceInfo { FaultyTypeID = selectedType?.ID ?? 0, BuildSite = buildSite, Description = description, Attachment = Attachments };
                var result = await _facilitiesMaintainanceService.NewRequest(new ServicesRequestMessage { ProcessName = ServiceProcessName.FacilitiesMaintenanceRequest, Data = info, Attachments = Attachments, MessageContent = notes });
                if (result?.IsSuccess != true)
                {
                    await DisplayMessageResult(new ResultMessage<string> { Message = result?.Message ?? staticText.msg_FaildSend, IsSuccess = false });
                    return;
                }
                SuccessRequest(result);
                await NavigationService.GoBackAsync();
                await AlertSuccessMessage(result.Message);
            });
        }

        /// <summary>
        /// Hands the task to the employee numbered ReAssignTo.
        /// </summary>
        async void DoReAssign()
        {
            // Unlike send, a failed reassignment shows a short alert instead of a dialog.
            await ExecuteWithLoader(async () =>
            {
                var result = await _facilitiesMaintainanceService.ReAssign(new ServicesRequestMessage
                {
                    RequestID = taskService.IdValue,
                    ProcessName = taskService.ProcessName,
                    RequestStatus = ServiceRequestAction.ReAssign,
                    Data = new List<TaskIdMapper> { new TaskIdMapper { RequestID = taskService.IdValue, ToEmployeeID = reAssignTo, JobNumber = "1" } },
                    MessageContent = notes
                });
                if (result?.IsSuccess != true)
                {
                    DependencyService.Get<IMessageBoxService>().ShortAlert(result?.Message ?? staticText.msg_FaildSend);
                    return;
                }
                SuccessRequest(result);
                await NavigationService.GoBackAsync();
                await AlertSuccessMessage(result.Message);
            });
        }

        /// <summary>
        /// Shows the request's attachments again.
        /// </summary>
        void DoActionAttachment()
        {
            // Does nothing until details have loaded, since each step is null-checked.
            details?.FacilitiesMaintenanceInfo?.Attachment?.ForEach(OnAddItem);
        }

        /// <summary>
        /// The request is done with on this page: the form and the task buttons close.
        /// </summary>
        void SuccessRequest<T>(ResultMessage<T> result)
        {
            // The result is not read. Only the form and the task buttons are turned off.
            IsEnabledForm = false;
            IsVisibleBtnTask = false;
        }

        /// <summary>
        /// A rejection closes the page the same way as a success.
        /// </summary>
        void rejectRequest(ResultMessage<string> result) => SuccessRequest(result);

        /// <summary>
        /// Writes into the object returned by FilterSettingHandler.Setting a range from yesterday's
        /// midnight to today's midnight, so a filter read at 15:00 covers only the full previous
        /// day.
        /// </summary>
        void SetFilterDates()
        {
            var filter = FilterSettingHandler.Setting;
            filter.DateTime_From = DateTime.Now.AddDays(-1).Date;
            filter.DateTime_To = DateTime.Now.Date;

        }
		#endregion
	}
}
