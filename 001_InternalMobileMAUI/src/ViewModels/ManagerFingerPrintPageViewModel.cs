/*
 * Shows a submitted fingerprint appointment to a manager and sends the manager's decision.
 * Initialize reads the task from navigation and pulls the count and date out of the task's Inputs
 * JSON. It then loads the applicant's user record and asks the procedure service which action
 * applies, which sets the reject-button label and the selected type. DoApprovalCommand posts an
 * approve or reject message built from the task and the entered notes, and on "OK" moves to the
 * manager's sent page.
 */
using System.Text.Json;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;

namespace InternalMobileMAUI.ViewModels;

public class ManagerFingerPrintPageViewModel : ViewModelBase, IInitialize
{
    #region Private members
    private readonly IFingerPrintService fingerPrintService;
    private readonly IUserRequestService userRequestService;
    private readonly IAuthenticationService authenticationService;
    private ServiceRequest request;
    private string approvalStatus;
    private string notes;
    private string managerNotes;
    private string fingerPrintCount;
    private string fingerPrintDate;
    private string btnApprove;
    private string btnReject;
    private int selectedType;
    private TimeSpan? fingerPrintTime;
    private DelegateCommand<string> doApprovalCommand;
    #endregion

    #region Properties
    public ServiceRequest Task { get => request; set { request = value; RaisePropertyChanged(); } }
    public string ApprovalStatus { get => approvalStatus; set { approvalStatus = value; RaisePropertyChanged(); } }
    public string Notes { get => notes; set { notes = value; RaisePropertyChanged(); } }
    public string ManagerNotes { get => managerNotes; set { managerNotes = value; RaisePropertyChanged(); } }
    public string FingerPrintCount { get => fingerPrintCount; set { fingerPrintCount = value; RaisePropertyChanged(); } }
    public string FingerPrintDate { get => fingerPrintDate; set { fingerPrintDate = value; RaisePropertyChanged(); } }
    public string BtnApprove { get => btnApprove; set { btnApprove = value; RaisePropertyChanged(); } }
    public string BtnReject { get => btnReject; set { btnReject = value; RaisePropertyChanged(); } }
    public int SelectedType { get => selectedType; set { selectedType = value; RaisePropertyChanged(); } }
    public TimeSpan? FingerPrintTime { get => fingerPrintTime; set { fingerPrintTime = value; RaisePropertyChanged(); } }
    public DelegateCommand<string> DoApprovalCommand => doApprovalCommand;
    #endregion

    /// <summary>
    /// DoApprovalCommand takes "approve" or "reject".
    /// </summary>
    public ManagerFingerPrintPageViewModel()
    {
        doApprovalCommand = new DelegateCommand<string>(doApproval);
    }

    #region Custom Methods
    /// <summary>
    /// Any argument other than "approve" is treated as a rejection.
    /// </summary>
    async void doApproval(string action)
    {
        try
        {
            var message = new ServicesRequestMessage
            {
                UserTaskId = Task.TaskId,
                LastSignInDateTime = Preferences.Get(AppPreferences.LastSignInDateTime, DateTime.UtcNow).ToString(AppFormat.LongDateTime),
                RequestId = Task.Id,
                ServiceCode = Task.ServiceCode,
                WorkFlow_ID = Task.WorkflowId,
                Title = $"{Preferences.Get("fin", "")}; {Preferences.Get("nat", "")}-{Preferences.Get("pass", "")}",
                ApprovedSalary = (action is "approve") ? "approve" : "reject",
                SelectedOption = (action is "approve") ? App.Labels["Accepted"] : App.Labels["Rejected"],
                Reasons = (action is "approve") ? "" : Notes,
                ManagerComment = ManagerNotes,
            };
            var r = await fingerPrintService.DoApprovalAction(message);

            if (r.Result == "OK")
            {
                await ShellGoToAsync(AppRoutes.MANAGER_REQUEST_SENT, new GoToOptions { CloseSwipe = true });
            }
            else
            {
                await Current.DisplayAlert(App.Labels["Sorry"], r.Result, App.Labels["Close"]);
            }
        }
        catch (Exception ex)
        {
            await Current.DisplayAlert(App.Labels["Sorry"], ex.Message, App.Labels["Close"]);
        }
    }
    #endregion

