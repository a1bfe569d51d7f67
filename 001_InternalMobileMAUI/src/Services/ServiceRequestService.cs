using System.Collections.ObjectModel;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using Prism.Ioc;

namespace InternalMobileMAUI.Services;

/// <summary>
/// The lookups and workflow states the service request pages share.
/// </summary>
public static class ServiceRequestService
{
    private static readonly string[] Actions = [ServiceRequestAction.Submit, ServiceRequestAction.Verify, ServiceRequestAction.Review, ServiceRequestAction.Approve,
        ServiceRequestAction.Complete, ServiceRequestAction.Completed, ServiceRequestAction.Rejected, ServiceRequestAction.Cancel, ServiceRequestAction.ReAssign];

    /// <summary>
    /// The fault types of a facilities maintenance request.
    /// </summary>
    public static Task<ObservableCollection<IdValueModel>> GetBuildingFacilitiesTypes()
        => ContainerLocator.Container.Resolve<IFacilitiesMaintainanceService>().GetFaultyTypeLookups();

    /// <summary>
    /// The action a request of the process stands at with its last status: that status when it
    /// is a ServiceRequestAction, else View.
    /// </summary>
    public static string GetValidateAction(string processName, string status)
        => Actions.Contains(status) ? status : ServiceRequestAction.View;
}
