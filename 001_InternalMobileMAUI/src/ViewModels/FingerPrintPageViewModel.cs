/*
 * Drives the applicant's fingerprint appointment form through three stages. Initialize loads the
 * request from navigation, asks the procedure service whether the form may be edited, and loads
 * the allowed date ranges. SubmitCommand saves a draft and switches the page to an accepted state
 * that shows Continue and Cancel. ContinueCommand then sends the draft and navigates to the sent
 * page, while CancelCommand cancels it and reopens the form. The visibility flags are the shared
 * state that moves the page between these stages, and a successful save writes its returned ids
 * into Request in place.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;

namespace InternalMobileMAUI.ViewModels;

public class FingerPrintPageViewModel : ViewModelBase, IInitialize
{
    #region Private members
    private readonly IFingerPrintService fingerPrintService;
    private readonly IUserRequestService userRequestService;
    private ServiceRequest request;
    private int selectedType;
    private string notes;
    private string cancelNotes;
    private string fingerPrintCount;
    private string fingerPrintDate;
    private string statusIcon;
    private string statusColor;
    private string statusTitle;
    private string msg;
    private TimeSpan? fingerPrintTime;
    /// <summary>
    /// Maps the start date of each allowed range to its end date, both cut to midnight; keys are
    /// unique, so two ranges starting on the same day cannot both be stored.
    /// </summary>
    private Dictionary<DateTime, DateTime> allowedDates;
    private bool isIconVisible;
    private bool isFormEnabled;
    private bool isSubmitVisible;
    private bool isContinueVisible;
    private bool isCancelVisible;
    private bool isCountVisible;
    private DelegateCommand submitCommand;
    private DelegateCommand continueCommand;
    private DelegateCommand cancelCommand;
    #endregion

    #region Properties
    public ServiceRequest Request { get => request; set { request = value; RaisePropertyChanged(); } }
    /// <summary>
    /// Raising IsSubmitEnabled here, and in FingerPrintTime, keeps the Submit button's enabled
    /// state in step with its two inputs.
    /// </summary>
    public int SelectedType { get => selectedType; set { selectedType = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsSubmitEnabled)); } }
    public string Notes { get => notes; set { notes = value; RaisePropertyChanged(); } }
    public string CancelNotes { get => cancelNotes; set { cancelNotes = value; RaisePropertyChanged(); } }
    public string FingerPrintCount { get => fingerPrintCount; set { fingerPrintCount = value; RaisePropertyChanged(); } }
    public string FingerPrintDate { get => fingerPrintDate; set { fingerPrintDate = value; RaisePropertyChanged(); } }
    public string StatusIcon { get => statusIcon; set { statusIcon = value; RaisePropertyChanged(); } }
    public string StatusColor { get => statusColor; set { statusColor = value; RaisePropertyChanged(); } }
    public string StatusTitle { get => statusTitle; set { statusTitle = value; RaisePropertyChanged(); } }
    public string Msg { get => msg; set { msg = value; RaisePropertyChanged(); } }
    public TimeSpan? FingerPrintTime { get => fingerPrintTime; set { fingerPrintTime = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsSubmitEnabled)); } }

    public Dictionary<DateTime, DateTime> Dates { get => allowedDates; set { allowedDates = value; RaisePropertyChanged(); } }
    public bool IsIconVisible { get => isIconVisible; set { isIconVisible = value; RaisePropertyChanged(); } }
    public bool IsFormEnabled { get => isFormEnabled; set { isFormEnabled = value; RaisePropertyChanged(); } }
    public bool IsSubmitVisible { get => isSubmitVisible; set { isSubmitVisible = value; RaisePropertyChanged(); } }
    public bool IsContinueVisible { get => isContinueVisible; set { isContinueVisible = value; RaisePropertyChanged(); } }
    public bool IsCancelVisible { get => isCancelVisible; set { isCancelVisible = value; RaisePropertyChanged(); } }
    public bool IsCountVisible { get => isCountVisible; set { isCountVisible = value; RaisePropertyChanged(); } }
    /// <summary>
    /// Submit is allowed only once a type other than 0 is chosen and a time exists; Initialize sets
    /// both, so a type of 0 read from the server leaves it disabled.
    /// </summary>
    public bool IsSubmitEnabled => SelectedType is not 0 && FingerPrintTime is not null;

    public DelegateCommand SubmitCommand => submitCommand;
    public DelegateCommand ContinueCommand => continueCommand;
    public DelegateCommand CancelCommand => cancelCommand;
    #endregion

    /// <summary>
    /// Submit saves the appointment, Continue sends it, Cancel cancels it.
    /// </summary>
    public FingerPrintPageViewModel()
    {
        submitCommand = new DelegateCommand(finPrint);
        continueCommand = new DelegateCommand(finToReq);
        cancelCommand = new DelegateCommand(finCancel);
    }

    #region Custom Methods
    /// <summary>
    /// Loads the allowed date ranges into Dates; Initialize starts it without waiting for it.
    /// </summary>
    async void FingerDates()
    {
        try
        {
            // A null response is turned into an exception so the catch below shows the generic
            // apology.
            var r = await fingerPrintService.GetAllowedDates()
                ?? throw new Exception(App.Labels["Sorry"]);

            if (r.IsSuccess)
            {
                // Dates is created only when null, so a later load adds to the existing entries
                // rather than replacing them.
                Dates ??= [];
                foreach (var item in r.Data ?? [])
                {
                    // Both strings are parsed with DateTime.Parse in the current culture and cut
                    // to the date; an unparseable string or a start date already present as a key
                    // throws, ends the loop, and the catch shows its message.
                    Dates.Add(DateTime.Parse(item.FromDate).Date, DateTime.Parse(item.ToDate).Date);
                }
                // Adding to the dictionary raises no change notification of its own, so the
                // property is raised by hand for bindings to re-read it.
                RaisePropertyChanged(nameof(Dates));
            }
            else
            {
                var s = r.Message ?? App.Labels["Sorry"];
                // A failure whose message contains the localized apology text (compared
                // case-insensitively, and also when the message was null) runs the save in
                // finPrint instead of alerting; any other message is shown to the user.
                if (s.Contains(App.Labels["Sorry"], StringComparison.InvariantCultureIgnoreCase))
                {
                    finPrint();
                }
                else
                {
                    await Current.DisplayAlert(App.Labels["Sorry"], s, App.Labels["Close"]);
                }
            }
        }
        catch (Exception ex)
        {
            await Current.DisplayAlert(App.Labels["Sorry"], ex.Message, App.Labels["Close"]);
        }
    }

    /// <summary>
    /// Sends the saved draft onward; its button is shown only after finPrint has succeeded.
    /// </summary>
    async void finToReq()
    {
        try
        {
            var model = new ServicesRequestMessage()
            {
                Attach = [],
                Title = $"{Preferences.Get("fin", "")}; {Preferences.Get("nat", "")}-{Preferences.Get("pass", "")}",
                WorkFlow_ID = Request.WorkflowId,
                ServiceCode = Request.ServiceCode,
                Texts = $"""
                    advance_confirmation_of_fingerprint_collection
                    SelectedType:{(SelectedType is 1 ? App.Labels["Office"] : App.Labels["HomeService"])}
                    FingerprintDateAndTime:{FingerPrintDate} {FingerPrintTime?.ToString()}
                    Notes:{Notes}
                    Count:{FingerPrintCount}
                    """,
            };

            var r = await fingerPrintService.ContinueDraftFingerPrintRequest(model);

            if (r.Result == "OK")
            {
                // Goes home first, so the sent request's details open from there.
                var sent = new NavigationParameters { { "RequestInfo", new RequestInfoModel { UserInfo = AppData.UserInfo } } };
                // AddDetails fills the parameter set before navigation so the sent page receives
                // the new request id; a null Data passes a null id.
                await RequestsPageViewModel.AddDetails(sent, r.Data?.Id);
                await ShellGoToAsync(AppRoutes.HOME, new GoToOptions { CloseSwipe = true });
                await NavigationService.NavigateAsync(AppRoutes.REQUEST_SENT, sent);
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

    /// <summary>
    /// Saves the request.
    /// </summary>
    async void finPrint()
    {
        try
        {
            var model = new ServicesRequestMessage()
            {
                Attach = [],
                Title = Request.Title,
                WorkFlow_ID = Request.WorkflowId,
                ServiceCode = Request.ServiceCode,
                SavedRequest = 0,
                OnlyAdvanceHold = false,
                Texts = $"""
                        advance_confirmation_of_fingerprint_collection
                        SelectedType:{(SelectedType is 1 ? App.Labels["Office"] : App.Labels["HomeService"])}
                        FingerprintDateAndTime:{FingerPrintDate} {FingerPrintTime?.ToString()}
                        Notes:{Notes}
                        Count:{FingerPrintCount}
                        """
            };

            var r = await fingerPrintService.AddFingerPrint(model);

            if (r.Result == "OK")
            {
                // On success the form is locked and the page switches to the accepted state:
                // Submit is hidden, and Continue and Cancel become available for the saved draft.
                IsIconVisible = true;
                IsFormEnabled = false;
                IsSubmitVisible = false;
                IsContinueVisible = true;
                IsCancelVisible = true;

                // Data is dereferenced without a check on "OK"; if it is null the access throws
                // and the catch shows the exception message.
                var date = r.Data!.ApprovalDate;
                StatusIcon = "finger_6";
                StatusTitle = App.Labels["Acceptance"];
                StatusColor = "#2ECE96";
                // The message line is followed by the approval date, parsed in the current culture
                // and formatted by App.GetTime; a bad date string throws into the catch after the
                // visibility flags have already changed.
                Msg = $"{r.Data.Message}\n{App.GetTime(DateTime.Parse(date))}";
                Request.ServiceRequestNumber = r.Data.RequestCode;
                Request.Id = r.Data.RequestId;
                Request.ApprovalDate = r.Data.ApprovalDate;
                // UserTaskId receives the same RequestId value as Id.
                Request.UserTaskId = r.Data.RequestId;
                // The server count is raised by one for display: "3" becomes "4", while "0", a
                // negative value or non-numeric text all become "1".
                if (int.TryParse(r.Data.FingerPrintCount, out int c))
                {
                    FingerPrintCount = (c > 0) ? (c + 1).ToString() : "1";
                }
                else
                {
                    FingerPrintCount = "1";
                }
                FingerPrintDate = r.Data.ApprovalDate;
            }
            else
            {
                // A non-OK result reopens the form under the rejection label before the server's
                // result text is shown.
                ReopenForm(App.Labels["Rejection"]);

                await Current.DisplayAlert(App.Labels["Sorry"], r.Result, App.Labels["Close"]);
            }
        }
        catch (Exception ex)
        {
            await Current.DisplayAlert(App.Labels["Sorry"], ex.Message, App.Labels["Close"]);
        }
    }

    /// <summary>
    /// The form opens again for a new request, under a rejection status with that title.
    /// </summary>
    void ReopenForm(string statusTitle)
    {
        IsIconVisible = true;
        IsFormEnabled = true;
        IsSubmitVisible = true;
        // Continue and Cancel are hidden because they act on a saved draft, which a reopened form
        // does not have.
        IsContinueVisible = false;
        IsCancelVisible = false;
        StatusIcon = "no";
        StatusTitle = statusTitle;
        StatusColor = AppColors.RejectedColor;
    }

    /// <summary>
    /// Cancels the saved request, with the cancel notes; the form opens again for a new one.
    /// </summary>
    async void finCancel()
    {
        try
        {
            // The cancel request carries only the current Request.Id and the cancel notes.
            var r = await fingerPrintService.CancelFingerPrint(new ServicesRequestMessage { RequestId = Request.Id, Notes = CancelNotes });
            if (r.Result == "OK")
            {
                // The status title shown is the server's message text; clearing Request.Id
                // afterwards detaches the model from the cancelled request.
                ReopenForm(r.Message);
                Request.Id = null;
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

    /// <summary>
    /// Navigation entry point: it requires a ServiceRequest under "data" and reads optional "count"
    /// and "date" strings.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        // Request is assigned inside the check, so it is set and validated in one step; a missing
        // "data" throws before anything else runs.
        ArgumentNullException
            .ThrowIfNull(Request = parameters.GetValue<ServiceRequest>("data"));

        FingerPrintCount = parameters.GetValue<string>("count") ?? "";
        FingerPrintDate = parameters.GetValue<string>("date") ?? "";

        // Back navigation is allowed only when no fingerprint count is recorded yet, that is when
        // the count is "0" or blank.
        CanGoBack = FingerPrintCount == "0" || string.IsNullOrWhiteSpace(FingerPrintCount);
        // The default time is ten hours after the current time of day, wrapping past midnight: at
        // 15:30 it becomes 01:30.
        FingerPrintTime = DateTime.Now.AddHours(10).TimeOfDay;

        try
        {
            var model = new UserRequestModel()
            {
                Id = Request.Id,
                ServiceCode = Request.ServiceCode,
            };

            var r = await userRequestService.GetActionByProcedure(model);

            // Editing and submitting are enabled only when the procedure action is exactly "save";
            // any other action leaves the form read-only.
            IsSubmitVisible = IsFormEnabled = r.Action == "save";
            StatusColor = "";
            StatusIcon = "";
            StatusTitle = "";
            // InputValues holds the selected type as text: blank or non-numeric gives 0, and "2"
            // gives 2.
            SelectedType = string.IsNullOrWhiteSpace(r.InputValues) ? 0 : int.TryParse(r.InputValues, out int x) ? x : 0;
            Notes = "";

            // Called without awaiting, so the date ranges arrive after Initialize returns and
            // their failures are reported by FingerDates itself.
            FingerDates();
        }
        catch (Exception ex)
        {
            await Current.DisplayAlert(App.Labels["Sorry"], ex.Message, App.Labels["Close"]);
        }
    }
}
