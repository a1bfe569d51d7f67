/*
 * Backs the manager's view of a single leave request. Initialize first builds the approval command
 * and keeps the ServiceRequest passed as "Task". When a "Guid" is passed, it fetches that
 * request's status and leave details and copies them into bindable fields. The form is enabled
 * only when the fetched status is 2. DoApproval then sends the chosen action and the manager's
 * notes for the task's guid and opens ErrorResultPage with the result.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Options;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels;

public class ManagerLeavePageViewModel : ViewModelBase, IInitialize
{
    private readonly ILeaveService leaveService;
    private readonly IUserRequestService userRequestService;

    public async void Initialize(INavigationParameters parameters)
    {
        // The command is built here rather than at construction, so its name is raised so the view
        // picks up the new instance.
        doApprovalCommand = new DelegateCommand<string>(DoApproval);
        OnPropertyChanged(nameof(DoApprovalCommand));

        if(parameters.ContainsKey("Task"))
        {
            Task = parameters["Task"] as ServiceRequest;
        }

        if(parameters.ContainsKey("Guid"))
        {
            string guid = parameters["Guid"] as string;
            // Status and details are fetched one after the other for the same guid. Details may
            // come back null, which leaves the date, time and notes fields unset.
            var requestStatus = await userRequestService.GetRequestStatusAsync(guid);
            LeaveView details = await leaveService.GetLeaveDetails(guid);

            if (details != null)
            {
                DateFrom = details.Sd.ToString("ddd d MMM yyyy");
                TimeFrom = WorkflowSettings.GetWorkflowLeaveFromTime(details.Fd);
                // The end date row shows only for a start time of 16:00 or later: 17:30 gives
                // TotalHours 17.5 and shows it, while 09:00 gives 9 and hides it. The cast needs
                // TimeFrom to be non-null.
                ToDateIsVisible = ((TimeSpan)timeFrom).TotalHours >= 16;

                if (toDateIsVisible)
                {
                    // The end date is always the day after the start date, and both the start and
                    // end times are derived from the same Fd value.
                    DateTo = details.Sd.AddDays(1).ToString("ddd d MMM yyyy");
                    TimeTo = WorkflowSettings.GetWorkflowLeaveToTime(details.Fd);
                }

                Notes = details.Text;
                // Kd must be numeric text, because Int32.Parse throws otherwise. A value of 2
                // shows the time fields.
                TimeIsVisible = Int32.Parse(details.Kd) == 2;
            }

            // Set from the fetched status even when no details were found.
            IsFormEnabled = requestStatus == 2;
        }
    }

    private ServiceRequest task;
    public ServiceRequest Task
    {
        get => task;
        set
        {
            task = value;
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

    private string managerNotes;
    public string ManagerNotes
    {
        get => managerNotes;
        set
        {
            managerNotes = value;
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

    private TimeSpan? timeFrom;

    public TimeSpan? TimeFrom
    {
        get => timeFrom;
        set
        {
            timeFrom = value;
            OnPropertyChanged();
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

    private DelegateCommand<string> doApprovalCommand;
    public DelegateCommand<String> DoApprovalCommand
    {
        get => doApprovalCommand;
    }

    /// <summary>
    /// Reads the guid from Task, not from the "Guid" parameter, so Task must have been passed.
    /// Guid.Parse throws if ReqGuid is not a valid guid. The result, success or failure, is always
    /// shown on ErrorResultPage.
    /// </summary>
    private async void DoApproval(string action)
    {
        string guid = task.ReqGuid;
        ResultMessage<string> result = await leaveService.DoApprovalAction(new WFBaseData { WfId = Guid.Parse(guid), WfState = action, UserActionNotes = managerNotes });
        await NavigationService.NavigateAsync($"/{nameof(ErrorResultPage)}", new[]
        {
            new KeyValuePair<string, Object>("result", result)
        });
    }

}
