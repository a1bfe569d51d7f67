/*
 * Drives a page for creating, following and closing a task request. Initialize reads the
 * navigation parameters to choose between a new task, whose form the manager fills and assigns,
 * and an opened request or task. For an opened one it copies the details into bindable properties,
 * starts loading the task record and its attachments, and then folds them into the dates, the
 * duration and the attachment list. Comparing the requester with the current user decides who
 * sends progress and who rules on the closing. SendCmd assigns or updates through the task
 * service, ApprovalActionCmd handles a rejected closing, and the employee page returns its choice
 * through OnNavigatedTo.
 */
using Microsoft.Maui.Devices;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.Taskrequest;

using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.Views.ServiceRequests.Taskrequest;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

/// <summary>
/// Keeps one opened item at a time: request when it came as "Request", taskRequest when it came as
/// "Task". Most later code reads whichever is set, as request ?? taskRequest.
/// </summary>
public class NewTaskRequestPageViewModel : ViewModelBase, IInitialize
{
    #region Services
    /// <summary>
    /// Every load and send goes through this service: categories, the task record, adding, updating
    /// and the approval action.
    /// </summary>
    private ITaskRequestService taskServices;
    private TaskView taskView;
    #endregion

    #region Fields
    /// <summary>
    /// Both are filled once, in Initialize, through the Request and Task_ setters. A later
    /// Initialize with the same key leaves them unchanged.
    /// </summary>
    private ServiceRequest request;
    private ServiceRequest taskRequest;

    private int taskDuration;
    private string requestNum;
    private string taskTitle;
    private string taskDetails;
    private string startDate;
    private string endDate;
    private string userNotes;
    private string statusIcon;
    private string statusColor;
    private string statusTitle;
    private string btnSendText;
    private string btnSendParam;

    /// <summary>
    /// Maps each allowed start date to its end date. Dates exposes it, and Initialize rebuilds it
    /// from the loaded task.
    /// </summary>
    private Dictionary<DateTime, DateTime> allowedDates;

    private KeyValuePair<string, string> toggleValue;
    private Dictionary<string, string> toggleItems;

    private List<IdValueModel> mainCategories;
    private List<IdValueModel> subCategories;
    private IdValueModel selectedMainCategory;
    private IdValueModel selectedSubCategory;
    private IdValueModel selectedEmployee;

    private bool isNotificationVisible;
    private bool isFormEnabled;
    private bool isSelectEmpVisible;
    private bool isIconVisible;
    private bool isEmptyAttachment;
    private bool isSendVisible;
    private bool isAddNotesVisible;
    private bool isEmpVisible;
    private bool isMangVisible;
    #endregion

    /// <summary>
    /// The commands exist from construction on, so the page can bind to them before Initialize
    /// runs.
    /// </summary>
    public NewTaskRequestPageViewModel()
    {
        showEmplyee = new DelegateCommand(OnShowEmplyee);
        sendCmd = new DelegateCommand<string>(OnSend);
        approvalActionCmd = new DelegateCommand<string>(OnApprovalCmd);
    }

