/*
 * View model for a facilities maintenance request page. When Prism navigates here it calls
 * Initialize, which first loads the faulty-type lookups from the facilities maintenance service
 * into Types. It then reads up to three navigation parameters: "id" is passed to GetDetails, and
 * "RequestService" and "tsk" are stored through the RequestService and TaskService setters. A key
 * that is missing leaves its member untouched.
 */
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.ViewModels.Popups;
using InternalMobileMAUI.Views.Popups;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json.Linq;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.FacilitiesMaintainance;
public class NewFacilityMaintainancePageViewModel : ViewModelBase, IInitialize
{
    #region Services
    /// <summary>
    /// The service Initialize awaits for the faulty-type lookups.
    /// </summary>
    private readonly IFacilitiesMaintainanceService _facilitiesMaintainanceService;
    private ServiceRequest requestService;
    private ServiceRequest taskService;
    #endregion
    #region Parameter
    /// <summary>
    /// The request model typed with FacilitiesMaintenanceInfo. The Details setter is the only way
    /// to assign it.
    /// </summary>
    private ServiceUserRequestModel<FacilitiesMaintenanceInfo> details;

    public ServiceRequest RequestService
    {
        set
        {
        }
    }

    public ServiceRequest TaskService
    {
        set
        {
        }
    }

    public ServiceUserRequestModel<FacilitiesMaintenanceInfo> Details
    {
        set
        {
        }
    }
    #endregion
    #region Fields
    private IdValueModel selectedType;
    /// <summary>
    /// The entry the user picks from Types.
    /// </summary>
    public IdValueModel SelectedType
    {
        set
        {
        }
    }
    private ObservableCollection<IdValueModel> types;
    public ObservableCollection<IdValueModel> Types
    {
        set
        {
        }
    }
    private string buildSite;
    public string BuildSite
    {
        set
        {
        }
    }
    private string description;
    public string Description
    {
        set
        {
        }
    }
    private string notes;
    public string Notes
    {
        set
        {
        }
    }
    #endregion
    #region IsVisible
    private bool isEnabledForm;
    public bool IsEnabledForm
    {
        set
        {
        }
    }
    private bool isVisibleNotes;
    public bool IsVisibleNotes
    {
        set
        {
        }
    }
    private bool isVisibleNotification;
    public bool IsVisibleNotification
    {
        set
        {
        }
    }
    private bool isVisibleBtnSend;
    public bool IsVisibleBtnSend
    {
        set
        {
        }
    }
    private bool isVisibleBtnNewRequest;
    public bool IsVisibleBtnNewRequest
    {
        set
        {
        }
    }
    public bool IsEnabledBtnSend
    {
        get;
    }
    private bool isVisibleBtnTask;
    public bool IsVisibleBtnTask
    {
        set
        {
        }
    }
    private bool isVisibleBtnCancel;
    public bool IsVisibleBtnCancel
    {
        set
        {
        }
    }
    #endregion
    #region Delegate Commands
    private DelegateCommand cmdNewRequest;
    public DelegateCommand CmdNewRequest
    {
        get;
    }
    private DelegateCommand<string> cmdDoAction;
    public DelegateCommand<string> CmdDoAction
    {
        get;
    }

    private DelegateCommand cmdReAssign;
    public DelegateCommand CmdReAssign
    {
        get;
    }
    #endregion

    #region Methods
    private void InitNewRequest()
    {

    }
    private void InitUserRequest(bool isCompleted = false)
    {

    }
    private void InitTask()
    {

    }
    private async void GetDetails(string requestID)
    {
    }
    private async void SendRequest()
    {
    }
    private void OpenAttachment(Attachment attachment)
    {
    }
    private async void DoAction(string action)
    {
    }
    private async void ReAssign()
    {
    }
    private void CancelRequest()
    {
    }
    /// <summary>
    /// Prism calls this through IInitialize with the page's navigation parameters. Because the
    /// method is async void, Prism does not wait for it to finish. An exception from the lookup
    /// call ends the method before any parameter is read.
    /// </summary>
    public async void Initialize(INavigationParameters parameters)
    {
        // The lookups are awaited first, so every parameter below is read only after Types has
        // been assigned.
        Types = await _facilitiesMaintainanceService.GetFaultyTypeLookups();
        if (parameters.TryGetValue("id", out string id))
        {
            // GetDetails is async void, so Initialize goes on to the next parameter without
            // waiting for it.
            GetDetails(id);
        }
        // Each parameter is matched by its exact key. A navigation that carries both
        // "RequestService" and "tsk" sets both members.
        if (parameters.TryGetValue("RequestService", out ServiceRequest RequestService))
        {
            this.RequestService = RequestService;
        }
        // The task arrives under the key "tsk" and is stored through the TaskService setter.
        if (parameters.TryGetValue("tsk", out ServiceRequest TaskService))
        {
            this.TaskService = TaskService;
        }
    }
    #endregion
}