    public async void Initialize(INavigationParameters parameters)
    {
        // Task is assigned inside the check, so a navigation without a ServiceRequest under "data"
        // throws before any loading.
        ArgumentNullException
            .ThrowIfNull(Task = parameters.GetValue<ServiceRequest>("data"));

        #region Get user info
        // Inputs may be a JSON array or a single object. The array form is tried first and its
        // first element is used; when that parse throws, the text is read as one object. A null
        // Inputs becomes "{}", which fails as an array and yields an empty view, so count and date
        // keep their defaults.
        var jsonStr = Task.Inputs ?? "{}";
        var fingerPrint = new FingerPrintView();
        try
        {
            // An empty array "[]" leaves fingerPrint as the new empty instance.
            var fingerPrints = JsonSerializer.Deserialize<FingerPrintView[]>(jsonStr) ?? [];

            if (fingerPrints.Length > 0)
            {
                fingerPrint = fingerPrints[0];
            }
        }
        catch
        {
            fingerPrint = JsonSerializer.Deserialize<FingerPrintView>(jsonStr) ?? new();
        }

        FingerPrintCount = fingerPrint.Count;
        FingerPrintDate = fingerPrint.Date ?? "";

        // The user record is looked up by the task's customer key under the entity code shown.
        var res = await userRequestService.GetUserInfoByEntityCode("Account.UserInformation", Task.CustomerKey);
        var user = new UserInfo();
        var entityJson = res.EntitiesInfo ?? "[]";

        // EntitiesInfo may arrive double-encoded, as a JSON string whose content is one object;
        // that case is unwrapped and re-serialized as a one-element array, so the parse below
        // handles both shapes. For a plain array, reading it as a string throws, and the empty
        // catch leaves the text unchanged.
        try
        {
            string s = JsonSerializer.Deserialize<string>(entityJson) ?? "";
            if (!string.IsNullOrWhiteSpace(s))
            {
                entityJson = JsonSerializer.Serialize(new UserInfo[] { JsonSerializer.Deserialize<UserInfo>(s) ?? new() });
            }
        }
        catch { }

        // Only the first user is kept; an empty array leaves the default UserInfo.
        var users = JsonSerializer.Deserialize<UserInfo[]>(entityJson) ?? [];

        if (users.Length > 0)
        {
            user = users[0];
        }
        #endregion

        string preDownloadedImage = "data:image;base64,";
        if (user.Donwloaded)
        {
            switch (fingerPrint.preDownloadedDataForIrisCategoryType)
            {
                case "KnowIrisReviewService.png":
                    preDownloadedImage += user.Document_Four_Image_Code;
                    break;
                case "new_nationality_pattern_with_registernumber.JPG":
                    preDownloadedImage += user.Document_Three_Image_Code;
                    break;
                case "residence_card_without_register_number.png":
                    preDownloadedImage += user.Document_Two_Image_Code;
                    break;
                default:
                    preDownloadedImage += user.Document_One_Image_Code;
                    break;
            }
        }
        preDownloadedImage += ";";

        #region Set action
        try
        {
            var model = new UserRequestModel()
            {
                Id = Task.Id,
                ServiceCode = Task.ServiceCode,
            };

            var r = await userRequestService.GetActionByProcedure(model);

            // The reject button's label depends on the action: "approve" gives the reject label,
            // and any other action gives the fingerprint label.
            if (r.Action == "approve")
            {
                BtnReject = App.Labels["btnReject"];
            }
            else
            {
                BtnReject = App.Labels["btnFinger"];
            }

            // A blank InputValues returns early, so ApprovalStatus and the note defaults below are
            // set only when a value is present; non-numeric text gives type 0.
            if (string.IsNullOrWhiteSpace(r.InputValues))
            {
                SelectedType = 0;
                return;
            }
            else
            {
                SelectedType = int.TryParse(r.InputValues, out int x) ? x : 0;
            }
            ApprovalStatus = App.Labels["WaitingForApprovalFromTheImmediateSupervisor"];
            #region Default Values
            Notes = "";
            ManagerNotes = "";
            #endregion
        }
        catch (Exception ex)
        {
            await Current.DisplayAlert(App.Labels["Sorry"], ex.Message, App.Labels["Close"]);
        }
        #endregion
    }
}