    /// <summary>
    /// The page the view model shows, on which its alerts and busy state appear.
    /// </summary>
    private Page Page => Current;
    /// <summary>
    /// Initialize runs as async void, so nothing awaits it. The try/catch below keeps any failure,
    /// including a date that does not parse, from escaping, and only clears IsBusy.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        try
        {
            await Page.TurnOnBusyMode();

            // With "BusyMode", the spinner shows for a fixed two seconds and is turned off again
            // before the loads start.
            if (parameters.ContainsKey("BusyMode"))
            {
                await Task.Delay(2000);
                await Page.TurnOffBusyMode();
            }
            // The loads are started here and awaited further down, so the attachment request is
            // already running while the task record loads.
            Task<TaskView> taskTask = null;
            Task<ObservableCollection<AttRecord>> attachementsTask = null;
            bool isFirstInit = false;
            // The services page opens a new task with request number "0".
            if (parameters.ContainsKey("Request") && parameters.GetValue<ServiceRequest>("Request")?.ReqNo is not (null or "0"))
            {
                // The null check makes a repeated Initialize with the same key start no second
                // load.
                if (request is null)
                {
                    Request = (ServiceRequest)parameters["Request"];
                    taskTask = taskServices.GetTask(request.ReqNo, Setting.UserPV);
                    // Clears the plain IsBusy flag, which is separate from the page's busy mode.
                    if (IsBusy)
                        IsBusy = false;
                    isFirstInit = true;
                    IsIconVisible = true;
                    IsEmptyAttachment = false;
                }
            }
            else if (parameters.ContainsKey("Task"))
            {
                if (taskRequest is null)
                {
                    Task_ = (ServiceRequest)parameters["Task"];
                    taskTask = taskServices.GetTask(taskRequest.ReqNo, Setting.UserPV);
                    if (IsBusy)
                        IsBusy = false;
                    isFirstInit = true;
                    IsIconVisible = true;
                    IsEmptyAttachment = false;
                }
            }
            else
            {
                // A new task: the manager fills the form and chooses the employee.
                GetMainCategories();
                // A new task is the only case that starts with the form enabled and the button
                // labelled "Assign". The opened case below changes the button text.
                IsFormEnabled = true;
                IsSendVisible = true;
                BtnSendText = "Assign";
            }
            // Only an opened request or task reaches this block. A "Request" whose number is "0"
            // falls to the new-task branch above and skips it.
            if ((request ?? taskRequest) is { } opened)
            {
                // The employee the task waits for sends its progress; its manager decides on the closing.
                var mine = opened.RequestedByPvID == Setting.UserPV;
                // IsMangVisible is set first because its setter also sets IsSelectEmpVisible to
                // the opposite value, which the send-enable rule then depends on.
                IsMangVisible = mine && opened.IsMeTheApprover();
                // The requester who is also the approver sees the manager actions. Any other
                // approver sees the send and notes controls. A user who is not the approver sees
                // neither.
                IsSendVisible = IsAddNotesVisible = !mine && opened.IsMeTheApprover();
                BtnSendText = "Send progress";
            }
            // Attachments passed in as "ApprovalAtt" replace the server load, so no attachment
            // request is started in that case.
            if (parameters.ContainsKey("ApprovalAtt"))
            {
                // Each incoming record keeps its image, name, content and extension, and gets a
                // fixed record group number and text with RecId 0.
                ApiResponseModel<AttRecord[]>? attachementsResult = (ApiResponseModel<AttRecord[]>?)parameters["ApprovalAtt"];
                var attRecords = attachementsResult?.Data?.Select(att =>
                    new AttRecord
                    {
                        Image = att.Image,
                        Name = att.Name,
                        Base64 = att.Base64,
                        Extension = att.Extension,
                        RecId = 0,
                        RecGroup = 774040,
                        RecGroupText = "طلب خدمات خارجي"
                    });
                // A missing response or missing data gives an empty list, not a null one.
                Attachment = new(attRecords ?? Array.Empty<AttRecord>());
                if (IsBusy)
                    IsBusy = false;
                IsIconVisible = true;
                IsEmptyAttachment = false;
            }
            else if (isFirstInit)
            {
                // The attachments are loaded on first opening only, and only when none came in as
                // a parameter.
                attachementsTask = GetApprovalAttachs((request ?? taskRequest).TypeNo, (request ?? taskRequest).ReqNo);
            }
            // In busy mode both loads are awaited before the spinner goes off, and the form is
            // locked once the task record has arrived.
            if (parameters.ContainsKey("BusyMode"))
            {
                if (taskTask is not null)
                {
                    await taskTask;
                    IsFormEnabled = false;
                }
                if (attachementsTask is not null)
                {
                    await attachementsTask;
                }
                await Page.TurnOffBusyMode();
            }
            if (taskTask is not null)
            {
                TaskView task = await taskTask;
                // The dates must match "dd-MM-yyyy HH:mm:ss" exactly, for example "01-03-2024
                // 08:00:00". Any other shape throws and ends Initialize in the catch below.
                DateTime taskStartDate = DateTime.ParseExact(task.TaskStartDate, "dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                DateTime taskEndDate = DateTime.ParseExact(task.TaskEndDate, "dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                // Without allowed dates, the task's own start and end are the one allowed range.
                allowedDates ??= new() { [taskStartDate] = taskEndDate };
                // Counts whole days between the two dates, plus one. From 01-03 08:00 to 03-03
                // 17:00 the difference is 2 days 9 hours, so Days is 2 and the duration is 3.
                TaskDuration = (taskEndDate - taskStartDate).Days + 1;
                // Builds a new dictionary so that SetProperty sees a changed reference and
                // notifies the page. The entry for the task's start is refreshed with the task's
                // end.
                Dates = allowedDates.ToDictionary(k => k.Key, v => v.Key == taskStartDate ? taskEndDate : v.Value);
            }

            // If the task load has already thrown, this point is never reached.
            if (attachementsTask is not null)
            {
                ObservableCollection<AttRecord> attachments = await attachementsTask;
                // An empty result marks the attachment area empty below. The early return after a
                // non-empty result skips that.
                if (attachments.Count > 0)
                {
                    // Turns each record's base64 content into an image by its extension. A record
                    // with no name gets "attchement-" followed by its RecId.
                    var attRecords = attachments?.Select(att =>
                    new AttRecord
                    {
                        Image = att.Base64.ToImageSource(att.Extension),
                        Name = att.AttRecName ?? string.Format("attchement-{0}", att.RecId),
                        Description = att.AttRecDecription ?? null,
                        Base64 = att.Base64,
                        Extension = att.Extension,
                        DocNo = att.DocNo ?? null,
                        RecId = 0
                    });

                    // Setting the whole collection raises one change, not one per item.
                    Attachment = [..attRecords];

                    IsEmptyAttachment = false;
                    return;
                }

                // Reached only when the load returned no attachments.
                IsEmptyAttachment = true;
            }
        }
        catch
        {
            // Only IsBusy is reset here. The page's busy mode is left as it is.
            if (IsBusy)
                IsBusy = false;
        }
    }
    #region Properties
    /// <summary>
    /// This setter is write-only. Assigning a different request copies its number, subject,
    /// description, dates, notes and status into the bindable properties. Assigning null only
    /// clears the field and leaves the properties showing the old values.
    /// </summary>
    private ServiceRequest Request
    {
        set
        {
            if (request != value)
            {
                request = value;
                if (request is not null)
                {
                    RequestNum = request.ReqNo;
                    TaskTitle = request.ReqSubject;
                    TaskDetails = request.ReqDescription;
                    StartDate = request.ReqStartDate;
                    EndDate = request.ReqEndDate;
                    UserNotes = request.UserNotes;
                    StatusIcon = request.StatusIcon;
                    StatusColor = request.StatusColor;
                    StatusTitle = request.StatusTitle;
                }
            }
        }
    }

