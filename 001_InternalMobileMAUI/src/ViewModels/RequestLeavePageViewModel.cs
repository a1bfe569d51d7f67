/*
 * Drives the employee's leave request page. Initialize wires the submit, continue and cancel
 * commands, then loads the leave for the passed request or starts from a blank one. It looks up
 * leave types and status resources, fills the form, and finally fetches the allowed date ranges.
 * Which buttons show follows the leave status and the request status, and IsSubmitEnabled
 * recomputes from the fields whose setters notify it. Each command calls one leave service
 * operation and then navigates to ErrorResultPage with the result, whatever its outcome.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Options;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Navigation;
using Task = System.Threading.Tasks.Task;

namespace InternalMobileMAUI.ViewModels;

public class RequestLeavePageViewModel : ViewModelBase, IInitialize
{
    private readonly ILeaveService leaveService;
    private readonly IUserRequestService userRequestService;
    private ServiceRequest request;

    public async void Initialize(INavigationParameters parameters)
    {
        // Commands are built in Initialize, so each name is raised for the view to bind to the new
        // instances.
        submitCommand = new DelegateCommand(DoSubmit);
        continueCommand = new DelegateCommand(DoContinue);
        cancelCommand = new DelegateCommand(DoCancel);
        OnPropertyChanged(nameof(SubmitCommand));
        OnPropertyChanged(nameof(ContinueCommand));
        OnPropertyChanged(nameof(CancelCommand));

        if (parameters.ContainsKey("Request"))
        {
            Request = parameters["Request"] as ServiceRequest;
        }

        // The default carries status "New", so a request without stored details lands on the
        // submit path with the Submit button shown.
        LeaveView details = new() { W_Status = "New" };
        // Request must have been passed, because it is dereferenced here. Only a positive id loads
        // details; 0 or a negative id keeps the new LeaveView.
        if (request.RequestId.ToInt() >= 0)
        {
            if (request.RequestId.ToInt() != 0)
                details = await leaveService.GetLeaveDetails(request.RequestId);
        }
        // Details are null only when the service found nothing for a positive id. The else branch
        // then shows a not-found message and disables the form.
        if (details is not null)
        {
            // Types must be loaded before SelectedLeaveType is chosen below, because that lookup
            // reads leaveTypes.
            LeaveTypes = await leaveService.GetTypes();
            // Resource keys are built from the status text. For example, status "New" reads the
            // keys "New", "New_Color" and "New_Title". A missing key gives null, which hides the
            // icon on the next line.
            StatusIcon = Resx.IconsRes.ResourceManager.GetString(details.W_Status);
            StatusColor = Resx.IconsRes.ResourceManager.GetString($"{details.W_Status}_Color");
            StatusTitle = Resx.IconsRes.ResourceManager.GetString($"{details.W_Status}_Title");
            IsIconVisible = !string.IsNullOrEmpty(statusIcon);
            // Continue shows only for status "User Details Required", and Submit only for "New".
            IsContinueVisible = details.W_Status == "User Details Required";
            IsSubmitVisible = details.W_Status == "New";
            Msg = details.Msg;
            IsNotificationVisible = !string.IsNullOrEmpty(msg);
            // Cancel depends on the request's own status, not the leave status: it shows only for
            // status 2 or 3.
            IsCancelVisible = request.RequestStatusInt == 2 || request.RequestStatusInt == 3;
            // Matches the type by ItemName against Kd. No match gives null, which keeps
            // IsSubmitEnabled false.
            SelectedLeaveType = leaveTypes.FirstOrDefault(t => t.ItemName == details.Kd);
            DateFrom = details.Sd.ToString("ddd d MMM yyyy");
            TimeFrom = WorkflowSettings.GetWorkflowLeaveFromTime(details.Fd);
            // The same 16-hour rule applies: a start of 16:00 or later shows the next day as the
            // end date.
            ToDateIsVisible = ((TimeSpan)timeFrom).TotalHours >= 16;
            if (toDateIsVisible)
            {
                DateTo = details.Sd.AddDays(1).ToString("ddd d MMM yyyy");
                TimeTo = WorkflowSettings.GetWorkflowLeaveToTime(details.Fd);
            }
            Notes = details.Text;
            // Kd is compared as text above and parsed as an integer here, so it must be numeric. A
            // value of 2 shows the time fields.
            TimeIsVisible = Int32.Parse(details.Kd) == 2;
            // True when submit, cancel or continue is visible, so all three must be set above this line.
            IsFormEnabled = (isCancelVisible == false && isContinueVisible == false && isSubmitVisible == false) ? false : true;
            // A fresh dictionary is made before filling, because RequestAllowedDates adds to it
            // and Dictionary.Add throws on a repeated key.
            allowedDates = new();
            await RequestAllowedDates();
        }
        else
        {
            IsNotificationVisible = true;
            IsFormEnabled = false;
            Msg = "The request was not found.";
        }
    }

    /// <summary>
    /// Setter only, with no change notification; it just stores the passed request for Initialize
    /// and the commands to read.
    /// </summary>
    private ServiceRequest Request
    {
        set
        {
            request = value;
        }
    }

    private string notes;
    public string Notes
    {
        get => notes;
        set
        {
            notes = value;
            OnPropertyChanged();
        }
    }

    private string cancelNotes;

    public string CancelNotes
    {
        get => cancelNotes;
        set
        {
            cancelNotes = value;
            OnPropertyChanged();
        }
    }

    private string leaveCountsBody;
    public string LeaveCountsBody
    {
        get => leaveCountsBody;
        set
        {
            leaveCountsBody = value;
            OnPropertyChanged();
        }
    }

    private string dateFrom;
    public string DateFrom
    {
        get => dateFrom;
        set
        {
            dateFrom = value;
            OnPropertyChanged();
        }
    }

    private string dateTo;
    public string DateTo
    {
        get => dateTo;
        set
        {
            dateTo = value;
            OnPropertyChanged();
        }
    }

    private string statusIcon;
    public string StatusIcon
    {
        get => statusIcon;
        set
        {
            statusIcon = value;
            OnPropertyChanged();
        }
    }

    private string statusColor;
    public string StatusColor
    {
        get => statusColor;
        set
        {
            statusColor = value;
            OnPropertyChanged();
        }
    }

    private string statusTitle;
    public string StatusTitle
    {
        get => statusTitle;
        set
        {
            statusTitle = value;
            OnPropertyChanged();
        }
    }

    private string msg;
    public string Msg
    {
        get => msg;
        set
        {
            msg = value;
            OnPropertyChanged();
        }
    }

    private IEnumerable<LeaveTypes> leaveTypes;

    public IEnumerable<LeaveTypes> LeaveTypes
    {
        get => leaveTypes;
        set
        {
            leaveTypes = value;
            OnPropertyChanged();
        }
    }

    private LeaveTypes selectedLeaveType;

    public LeaveTypes SelectedLeaveType
    {
        get => selectedLeaveType;
        set
        {
            selectedLeaveType = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsSubmitEnabled));
        }
    }

    private TimeSpan? timeFrom;

    public TimeSpan? TimeFrom
    {
        get => timeFrom;
        set
        {
            timeFrom = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsSubmitEnabled));
        }
    }

    private TimeSpan? timeTo;

    public TimeSpan? TimeTo
    {
        get => timeTo;
        set
        {
            timeTo = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsSubmitEnabled));
        }
    }

    private Dictionary<DateTime, DateTime> allowedDates;

    /// <summary>
    /// Setter only. RequestAllowedDates fills the field in place, which raises no change
    /// notification for Dates.
    /// </summary>
    public Dictionary<DateTime, DateTime> Dates
    {
        set
        {
            allowedDates = value;
            OnPropertyChanged();
        }
    }

    private bool toDateIsVisible;
    public bool ToDateIsVisible
    {
        get => toDateIsVisible;
        set
        {
            toDateIsVisible = value;
            OnPropertyChanged();
        }
    }

    private bool timeIsVisible;
    public bool TimeIsVisible
    {
        get => timeIsVisible;
        set
        {
            timeIsVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isIconVisible;
    public bool IsIconVisible
    {
        get => isIconVisible;
        set
        {
            isIconVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isNotificationVisible;
    public bool IsNotificationVisible
    {
        get => isNotificationVisible;
        set
        {
            isNotificationVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isSubmitVisible;
    public bool IsSubmitVisible
    {
        get => isSubmitVisible;
        set
        {
            isSubmitVisible = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsSubmitEnabled));
        }
    }

    private bool isContinueVisible;
    public bool IsContinueVisible
    {
        get => isContinueVisible;
        set
        {
            isContinueVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isCancelVisible;
    public bool IsCancelVisible
    {
        get => isCancelVisible;
        set
        {
            isCancelVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isFormEnabled;
    public bool IsFormEnabled
    {
        get => isFormEnabled;
        set
        {
            isFormEnabled = value;
            OnPropertyChanged();
        }
    }

    public bool IsSubmitEnabled
    {   
        // Computed on each read; the setters it depends on notify it. When times
        // are shown, both must be set.
        get => isSubmitVisible && selectedLeaveType != null && (timeIsVisible ? timeFrom != null : true) && (timeIsVisible ? timeTo != null : true);
    }

    /// <summary>
    /// On success, each range is stored keyed by its start day, with both ends cut to midnight: 3
    /// March 09:30 to 5 March 17:00 is stored as 3 March 00:00 to 5 March 00:00. Two ranges
    /// starting on the same day make Add throw. On failure, any entries are cleared.
    /// </summary>
    private async Task RequestAllowedDates()
    {
        var result = await leaveService.GetAllowedDates();
        if (result.Success)
        {
            foreach (var date in result.Content)
            {
                allowedDates.Add(date.DateFrom.Date, date.DateTo.Date);
            }
        }
        else
        {
            if (allowedDates.Count > 0)
                allowedDates.Clear();
        }
    }

    private DelegateCommand submitCommand;
    public DelegateCommand SubmitCommand
    {
        get => submitCommand;
    }
    /// <summary>
    /// Builds a Leave from the form. The dateFrom text, formatted as "ddd d MMM yyyy" in
    /// Initialize, is parsed back with DateTime.Parse. TimeFrom must be set, because it is cast to
    /// TimeSpan.
    /// </summary>
    private async void DoSubmit()
    {
        Leave leave = new();
        leave.Username = "";
        leave.RequestId = request.RequestId.ToInt();
        leave.Kind = selectedLeaveType.ItemName;
        leave.DateFrom = DateTime.Parse(dateFrom);
        leave.TimeFrom = WorkflowSettings.AdjustWorkflowLeaveFromTime((TimeSpan)timeFrom);
        if (toDateIsVisible)
        {
            leave.DateTo = DateTime.Parse(dateTo);
            leave.TimeTo = WorkflowSettings.AdjustWorkflowLeaveToTime((TimeSpan)timeTo);
        }
        // Runs after the end date block, so a time-based leave always sends no end date or time,
        // even if both were filled above.
        if (timeIsVisible)
        {
            leave.DateTo = null;
            leave.TimeTo = null;
        }
        leave.ClientNotes = notes;
        // Cancel notes travel only with a submit; DoCancel sends just the request id.
        leave.CancelNotes = cancelNotes;
        ResultMessage<PostResult> result = await leaveService.AddLeave(leave);

        await NavigationService.NavigateAsync($"/{nameof(ErrorResultPage)}", new[]
        {
            new KeyValuePair<string, Object>("result", result)
        });
    }

    private DelegateCommand continueCommand;
    public DelegateCommand ContinueCommand
    {
        get => continueCommand;
    }

    /// <summary>
    /// Sends the request id, the chosen type's LeaveTypeID and the start date reformatted as
    /// yyyy-MM-dd. A leave type must be selected, because it is dereferenced here.
    /// </summary>
    private async void DoContinue()
    {
        ResultMessage<string> result = await leaveService.ContinueDraftLeaveRequest(request.RequestId, selectedLeaveType.LeaveTypeID, DateTime.Parse(dateFrom).ToString("yyyy-MM-dd"));
        await NavigationService.NavigateAsync($"/{nameof(ErrorResultPage)}", new[]
        {
            new KeyValuePair<string, Object>("result", result)
        });
    }

    private DelegateCommand cancelCommand;
    public DelegateCommand CancelCommand
    {
        get => cancelCommand;
    }

    /// <summary>
    /// Cancels by request id alone and then shows the result, whether the call succeeded or not.
    /// </summary>
    private async void DoCancel()
    {
        ResultMessage<string> result = await leaveService.CancelLeave(request.RequestId);
        await NavigationService.NavigateAsync($"/{nameof(ErrorResultPage)}", new[]
        {
            new KeyValuePair<string, Object>("result", result)
        });
    }
}
