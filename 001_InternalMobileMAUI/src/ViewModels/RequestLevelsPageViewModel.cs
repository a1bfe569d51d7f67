/*
 * Loads the approval history of one service request for display. Initialize reads the request from
 * the "ble" navigation parameter and keeps it. It then asks the workflow service for that
 * request's approvals history and wraps each entry in a RequestLevel. Each bindable property
 * raises change notification, so the view updates once the asynchronous load finishes.
 */
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Navigation;
using System.Collections.Generic;
using System.Linq;
using InternalMobileMAUI.Models;
using Prism.Commands;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels;

public class RequestLevelsPageViewModel : ViewModelBase, IInitialize
{
    private readonly IWorkflowService workflowService;
    private ServiceRequest userTask;

    private string statusIcon;

    private string statusTitle;

    private IEnumerable<RequestLevel> requestLevels;
    private DelegateCommand<RequestLevel> tabbedCommand;

    /// <summary>
    /// Because this is async void, RequestLevels is assigned only after the history call returns.
    /// If no ServiceRequest is found under "ble", nothing is loaded.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        if (parameters.TryGetValue<ServiceRequest>("ble", out var serviceRequest))
        {
            UserTask = serviceRequest;

            var actionsHistories = await workflowService.GetApprovalsHistory(serviceRequest.IdoRequest);
            // A null history leaves RequestLevels null, not empty. Select is lazy, so new
            // RequestLevel objects are built each time the sequence is enumerated.
            RequestLevels = actionsHistories?.Select(x => new RequestLevel(x));
        }
    }

    private ServiceRequest UserTask
    {
        set
        {
            userTask = value;
        }
    }

    public string StatusIcon
    {
        get => statusIcon;
        set
        {
            statusIcon = value;
            RaisePropertyChanged();
        }
    }

    public string StatusTitle
    {
        get => statusTitle;
        set
        {
            statusTitle = value;
            RaisePropertyChanged();
        }
    }

    public IEnumerable<RequestLevel> RequestLevels
    {
        get => requestLevels;
        set
        {
            requestLevels = value;
            RaisePropertyChanged();
        }
    }

    public DelegateCommand<RequestLevel> TabbedCommand
    {
        get
        {
            // The command is created on first read and the same instance is returned afterwards.
            return tabbedCommand ??= new DelegateCommand<RequestLevel>(TabbedCommandExcute);
        }
    }

    private void TabbedCommandExcute(RequestLevel item)
    {
    }
}