    /// <summary>
    /// Task_ mirrors the Request setter for an item opened as "Task", and fills the same
    /// properties.
    /// </summary>
    private ServiceRequest Task_
    {
        set
        {
            if (taskRequest != value)
            {
                taskRequest = value;
                if (taskRequest is not null)
                {
                    RequestNum = taskRequest.ReqNo;
                    TaskTitle = taskRequest.ReqSubject;
                    TaskDetails = taskRequest.ReqDescription;
                    StartDate = taskRequest.ReqStartDate;
                    EndDate = taskRequest.ReqEndDate;
                    UserNotes = taskRequest.UserNotes;
                    StatusIcon = taskRequest.StatusIcon;
                    StatusColor = taskRequest.StatusColor;
                    StatusTitle = taskRequest.StatusTitle;
                }
            }
        }
    }

    public int TaskDuration
    {
        get => taskDuration;
        set { SetProperty(ref taskDuration, value); }
    }
    public string RequestNum
    {
        get => requestNum;
        set { SetProperty(ref requestNum, value); }
    }
    public string TaskTitle
    {
        get => taskTitle;
        set { SetProperty(ref taskTitle, value); }
    }
    public string TaskDetails
    {
        get => taskDetails;
        set { SetProperty(ref taskDetails, value); }
    }
    public string StartDate
    {
        get => startDate;
        set { SetProperty(ref startDate, value); }
    }
    public string EndDate
    {
        get => endDate;
        set { SetProperty(ref endDate, value); }
    }
    public string UserNotes
    {
        get => userNotes;
        set { SetProperty(ref userNotes, value); }
    }
    public string StatusIcon
    {
        get => statusIcon;
        set { SetProperty(ref statusIcon, value); }
    }
    public string StatusColor
    {
        get => statusColor;
        set { SetProperty(ref statusColor, value); }
    }
    public string StatusTitle
    {
        get => statusTitle;
        set { SetProperty(ref statusTitle, value); }
    }
    public string BtnSendText
    {
        get => btnSendText;
        set { SetProperty(ref btnSendText, value); }
    }
    public string BtnSendParam
    {
        // Write-only. Each change also raises IsSendEnable, because that rule reads btnSendParam.
        set { SetProperty(ref btnSendParam, value); OnPropertyChanged(nameof(IsSendEnable)); }
    }

