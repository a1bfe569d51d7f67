using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Options;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels;

/// <summary>
/// Shows one leave request to a manager and posts the approve or reject decision.
/// </summary>
public class ManagerLeavePageViewModel : ViewModelBase, IInitialize
{
    private readonly ILeaveService leaveService;
    private readonly IUserRequestService userRequestService;

    /// <summary>
    /// Async void returns at the first await, so the page shows before these values arrive. The
    /// command is built first so it exists from the start.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        doApprovalCommand = new DelegateCommand<string>(DoApproval);

        if(parameters.ContainsKey("Task"))
        {
            // DoApproval reads task.ReqGuid, so this must be set. A missing key or a value of
            // another type leaves it null.
            Task = parameters["Task"] as ServiceRequest;
        }

        if(parameters.ContainsKey("Guid"))
        {
            string guid = parameters["Guid"] as string;
            var requestStatus = await userRequestService.GetRequestStatusAsync(guid);
            LeaveView details = await leaveService.GetLeaveAsync(guid);

            if (details != null)
            {
                // These fields are written directly and raise no change notification. Only the
                // capitalised property setters notify.
                dateFrom = details.Sd.ToString("ddd d MMM yyyy");
                timeFrom = WorkflowSettings.GetWorkflowLeaveFromTime(details.Fd);
                // A start at 16:00 or later (TotalHours 16.0) runs into the next day; 15:30 gives
                // 15.5 and keeps one date. The cast throws if the from-time is null.
                ToDateIsVisible = ((TimeSpan)timeFrom).TotalHours >= 16;

                if (toDateIsVisible)
                {
                    dateTo = details.Sd.AddDays(1).ToString("ddd d MMM yyyy");
                    timeTo = WorkflowSettings.GetWorkflowLeaveToTime(details.Fd);
                }

                notes = details.Text;
                // Kd must parse as an integer; anything else throws.
                TimeIsVisible = Int32.Parse(details.Kd) == 2;
            }

            // Only status 2 enables the form. Without a Guid parameter the form stays disabled.
            IsFormEnabled = requestStatus == 2;
        }
    }

    private ServiceRequest task;
    public ServiceRequest Task
    {
        set
        {
            task = value;
        }
    }

    private LeaveTypes selectedLeaveType;
    public LeaveTypes SelectedLeaveType
    {
        set
        {
            selectedLeaveType = value;
            OnPropertyChanged();
        }
    }

    private string notes;
    public string Notes
    {
        set
        {
            notes = value;
            OnPropertyChanged();
        }
    }

    private string managerNotes;
    public string ManagerNotes
    {
        set
        {
            managerNotes = value;
            OnPropertyChanged();
        }
    }

    private string leaveCountsBody;
    public string LeaveCountsBody
    {
        set
        {
            leaveCountsBody = value;
            OnPropertyChanged();
        }
    }

    private string dateFrom;
    public string DateFrom
    {
        set
        {
            dateFrom = value;
            OnPropertyChanged();
        }
    }

    private string dateTo;
    public string DateTo
    {
        set
        {
            dateTo = value;
            OnPropertyChanged();
        }
    }

    private TimeSpan? timeFrom;

    public TimeSpan? TimeFrom
    {
        set
        {
            timeFrom = value;
            OnPropertyChanged();
        }
    }

    private TimeSpan? timeTo;

    public TimeSpan? TimeTo
    {
        set
        {
            timeTo = value;
            OnPropertyChanged();
        }
    }

    private bool toDateIsVisible;
    public bool ToDateIsVisible
    {
        set
        {
            toDateIsVisible = value;
            OnPropertyChanged();
        }
    }

    private bool isFormEnabled;
    public bool IsFormEnabled
    {
        set
        {
            isFormEnabled = value;
            OnPropertyChanged();
        }
    }

    private bool timeIsVisible;
    public bool TimeIsVisible
    {
        set
        {
            timeIsVisible = value;
            OnPropertyChanged();
        }
    }

    private DelegateCommand<string> doApprovalCommand;
    public DelegateCommand<String> DoApprovalCommand
    {
        get => doApprovalCommand;
    }

    private async void DoApproval(string action)
    {
        string guid = task.ReqGuid;
        string text = String.Empty;
        ResultMessage<string> result = await leaveService.DoApprovalAsync(guid, action, text);
        // The leading slash makes this an absolute Prism navigation, which replaces the stack. The
        // result page is shown for success and failure alike.
        await NavigationService.NavigateAsync($"/{nameof(ErrorResultPage)}", new[]
        {
            new KeyValuePair<string, Object>("result", result)
        });
    }

}
