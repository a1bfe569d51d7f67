/*
 * Backs the page where a vacation request task is shown and acted on. Initialize takes the task
 * and the vacation details from the navigation parameters, reloads the task, formats the vacation
 * dates and calls ShowActions. ShowActions turns on the button group that fits the task's status
 * and the current user's role. Each command hides the action groups, builds a
 * ServicesRequestMessage from the shared _task and CurrentInfo.UserID, sends it through the
 * vacation service, then goes back on success or fills Errors and ErrorVisible on failure. The
 * commands and the Notes setter all read _task, so Initialize must have set it first.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Prism calls Initialize with the navigation parameters because the class implements
    /// IInitialize; the constructor sets only the two button labels.
    /// </summary>
    public class ManagerVacationPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Every details, approve, reject, change-approval, resend and cancel call goes through
        /// this service; userRequestService is used only to reload the task in Initialize.
        /// </summary>
        private readonly IVacationService vacationService;
        private readonly IUserRequestService userRequestService;
        /// <summary>
        /// An alias for the base class NavigationService, which the commands use to go back or to
        /// open the postpone page.
        /// </summary>
        private INavigationService _navigationService => NavigationService;
        /// <summary>
        /// Holds the reply of the last approve, reject or resend call. Because it is a field, a
        /// command that skips its service call reads the reply left by an earlier command, or null
        /// if no earlier command has run.
        /// </summary>
        private ResultMessage<PostResult> _result;
        /// <summary>
        /// Maps to the base class IsBusy, so setting it is how load and command progress is shown.
        /// </summary>
        private bool isLoading { get => IsBusy; set => IsBusy = value; }
        private string errors;
        /// <summary>
        /// Errors and ErrorVisible are set together in every catch and every failure branch.
        /// Nothing in this class sets them back, so an error stays on screen until the page is
        /// left.
        /// </summary>
        public string Errors { get => errors; set => SetProperty(ref errors, value); }
        private bool errorVisible;
        public bool ErrorVisible { get => errorVisible; set => SetProperty(ref errorVisible, value); }

        public ManagerVacationPageViewModel()
        {


            // The language preference is read once, here, so the button labels follow the setting
            // at the time the page is built; false is used when the key is absent.
            if (Preferences.Default.Get("isArabic", false))
            {
                btnRejectTxt = "رفض";
                btnAcceptTxt = "قبول";
            }
            else
            {
                btnRejectTxt = "Reject";
                btnAcceptTxt = "Accept";
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited by its caller, so the page can appear before the
        /// awaits finish; isLoading stays true until the finally block. Every failure ends in the
        /// catch and shows its message, from a missing task to a date that does not parse.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            isLoading = true;
            try
            {
                // The keys are the literal names "Task" and "VacationDetails", so the navigating
                // page must use the same strings. If no Task is passed, _task stays null and the
                // status checks below throw, which ends up in the catch. The task is read again as
                // the gateway has it now, and the details when they are not passed.
                if (parameters.ContainsKey(nameof(Task)))
                Task = parameters.GetValue<ServiceRequest>(nameof(Task));
                // The "as ServiceRequest ?? _task" keeps the passed task when the call returns
                // null or an object of another type.
                Task = await userRequestService.GetRequest(_task.RequestId) as ServiceRequest ?? _task;

            if (parameters.ContainsKey(nameof(VacationDetails)))
                _vacationDetails = parameters.GetValue<VacationView>(nameof(VacationDetails));
            // ??= fetches the details only when none came with the navigation, so passed details
            // are shown as they are.
            _vacationDetails ??= await vacationService.GetDetails(_task.RequestId);

            // ShowActions depends only on _task, so the buttons are set even when no details could
            // be found.
            ShowActions();

            if (_vacationDetails != null)
            {
               
                VacationNO = _vacationDetails.PrintGuid;
                // Each date is turned into a string and parsed back before formatting. Both steps
                // and the format use the current culture, and the result is an abbreviated month
                // name, the day without a leading zero and a four-digit year.
                VacationStartDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.OnDate.ToString()));
                VacationEndDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.ToDate.ToString()));
                // Duration is shown as the details hold it, with no formatting.
                VacationDuration = _vacationDetails.Duration;
                ReturnToWorkDate= string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.ReturnToWorkDate.ToString()));
            }


            }catch (Exception ex)
            {
                Errors = ex.Message;
                ErrorVisible = true;
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// Shows the action group of the task's status for the one looking at it.
        /// </summary>
        private void ShowActions()
        {
            // Each of these three groups is visible only when the status matches its code and
            // IsMeTheApprover is true, so at most one is on after these lines: status 8 gives the
            // comp group, 1 the direct-manager group and 2 the main-manager group.
            IsCompActionsVisible =   _task.CurrentStatus == "8" && _task.IsMeTheApprover();
            IsGovActionsVisible_DirectManager = _task.CurrentStatus == "1" && _task.IsMeTheApprover();
            IsGovActionsVisible_MainManager = _task.CurrentStatus == "2" && _task.IsMeTheApprover();
            
            // This branch needs a status other than 8, 1 or 2, with the current user as the
            // requester. It shows only the requester group and leaves IsNotificationVisible as it
            // was. For example, status 15 seen by its requester shows the requester group.
            if (_task.CurrentStatus != "8" && _task.CurrentStatus != "1" && _task.CurrentStatus != "2" && _task.RequesterId == CurrentInfo.UserID)
                {
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = true;
                }
                else if (_task.IsMeTheApprover() && _task.groupName == "BelreRasGroup" && (_task.CurrentStatus == "15" || _task.CurrentStatus=="37"))
                {
                    // No action group here; the branch after it keeps the approver's group of the
                    // status. Both show the notification area.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = true;
                }
                else
                {
                    // This branch handles every other case. For example, status 1 seen by its
                    // approver keeps the direct-manager group set above and adds the notification
                    // area.
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = true;
                }
        }

        /// <summary>
        /// The task that ShowActions, Notes and every command work on. Initialize sets it, and the
        /// commands read its ids, statuses, notes and ServiceID.
        /// </summary>
        private ServiceRequest _task;
        public ServiceRequest Task
        {
            get => _task;
            set
            {
                // SetProperty raises a change only when the value differs. The visibility flags
                // are not recomputed here, only in Initialize and in the commands' finally blocks.
                SetProperty(ref _task, value);
                
            }
        }

        /// <summary>
        /// Initialize writes this field directly, so no change notification is raised for it.
        /// PostponeCommand hands the same object to the postpone page.
        /// </summary>
        private VacationView _vacationDetails;
        public VacationView VacationDetails
        {
            set
            {
                SetProperty(ref _vacationDetails, value);

            }
        }

        private string _project;
        public string project
        {
            set { SetProperty(ref _project, value); }
        }

        /// <summary>
        /// This setter is the one path by which user text reaches _task: it writes the value
        /// through to _task.Notes, which the commands then copy into their messages. It compares
        /// against _task.Notes rather than the field, raises no change notification and throws if
        /// it is set before _task exists.
        /// </summary>
        private string notes;
        public string Notes
       
        {
            get => notes;
            set {
                if (value == _task.Notes)
                    return;
                notes = value;

                _task.Notes = notes;

            }
        }

        /// <summary>
        /// From here on, each of the five display properties skips a set with an equal value and
        /// otherwise raises a change for its own name. Initialize is their only writer in this
        /// class.
        /// </summary>
        private string vacationNO;
        public string VacationNO
        {
            get => vacationNO;
            set
            {
                if (value == vacationNO)
                    return;
                vacationNO = value;

                RaisePropertyChanged();

            }
        }
        private string vacationStartDate;
        public string VacationStartDate
        {
            get => vacationStartDate;
            set
            {
                if (value == vacationStartDate)
                    return;
                vacationStartDate = value;

                RaisePropertyChanged();

            }
        }
        private string vacationEndDate;
        public string VacationEndDate
        {
            get => vacationEndDate;
            set
            {
                if (value == vacationEndDate)
                    return;
                vacationEndDate = value;

                RaisePropertyChanged();

            }
        }

        private string vacationDuration;
        public string VacationDuration
        {
            get => vacationDuration;
            set
            {
                if (value == vacationDuration)
                    return;
                vacationDuration = value;

                RaisePropertyChanged();

            }
        }
        private string returnToWorkDate;
        public string ReturnToWorkDate
        {
            get => returnToWorkDate;
            set
            {
                if (value == returnToWorkDate)
                    return;
                returnToWorkDate = value;

                RaisePropertyChanged();

            }
        }

        /// <summary>
        /// The constructor fills both label properties once, from the language preference.
        /// </summary>
        private string _btnRejectTxt;
        
        public string btnRejectTxt
        {
            get => _btnRejectTxt;
            set {
                if (value == _btnRejectTxt)
                    return;
                _btnRejectTxt = value;

                RaisePropertyChanged();

            }
        }
        private string _btnAcceptTxt;

        public string btnAcceptTxt
        {
            get => _btnAcceptTxt;
            set
            {
                if (value == _btnAcceptTxt)
                    return;
                _btnAcceptTxt = value;

                RaisePropertyChanged();

            }
        }

        private string messageBody;
        public string MessageBody
        {
            set { SetProperty(ref messageBody, value); }
        }

        /// <summary>
        /// The view binds to the five visibility flags below. ShowActions sets them from _task, and
        /// each sending command clears the action groups before its call.
        /// </summary>
        private bool isCompActionsVisible;
        public bool IsCompActionsVisible
        {
            get => isCompActionsVisible;
            set { SetProperty(ref isCompActionsVisible, value); }
        }
        private bool isGovActionsVisible_DirectManager;
        public bool IsGovActionsVisible_DirectManager
        {
            get => isGovActionsVisible_DirectManager;
            set { SetProperty(ref isGovActionsVisible_DirectManager, value); }
        }

        private bool isGovActionsVisible_MainManager;
        public bool IsGovActionsVisible_MainManager
        {
            get => isGovActionsVisible_MainManager;
            set { SetProperty(ref isGovActionsVisible_MainManager, value); }
        }
        private bool isRequesterActionsVisible;
        public bool IsRequesterActionsVisible
        {
            get => isRequesterActionsVisible;
            set { SetProperty(ref isRequesterActionsVisible, value); }
        }

        private bool isNotificationVisible;
        public bool IsNotificationVisible
        {
            get => isNotificationVisible;
            set { SetProperty(ref isNotificationVisible, value); }
        }
        private IEnumerable<VacationSelectedSubtituteEmp> employees;
        public IEnumerable<VacationSelectedSubtituteEmp> Employees
        {
            set { SetProperty(ref employees, value); }
        }

        

        /// <summary>
        /// Created on first access and reused afterwards, like every command here. It handles a
        /// task in status 1 or 33 and sends "approve".
        /// </summary>
        private DelegateCommand approveCommand_Directmanager;
        public DelegateCommand ApproveCommand_Directmanager => approveCommand_Directmanager ?? (approveCommand_Directmanager = new DelegateCommand(
            async () =>
            {
                
                try
                {

                    // With every group hidden, notification area included, no action button shows
                    // while the request is out. ShowActions in the finally block puts back the
                    // group that fits the task.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                IsNotificationVisible = false;

                ServicesRequestMessage msg = new ServicesRequestMessage();

                    // Every branch fills the same five fields, so the status pair decides only
                    // whether they get filled: status 1 with next 15 or 2, or status 33 with next
                    // 15 or 3. For any other pair, the message goes out with only what
                    // ServicesRequestMessage sets on construction.
                    if (_task.CurrentStatus == "1")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if(_task.NextStatus == "2")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }


                    }
                   else if (_task.CurrentStatus == "33") {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "3")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }

                    }

                // Only tasks whose ServiceID is "vacation" are sent. For any other task, _result
                // keeps what it held before.
                if (_task.ServiceID == "vacation")
                        _result = await vacationService.Approve(msg);

                    


                    
                // Despite the indentation, the else binds to the inner if. So a null _result does
                // nothing, and only a result whose Success is not true shows its Message.
                if (_result != null)
                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                        ErrorVisible = true;
                    }
                finally
                {
                    // This also runs after GoBackAsync, so the flags are rebuilt from _task on
                    // every path.
                    ShowActions();
                    isLoading = false;
                }
            }));

        private DelegateCommand rejectCommand_DirectManager;
        /// <summary>
        /// Same status branching as the direct-manager approval, but it sends "reject" through the
        /// reject endpoint.
        /// </summary>
        public DelegateCommand RejectCommand_DirectManager => rejectCommand_DirectManager ?? (rejectCommand_DirectManager = new DelegateCommand(
            async () =>
            {
                try
                {

                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();

                    if (_task.CurrentStatus == "1")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "2")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }


                    }
                    else if (_task.CurrentStatus == "33")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "3")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }

                    }
                    // Only ServiceID "vacation" reaches the reject call; for any other task,
                    // _result keeps an earlier value.
                    if (_task.ServiceID == "vacation")
                        _result = await vacationService.Reject(msg);
                    
                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                    else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }
            }));

        private DelegateCommand approvePostPoneCommand;
        /// <summary>
        /// Approves a requested change to the vacation. It sends "approveModification" through the
        /// same Approve call, for any ServiceID and with no status check.
        /// </summary>
        public DelegateCommand ApprovePostPoneCommand => approvePostPoneCommand ?? (approvePostPoneCommand = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();
                    msg.RequestId = _task.RequestId;
                    msg.TaskId = _task.TaskId;
                    msg.Command = "approveModification";
                    msg.UserId = CurrentInfo.UserID;
                    // Here the notes go into taskNote, not into Notes as in the other commands.
                    msg.taskNote = _task.Notes;

                    _result = await vacationService.Approve(msg);
                     
                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                    else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }

            }));

        private DelegateCommand approveCommand_MainManager;
        /// <summary>
        /// Like the direct-manager approval, for a task at the main manager (status 2).
        /// </summary>
        public DelegateCommand ApproveCommand_MainManager => approveCommand_MainManager ?? (approveCommand_MainManager = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();


                    // A main-manager task is handled in status 2 with next 15 or 2, or in status
                    // 33 with next 15 or 3; each branch fills the same fields with "approve".
                    if (_task.CurrentStatus == "2")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "2")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }


                    }
                    else if (_task.CurrentStatus == "33")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "3")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "approve";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }

                    }

                    if (_task.ServiceID == "vacation")
                        _result = await vacationService.Approve(msg);

                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                    else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }

            }));

        private DelegateCommand rejectCommand_MainManager;
        /// <summary>
        /// Rejects a task at the main manager through the Reject call, using the same status pairs
        /// as ApproveCommand_MainManager.
        /// </summary>
        public DelegateCommand RejectCommand_MainManager => rejectCommand_MainManager ?? (rejectCommand_MainManager = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    // IsNotificationVisible is not hidden here, so the notification area stays as
                    // it was during the call.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();

                    if (_task.CurrentStatus == "2")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "2")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }


                    }
                    else if (_task.CurrentStatus == "33")
                    {
                        if (_task.NextStatus == "15")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;

                        }
                        else if (_task.NextStatus == "3")
                        {
                            msg.RequestId = _task.RequestId;
                            msg.TaskId = _task.TaskId;
                            msg.Command = "reject";
                            msg.UserId = CurrentInfo.UserID;
                            msg.Notes = _task.Notes;
                        }

                    }
                    if (_task.ServiceID == "vacation")
                        _result = await vacationService.Reject(msg);

                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                    else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }
            }));

        private DelegateCommand postponeCommand;
        /// <summary>
        /// Opens the postpone screen with the vacation's details, under the key "VacationDetails".
        /// </summary>
        public DelegateCommand PostponeCommand => postponeCommand ?? (postponeCommand = new DelegateCommand(
            async () =>
            {
                
                isLoading = true;
                try
                {
                    // The key is nameof(VacationDetails), the same string that
                    // PostPoneDateViewPageViewModel.Initialize looks up. The details go as they
                    // were received or loaded, and are null if Initialize found none.
                    var navResult = await _navigationService.NavigateAsync(Constants.Screens.PostPoneDateViewPage, new NavigationParameters { { nameof(VacationDetails), _vacationDetails } });
                    // A failed navigation is reported in the result rather than thrown, so it is
                    // checked here.
                    if (navResult.Success == false)
                        await _navigationService.HandleExceptionAsync(navResult.Exception);
                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    // Only isLoading is reset here; opening the postpone screen does not touch the
                    // action groups, so ShowActions is not called.
                    isLoading = false;
                }

            }));

        private DelegateCommand resendCommand;
        /// <summary>
        /// The requester resends the request with the "BelreRa" command through the dedicated
        /// resend endpoint.
        /// </summary>
        public DelegateCommand ResendCommand => resendCommand ?? (resendCommand = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    // Only the four action groups are hidden; the notification area is left as it
                    // is.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();
                    msg.RequestId = _task.RequestId;
                    msg.TaskId = _task.TaskId;
                    msg.Command = "BelreRa";
                    msg.UserId = CurrentInfo.UserID;
                    msg.Notes = _task.Notes;

                    // ReSendRequest stores its reply in the shared _result.
                    _result = await vacationService.ReSendRequest(msg);
                    // On success the page closes.
                    if (_result.Success == true)
                        await _navigationService.GoBackAsync();
                    
                    else
                    {
                        Errors = _result.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }
            }));

        private DelegateCommand cancelCommand;
        /// <summary>
        /// Cancellation travels through the cancel endpoint, with "cancel" as the command.
        /// </summary>
        public DelegateCommand CancelCommand => cancelCommand ?? (cancelCommand = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    // Like the resend, this hides the four action groups but leaves the
                    // notification area.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;

                    ServicesRequestMessage msg = new ServicesRequestMessage();
                    msg.RequestId = _task.RequestId;
                    msg.TaskId = _task.TaskId;
                    msg.Command = "cancel";
                    msg.UserId = CurrentInfo.UserID;
                    msg.Notes = _task.Notes;

                    // The reply stays in a local variable, so a cancel does not change _result.
                    var cancelled = await vacationService.CancelRequest(msg);

                    if (cancelled.Success == true)
                        await _navigationService.GoBackAsync();
                    else
                    {
                        Errors = cancelled.Message;
                        ErrorVisible = true;
                    }

                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
                    ShowActions();
                    isLoading = false;
                }
            }));
    }
}