    public Dictionary<DateTime, DateTime> Dates
    {
        get => allowedDates;
        set { SetProperty(ref allowedDates, value); }
    }

    public KeyValuePair<string, string> ToggleValue
    {
        get => toggleValue;
        set { SetProperty(ref toggleValue, value); }
    }
    public Dictionary<string, string> ToggleItems
    {
        get => toggleItems;
        set { SetProperty(ref toggleItems, value); }
    }

    #region Drop down Fields
    public List<IdValueModel> MainCategories
    {
        get => mainCategories;
        set { SetProperty(ref mainCategories, value); }
    }
    public List<IdValueModel> SubCategories
    {
        get => subCategories;
        set { SetProperty(ref subCategories, value); }
    }
    public IdValueModel SelectedMainCategory
    {
        get => selectedMainCategory;
        set
        {
            // SetProperty returns true only when the choice actually changes, so picking the same
            // main category again does not reload the subcategories.
            if (SetProperty(ref selectedMainCategory, value))
            {
                GetSubCategories(value.ID);
            }
        }
    }
    public IdValueModel SelectedSubCategory
    {
        get => selectedSubCategory;
        set
        {
            SetProperty(ref selectedSubCategory, value);
        }
    }
    public IdValueModel SelectedEmployee
    {
        get => selectedEmployee;
        set { SetProperty(ref selectedEmployee, value); }
    }
    #endregion

    public bool IsNotificationVisible
    {
        get => isNotificationVisible;
        // The change is posted to the main thread, so reading the getter right after setting it
        // can still return the old value.
        set { Device.BeginInvokeOnMainThread(() => SetProperty(ref isNotificationVisible, value)); }
    }

    public bool IsFormEnabled
    {
        get => isFormEnabled;
        set { SetProperty(ref isFormEnabled, value); }
    }

    public bool IsSelectEmpVisible
    {
        get => isSelectEmpVisible;
        set { SetProperty(ref isSelectEmpVisible, value); OnPropertyChanged(nameof(IsSendEnable)); }
    }

    public bool IsIconVisible
    {
        get => isIconVisible;
        set { SetProperty(ref isIconVisible, value); }
    }
    public bool IsEmptyAttachment
    {
        get => isEmptyAttachment;
        set { SetProperty(ref isEmptyAttachment, value); }
    }
    
    public bool IsSendVisible
    {
        get => isSendVisible;
        set { SetProperty(ref isSendVisible, value); }
    }

    public bool IsAddNotesVisible
    {
        get => isAddNotesVisible;
        set 
        { 
            SetProperty(ref isAddNotesVisible , value);
        }
    }
    public bool IsEmpVisible
    {
        get => isEmpVisible;
        set { SetProperty(ref isEmpVisible, value); }
    }

