using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Mopups.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Backs the manager's review screen for one leave request. Initialize picks which action group
    /// is shown from the task's status, and each command posts one workflow message for that task.
    /// </summary>
    public class ManagerVacationPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationService vacationService;

        public ManagerVacationPageViewModel()
        {


            // The preference defaults to false when it was never stored, so the button labels
            // start in English.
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
        /// This is async void, so nothing upstream can observe a failure here. Every exception is
        /// caught below and shown through Errors instead.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            isLoading = true;
            try
            {
                // The keys are the literal names "Task" and "VacationDetails", so the navigating
                // page must use the same strings. If no Task is passed, _task stays null and the
                // status checks below throw, which ends up in the catch.
                if (parameters.ContainsKey(nameof(Task)))
                Task = parameters.GetValue<ServiceRequest>(nameof(Task));

            if (parameters.ContainsKey(nameof(VacationDetails)))
                _vacationDetails = parameters.GetValue<VacationView>(nameof(VacationDetails));

            // Each action group is tied to one status code. Status 8 shows the comp actions, 1 the
            // direct-manager actions and 2 the main-manager actions, and each only when the
            // current user is the approver.
            IsCompActionsVisible =   _task.CurrentStatus == "8" && _task.IsMeTheApprover();
            IsGovActionsVisible_DirectManager = _task.CurrentStatus == "1" && _task.IsMeTheApprover();
            IsGovActionsVisible_MainManager = _task.CurrentStatus == "2" && _task.IsMeTheApprover();
            
            // The requester gets the resend and cancel actions only once the task has left
            // statuses 8, 1 and 2.
            if (_task.CurrentStatus != "8" && _task.CurrentStatus != "1" && _task.CurrentStatus != "2" && _task.RequesterId == CurrentInfo.UserID)
                {
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = true;
                }
                else if (_task.IsMeTheApprover() && _task.groupName == "BelreRasGroup" && (_task.CurrentStatus == "15" || _task.CurrentStatus=="37"))
                {
                    // This branch and the one after it leave the same state: no action group, and
                    // the notification area visible.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = true;
                }
                else
                {
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                    IsNotificationVisible = true;
                }

            

            if (_vacationDetails != null)
            {
               
                VacationNO = _vacationDetails.PrintGuid;
                // The value goes through its string form and back into a DateTime, so it must
                // parse under the current culture or Convert throws into the catch. Day 5 of March
                // prints as "Mar 5" followed by the four-digit year, with the month name taken
                // from the current culture.
                VacationStartDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.OnDate.ToString()));
                VacationEndDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.ToDate.ToString()));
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

        private ServiceRequest _task;
        public ServiceRequest Task
        {
            set
            {
                SetProperty(ref _task, value);
                
            }
        }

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

        private string notes;
        public string Notes
       
        {
            set {
                // Edits go straight into _task.Notes, and every command reads the note from there.
                // A note typed before Task is set throws on the null task.
                if (value == _task.Notes)
                    return;
                notes = value;

                _task.Notes = notes;

            }
        }

        private string vacationNO;
        public string VacationNO
        {
            set
            {
                if (value == vacationNO)
                    return;
                vacationNO = value;

                // The self-assignment re-enters this setter, which then returns at the equality
                // check.
                VacationNO = vacationNO;

            }
        }
        private string vacationStartDate;
        public string VacationStartDate
        {
            set
            {
                if (value == vacationStartDate)
                    return;
                vacationStartDate = value;

                VacationStartDate = vacationStartDate;

            }
        }
        private string vacationEndDate;
        public string VacationEndDate
        {
            set
            {
                if (value == vacationEndDate)
                    return;
                vacationEndDate = value;

                VacationEndDate = vacationEndDate;

            }
        }

        private string vacationDuration;
        public string VacationDuration
        {
            set
            {
                if (value == vacationDuration)
                    return;
                vacationDuration = value;

                VacationDuration = vacationDuration;

            }
        }
        private string returnToWorkDate;
        public string ReturnToWorkDate
        {
            set
            {
                if (value == returnToWorkDate)
                    return;
                returnToWorkDate = value;

                ReturnToWorkDate = returnToWorkDate;

            }
        }

        private string _btnRejectTxt;
        
        public string btnRejectTxt
        {
            set {
                if (value == _btnRejectTxt)
                    return;
                _btnRejectTxt = value;

                btnRejectTxt = _btnRejectTxt;

            }
        }
        private string _btnAcceptTxt;

        public string btnAcceptTxt
        {
            set
            {
                if (value == _btnAcceptTxt)
                    return;
                _btnAcceptTxt = value;

                btnAcceptTxt = _btnAcceptTxt;

            }
        }

        private string messageBody;
        public string MessageBody
        {
            set { SetProperty(ref messageBody, value); }
        }

        private bool isCompActionsVisible;
        public bool IsCompActionsVisible
        {
            set { SetProperty(ref isCompActionsVisible, value); }
        }
        private bool isGovActionsVisible_DirectManager;
        public bool IsGovActionsVisible_DirectManager
        {
            set { SetProperty(ref isGovActionsVisible_DirectManager, value); }
        }

        private bool isGovActionsVisible_MainManager;
        public bool IsGovActionsVisible_MainManager
        {
            set { SetProperty(ref isGovActionsVisible_MainManager, value); }
        }
        private bool isRequesterActionsVisible;
        public bool IsRequesterActionsVisible
        {
            set { SetProperty(ref isRequesterActionsVisible, value); }
        }

        private bool isNotificationVisible;
        public bool IsNotificationVisible
        {
            set { SetProperty(ref isNotificationVisible, value); }
        }
        private IEnumerable<VacationSelectedSubtituteEmp> employees;
        public IEnumerable<VacationSelectedSubtituteEmp> Employees
        {
            set { SetProperty(ref employees, value); }
        }

        

        private DelegateCommand approveCommand_Directmanager;
        /// <summary>
        /// Direct-manager approval. The message is filled only for the status pairs handled below,
        /// and any other pair posts an empty message.
        /// </summary>
        public DelegateCommand ApproveCommand_Directmanager => approveCommand_Directmanager ?? (approveCommand_Directmanager = new DelegateCommand(
            async () =>
            {
                
                try
                {

                    // Every action group is hidden while the request runs.
                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;
                IsNotificationVisible = false;

                ServicesRequestMessage msg = new ServicesRequestMessage();

                    // Status 1 is handled with next status 15 or 2, and status 33 with next status
                    // 15 or 3. All four branches build the same "approve" message.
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

                // A call is made only for the "vacation" service. Otherwise _result keeps whatever
                // an earlier call stored, which may be null.
                if (_task.ServiceID == "vacation")
                        _result = await vacationService.EmployeeVacationApproveAsync(msg);

                    


                    
                // The else binds to the inner Success test, so it runs only for a non-null result
                // that did not succeed.
                if (_result != null)
                    if (_result.Success == true)
                        await _navigationService.NavigateAsync(new Uri("nav://notifications/../vacation", UriKind.Absolute));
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
                    // Every group is shown again here, whatever Initialize chose from the status.
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    IsNotificationVisible = true;
                    isLoading = false;
                }
            }));

        private DelegateCommand rejectCommand_DirectManager;
        /// <summary>
        /// Same status branching as the direct-manager approval, but it sends "reject" through the
        /// same approve endpoint.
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
                    if (_task.ServiceID == "vacation")
                        _result = await vacationService.EmployeeVacationApproveAsync(msg);
                    
                    if (_result.Success == true)
                        await _navigationService.NavigateAsync(new Uri("nav://notifications/../vacation", UriKind.Absolute));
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    IsNotificationVisible = true;
                    isLoading = false;
                }
            }));

        private DelegateCommand approvePostPoneCommand;
        /// <summary>
        /// Approves a requested change to the leave. It posts "approveModification" for any status,
        /// without checking which branch applies.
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
                    // The reviewer's note is not sent for this command. Only an empty taskNote
                    // goes with it.
                    msg.taskNote = "";

                    _result = await vacationService.EmployeeVacationApproveAsync(msg);
                     
                    if (_result.Success == true)
                        await _navigationService.NavigateAsync(new Uri("nav://notifications/../vacation", UriKind.Absolute));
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    IsNotificationVisible = true;
                    isLoading = false;
                }

            }));

        private DelegateCommand approveCommand_MainManager;
        /// <summary>
        /// Identical to the direct-manager approval except that it raises isLoading first. The
        /// status branches are the same.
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
                        _result = await vacationService.EmployeeVacationApproveAsync(msg);

                    if (_result.Success == true)
                        await _navigationService.NavigateAsync(new Uri("nav://notifications/../vacation", UriKind.Absolute));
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    IsNotificationVisible = true;
                    isLoading = false;
                }

            }));

        private DelegateCommand rejectCommand_MainManager;
        /// <summary>
        /// Main-manager rejection. Unlike the other approval commands, it neither hides nor
        /// restores IsNotificationVisible.
        /// </summary>
        public DelegateCommand RejectCommand_MainManager => rejectCommand_MainManager ?? (rejectCommand_MainManager = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

                    IsCompActionsVisible = false;
                    IsGovActionsVisible_DirectManager = false;
                    IsGovActionsVisible_MainManager = false;
                    IsRequesterActionsVisible = false;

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
                    if (_task.ServiceID == "vacation")
                        _result = await vacationService.EmployeeVacationApproveAsync(msg);

                    if (_result.Success == true)
                        await _navigationService.NavigateAsync(new Uri("nav://notifications/../vacation", UriKind.Absolute));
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    isLoading = false;
                }
            }));

        private DelegateCommand postponeCommand;
        /// <summary>
        /// Opens the postpone screen and passes only the request id, under the key "RequestId".
        /// </summary>
        public DelegateCommand PostponeCommand => postponeCommand ?? (postponeCommand = new DelegateCommand(
            async () =>
            {
                
                isLoading = true;
                try
                {
                    var navResult = await _navigationService.NavigateAsync(new Uri("nav://notifications/postponedate", UriKind.Absolute), new NavigationParameters { { "RequestId", _task.RequestId } });
                    // A failed navigation is reported in the result rather than thrown, so it is
                    // checked here. The toast text is null when the result carries no exception.
                    if (navResult.Success == false)
                        await MopupService.Instance.PushAsync(new ToastMessage(navResult.Exception?.Message));
                }
                catch (Exception ex)
                {
                    Errors = ex.Message;
                    ErrorVisible = true;
                }
                finally
                {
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

                    _result = await vacationService.EmployeeVacationResendAsync(msg);
                    // On success all popups close without animation, and the page stays where it
                    // is.
                    if (_result.Success == true)
                        await MopupService.Instance.PopAllAsync(false);
                    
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    isLoading = false;
                }
            }));

        private DelegateCommand cancelCommand;
        /// <summary>
        /// Cancellation travels through the approve endpoint, with "cancel" as the command.
        /// </summary>
        public DelegateCommand CancelCommand => cancelCommand ?? (cancelCommand = new DelegateCommand(
            async () =>
            {
                isLoading = true;
                try
                {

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

                    _result = await vacationService.EmployeeVacationApproveAsync(msg);

                    if (_result.Success == true)
                        await MopupService.Instance.PopAllAsync(false);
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
                    IsCompActionsVisible = true;
                    IsGovActionsVisible_DirectManager = true;
                    IsGovActionsVisible_MainManager = true;
                    IsRequesterActionsVisible = true;
                    isLoading = false;
                }
            }));
    }
}
