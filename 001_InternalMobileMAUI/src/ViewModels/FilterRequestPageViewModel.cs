using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels;

/// <summary>
/// The filter of the requests list (and, in filter mode, of the tasks): a type and a status, or
/// "All". Apply goes back with them as "Type" and "Status" (null for all).
/// </summary>
public class FilterRequestPageViewModel : ViewModelBase, IInitialize
{
    private const string All = "All";
    private readonly IUserRequestService userRequestService;
    private readonly IWorkflowService workflowService;
    private List<string> types;
    private List<string> statuses;
    private DelegateCommand applyCommand;

    /// <summary>
    /// Offers the types and statuses of the user's requests, or of the tasks in filter mode.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        var items = (parameters.ContainsKey("filterMode")
            ? await workflowService.GetPkgList(100, TaskPackageType.New)
            : await userRequestService.GetMyRequests(1, 100))?.ToList() ?? [];
        Types = items.Select(x => x.ServiceType).Distinct().Prepend(All).ToList();
        Statuses = items.Select(x => x.Status).Distinct().Prepend(All).ToList();
    }

    public List<string> Types
    {
        get => types;
        set => SetProperty(ref types, value);
    }

    public List<string> Statuses
    {
        get => statuses;
        set => SetProperty(ref statuses, value);
    }

    public string SelectedType { get; set; } = All;

    public string SelectedStatus { get; set; } = All;

    public DelegateCommand ApplyCommand => applyCommand ??= new DelegateCommand(async () =>
        await NavigationService.GoBackAsync(new NavigationParameters
        {
            { "Type", SelectedType == All ? null : SelectedType },
            { "Status", SelectedStatus == All ? null : SelectedStatus }
        }));
}