    public bool IsMangVisible
    {
        get => isMangVisible;
        set 
        { 
            SetProperty(ref isMangVisible,value);
            // The manager and the employee picker exclude each other: showing the manager actions
            // hides the picker, and hiding them shows it.
            IsSelectEmpVisible = !value;
            Device.BeginInvokeOnMainThread(() => ShowEmployee?.RaiseCanExecuteChanged());
        }
    }
    /// <summary>
    /// Send is enabled in two cases. With the picker shown, an employee whose ID is 0 or more must
    /// be chosen. With it hidden, BtnSendParam must equal "ClosingReject". Only the BtnSendParam
    /// and IsSelectEmpVisible setters raise this.
    /// </summary>
    public bool IsSendEnable => (isSelectEmpVisible && selectedEmployee is not null && selectedEmployee.ID >= 0) || (!isSelectEmpVisible && !string.IsNullOrEmpty(btnSendParam) && btnSendParam == ApprovalActions.ClosingReject.ToString());

    /// <summary>
    /// The category lists and choices, under the names the page's pickers use.
    /// </summary>
    public IdValueModel MainCategory { get => selectedMainCategory; set => SelectedMainCategory = value; }
    /// <summary>
    /// These aliases go through the Selected setters, so choosing a main category here loads its
    /// subcategories too.
    /// </summary>
    public IdValueModel SubCategory { get => selectedSubCategory; set => SelectedSubCategory = value; }

    /// <summary>
    /// The task's attachments.
    /// </summary>
    public ObservableCollection<AttRecord> Attachment { get => attachment; set => SetProperty(ref attachment, value); }
    private ObservableCollection<AttRecord> attachment;

    /// <summary>
    /// The progress the employee sends.
    /// </summary>
    public string Progress { get; set; }

    LayoutOptions closeHorizontalOption;
    public LayoutOptions CloseHorizontalOption
    {
        get => closeHorizontalOption;
        set { SetProperty(ref closeHorizontalOption, value); }
    }
    #endregion
    #region Commands
    /// <summary>
    /// The commands are built without can-execute conditions, so RaiseCanExecuteChanged only makes
    /// the page query them again.
    /// </summary>
    private DelegateCommand showEmplyee;
    private DelegateCommand<string> sendCmd;
    private DelegateCommand<string> approvalActionCmd;
    public DelegateCommand ShowEmployee => showEmplyee;
    public DelegateCommand<string> SendCmd => sendCmd;
    public DelegateCommand<string> ApprovalActionCmd => approvalActionCmd;
    #endregion

    #region Methods
    /// <summary>
    /// The load is not awaited by its caller, so the list fills in whenever the service answers. A
    /// new list is assigned so that the binding updates.
    /// </summary>
    private async void GetMainCategories()
    {
        var result = await taskServices.GetCategories();
        MainCategories = result.ToList();
    }
    /// <summary>
    /// This runs from the main category setter and replaces the subcategory list with the answer
    /// for mainCategoryID.
    /// </summary>
    private async void GetSubCategories(int mainCategoryID)
    {
        var result = await taskServices.GetSubCategories(mainCategoryID);
        SubCategories = result.ToList();
    }


    private async void OnShowEmplyee()
    {
        await ShowEmp();
    }

    /// <summary>
    /// Assigns the new task to the chosen employee, or sends the employee's progress on the open
    /// task, and shows the answer; back on success. Any exception is swallowed.
    /// </summary>
    private async void OnSend(object item)
    {
        try
        {
            // With no opened item, a new task is added from the form and the chosen employee.
            // Otherwise only the progress notes are sent against the opened number.
            var opened = request ?? taskRequest;
            var result = opened is null
                ? await taskServices.AddTask(new ServicesRequestMessage
                {
                    Data = new { TaskTitle = taskTitle, TaskDesc = taskDetails, StartDate = startDate, DueDate = endDate, CategoryID = selectedMainCategory?.ID, SubCategoryID = selectedSubCategory?.ID, AssignedTo = selectedEmployee?.Id },
                    Attachments = Attachments,
                })
                : await taskServices.UpdateTask(new ServicesRequestMessage { RequestID = opened.ReqNo, Notes = Progress });
            // The message shown is the first one present: the data's message, then the response's
            // message, then the generic failure text.
            await Page.DisplayAlert(result?.IsSuccess == true ? AppResources.SuccessMessageTitle : AppResources.ErrorMessageTitle, result?.Data?.Message ?? result?.Message ?? AppResources.OpreationFail, AppResources.Ok);
            // The page stays open on failure, so the user can correct the form and send again.
            if (result?.IsSuccess == true)
                await NavigationService.GoBackAsync();
        }
        catch
        {
        }
    }

    /// <summary>
    /// The task's attachments, as the gateway keeps them with it.
    /// </summary>
    private async Task<ObservableCollection<AttRecord>> GetApprovalAttachs(string typeNo, string reqNo)
    {
        // This fetches the task record a second time, alongside the load that Initialize started.
        var task = await taskServices.GetTask(reqNo, Setting.UserPV);
        // Keeps only the text after the first comma of ImgName, as in "data:image/png;base64,AAAA"
        // giving "AAAA". With no comma, IndexOf gives -1, so the slice starts at 0 and keeps the
        // whole string. A missing task or attachment list gives an empty collection.
        return new(task?.Attachments?.Select(a => new AttRecord { AttRecName = a.FileName, Base64 = a.ImgName?[(a.ImgName.IndexOf(',') + 1)..], Extension = a.FileType }) ?? []);
    }

    /// <summary>
    /// Back from the employee page with the employee chosen.
    /// </summary>
    public override void OnNavigatedTo(INavigationParameters parameters)
    {
        // The employee page sends back its choice under "Employee".
        if (parameters.ContainsKey("Employee"))
            SelectedEmployee = parameters.GetValue<IdValueModel>("Employee");
    }

    private async void OnApprovalCmd(string param)
    {
        // ClosingReject is the only action handled. Any other parameter does nothing.
        if (param == ApprovalActions.ClosingReject.ToString())
        {
            bool succeeded;
            Banner banner;
            if (await Page.DisplayAlert(title: "Reject the closing", message: "Please confirm rejecting the closing, then write the notes.", accept: "Confirm", cancel: "Cancel"))
            {
                // The notes popup starts busy, and its TimerOff is started before the popup is
                // shown and awaited only after the note has been read.
                UserNotesPage notes = new();
                notes.IsBusy = true;
                Task opertion = notes.TimerOff();
                await PopUpNavigationService.NavigateAsync(notes, new NavigationParameters { { "Title", "Notes" } }, new PageOption { IsShellNavigation = false });
                string userNotes = await notes.GetNote();
                await opertion;
                // Empty notes cancel the rejection silently, with no call and no banner.
                if (!string.IsNullOrEmpty(userNotes))
                {
                    await Page.TurnOnBusyMode();
                    // The action is sent against request's number, with the notes the user typed.
                    PostResult? res = (await taskServices.DoApprovalAction(new WFBaseData { ServiceRequestID = request.ReqNo, UserAction = (int)ApprovalActions.ClosingReject, UserActionNotes = userNotes }))?.Data;
                    await Page.TurnOffBusyMode();
                    // Any non-null data counts as success, and MapMessage builds the banner for
                    // either outcome.
                    succeeded = res is not null;
                    banner = await succeeded.MapMessage(PostModel.TaskClosingRejected, SuccessResult.TaskClosingRejected);
                    if (succeeded)
                    {
                        // The short delay comes before leaving the page. The navigation command
                        // then opens the result page with the serial number and the banner.
                        await Task.Delay(1500);
                        await NavigationService.GoBackAsync();
                        NavigationService.CreateNavigationCMD(Banner.SuccessSentResultDuplicateRoot).Execute(
                                new { SerialNo = res!.Result, Banner = banner, ServiceNo = Switch.TwentyFourService });
                    }
                    // The banner is shown in both cases, after the navigation when the call
                    // succeeded.
                    await Page.ShowBanner(banner, topShape: false);
                }
            }
            return;
        }
    }

    /// <summary>
    /// Passes both opened items, either of which can be null. The chosen employee comes back
    /// through OnNavigatedTo.
    /// </summary>
    private async Task ShowEmp()
    {
        await NavigationService.NavigateAsync(nameof(AddEmployeePage),
            new NavigationParameters
            {
                {"Request", request},
                {"Task", taskRequest}
            });
    }
    #endregion
}
