/*
 * Backs a page where a management or technical-support ticket opened from the task list is either
 * acted on with an action string that the submit command supplies, or reassigned to an employee.
 * Initialize fills the selections, priority and button flags from the "Task" navigation parameter
 * and starts loading the manager's employees. Submit turns this shared state into a management
 * ticket (ms), a technical ticket (ts) or both, notifies the ticket's creator, and sends both
 * inside one technicalData payload through the service cast to ITechnical or IManagement. A
 * successful send, or a cancel, navigates back and passes "refresh" as true or false. Most
 * properties only set their field, so Initialize raises a single change for all properties once it
 * has set them.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Interfaces;
using InternalMobileMAUI.Settings;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.TechnicalSupport
{
    public partial class NewTechnicalSupportTeamBranchPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Cast to ITechnical or IManagement at each call, so the object must implement whichever
        /// interface that call needs, or the cast throws.
        /// </summary>
        private readonly ITechnical_Management_SupportService technicalSupportService;
        private readonly IUserRequestService userRequestService;

        private ServiceRequestCode serviceRequestCode;
        private UserRequestModel userTask;
        private string approvalStatus;
        private int ticketId;
        private EmployeeModel employee;

        private IEnumerable<IdValueModel> mainServices;
        private IEnumerable<IdValueModel> subServices;

        private IdValueModel selectedServiceType;
        private IdValueModel selectedMainServices;
        private IdValueModel selectedSubServices;
        private IdValueModel selectedEmployee;

        private string notes;
        private string userNotes;
        private string doneBtnTxt;
        private string returnBtnTxt;
        private string reassignBtnTxt;
        private string cancelBtnTxt;

        private bool isFormEnabled;
        private bool isDoneVisible;
        private bool isReAssignVisible;
        private bool isReturnVisible;
        private bool isCancelVisible;
        private bool isNotificationVisible;

        /// <summary>
        /// Initialize sets it from IsTechnicalSupport: 0 for a management task and 1 for a
        /// technical one. SubmitTicket fills ms only for 0 and ts only for 1, and IsSubmitEnabled
        /// also checks for 2.
        /// </summary>
        private int piriority;
        private bool isPiriorityVisivle;

        private bool isManagementReassign;
        private bool isTechnicalReassign;
        private int managementTypeReassign;
        /// <summary>
        /// Held as a string and read with int.Parse in IsSubmitEnabled, so it must hold digits;
        /// Initialize sets it to "0". SubmitTicket sends "1" as "-1".
        /// </summary>
        private string nextApproverID;

        private DelegateCommand<string> technicalsubmitCommand;
        private DelegateCommand cancelCommand;
        private DelegateCommand empListCommand;
        private DelegateCommand managemetnEmployees;
        private readonly ToastService toastService = new();
        private IEnumerable<IdValueModel> employeeList;

        /// <summary>
        /// Shows the ticket of the "Task" parameter; nothing is sent before the user acts. With the
        /// "TicketView" key a known ticket goes back at once.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            // The ticket opened from Tasks: the one it waits for acts on it, by default as the
            // employee who does it, in its own category.
            Task = parameters.GetValue<UserRequestModel>("Task");
            TicketId = userTask.Id.ToInt();
            NextApproverID = "0";
            // For example, a task with IsTechnicalSupport true gets 1, so SubmitTicket fills ts
            // and leaves ms as an empty object.
            Piriority = userTask.IsTechnicalSupport ? 1 : 0;
            // Service type and main service start as the same object, built from the task's
            // ServiceTypeId and ServiceType. The sub service pairs EntityId with that same
            // ServiceType text.
            SelectedServiceType = SelectedMainServices = new IdValueModel(userTask.ServiceTypeId, userTask.ServiceType);
            SelectedSubServices = new IdValueModel(userTask.EntityId, userTask.ServiceType);
            // The default assignee is the signed-in user taken from Setting.
            SelectedEmployee = new IdValueModel(Setting.UserPV, Setting.UserInfo?.FullName);
            IsFormEnabled = IsReAssignVisible = IsDoneVisible = IsReturnVisible = IsCancelVisible = true;
            // The setters above do not notify. An empty property name tells bindings that every
            // property changed, so they reread all of them, IsSubmitEnabled included.
            RaisePropertyChanged(string.Empty);
            // GetEmployeeList is async void and is not awaited here. Initialize carries on while
            // the list loads, and EmployeeList arrives later through its notifying setter.
            GetEmployeeList();
            // With the "TicketView" key and a positive ticket number, the page goes straight back
            // with refresh false. Otherwise the employee list is requested a second time.
            if (parameters.ContainsKey("TicketView"))
            {

                if (ticketId > 0)
                {
                    Cancel();
                }
                else
                {
                    GetEmployeeList();
                }
            }
        }

        public UserRequestModel Task { get => userTask; set => userTask = value; }
        public string ApprovalStatus { get => approvalStatus; set => approvalStatus = value; }
        public int TicketId { get => ticketId; set => ticketId = value; }
        public EmployeeModel employees { get => employee; set => employee = value; }
        public IEnumerable<IdValueModel> MainServices { get => mainServices; set => mainServices = value; }
        public IEnumerable<IdValueModel> SubServices { get => subServices; set => subServices = value; }
        public IdValueModel SelectedServiceType { get => selectedServiceType; set => selectedServiceType = value; }
        public IdValueModel SelectedMainServices { get => selectedMainServices; set => selectedMainServices = value; }
        public IdValueModel SelectedSubServices { get => selectedSubServices; set => selectedSubServices = value; }
        public IdValueModel SelectedEmployee { get => selectedEmployee; set => selectedEmployee = value; }
        public string Notes { get => notes; set => notes = value; }
        public string UserNotes { get => userNotes; set => userNotes = value; }
        public string DoneBtnTxt { get => doneBtnTxt; set => doneBtnTxt = value; }
        public string ReturnBtnTxt { get => returnBtnTxt; set => returnBtnTxt = value; }
        public string ReassignBtnTxt { get => reassignBtnTxt; set => reassignBtnTxt = value; }
        public string CancelBtnTxt { get => cancelBtnTxt; set => cancelBtnTxt = value; }
        public bool IsFormEnabled { get => isFormEnabled; set => isFormEnabled = value; }
        public bool IsDoneVisible { get => isDoneVisible; set => isDoneVisible = value; }
        public bool IsReAssignVisible { get => isReAssignVisible; set => isReAssignVisible = value; }
        public bool IsReturnVisible { get => isReturnVisible; set => isReturnVisible = value; }
        public bool IsCancelVisible { get => isCancelVisible; set => isCancelVisible = value; }
        public bool IsNotificationVisible { get => isNotificationVisible; set => isNotificationVisible = value; }
        public int Piriority { get => piriority; set => piriority = value; }
        public bool IsPiriorityVisivle { get => isPiriorityVisivle; set => isPiriorityVisivle = value; }
        public bool IsManagementReassign { get => isManagementReassign; set => SetProperty(ref isManagementReassign, value); }
        public bool IsTechnicalReassign { get => isTechnicalReassign; set => isTechnicalReassign = value; }
        public int ManagementTypeReassign { get => managementTypeReassign; set => managementTypeReassign = value; }
        public string NextApproverID { get => nextApproverID; set => nextApproverID = value; }
        /// <summary>
        /// The employees the ticket can be reassigned to.
        /// </summary>
        public IEnumerable<IdValueModel> EmployeeList { get => employeeList; set => SetProperty(ref employeeList, value); }

        /// <summary>
        /// All three groups must hold: a nonzero next approver or a hidden priority picker; a
        /// selected employee, or Return shown, Reassign hidden and priority 2; main and sub
        /// services both selected, or Reassign shown with an employee. Trace after Initialize: "0"
        /// with the picker hidden gives true, the preset employee gives true, and the preset
        /// services give true, so submit is enabled. A non-numeric nextApproverID makes int.Parse
        /// throw. Being computed, it is reread only when a change is raised for it or for all
        /// properties.
        /// </summary>
        public bool IsSubmitEnabled => (int.Parse(nextApproverID) != 0 || (isPiriorityVisivle == false)) && ((selectedEmployee != null) || (isReturnVisible && isReAssignVisible == false && piriority == 2)) && ((selectedMainServices != null && selectedSubServices != null) || (isReAssignVisible && selectedEmployee != null));

        /// <summary>
        /// Created once on first read and then reused. Its parameter becomes the action string sent
        /// as ApprovalStatus.
        /// </summary>
        public DelegateCommand<string> TechnicalsubmitCommand => technicalsubmitCommand ?? (technicalsubmitCommand = new DelegateCommand<string>(Submit));

        public DelegateCommand CancelCommand => cancelCommand ?? (cancelCommand = new DelegateCommand(Cancel));

        public DelegateCommand EmpListCommand => empListCommand ?? (empListCommand = new DelegateCommand(GetEmployeeList));

        /// <summary>
        /// Passes the EmployeeModel last returned by GetEmployeeList, not an item picked from
        /// EmployeeList.
        /// </summary>
        public DelegateCommand ManagementEmployess => managemetnEmployees ?? (managemetnEmployees = new DelegateCommand(() => SelectEmployee(employee)));

        #region commands
        /// <summary>
        /// The two branches differ only in the isTechnical flag, which follows
        /// userTask.IsTechnicalSupport. IsBusy stays set for as long as the awaited submit runs.
        /// </summary>
        private async void Submit(string action)
        {
            IsBusy = true;
            if (userTask.IsTechnicalSupport)
            {
                await SubmitTicket(isTechnical: true, action);
            }
            else
            {
                await SubmitTicket(isTechnical: false, action);
            }
            IsBusy = false;
        }
        private async Task SubmitTicket(bool isTechnical, string action)
        {
            // Both start as empty objects, so the payload always carries two tickets even when
            // only one of them is filled below.
            ManagementSupportTicketView ms = new();
            TechnicalSupportTicketView ts = new();

            // A value of "1" is sent as "-1" below; any other value, such as the "0" that
            // Initialize sets, passes through unchanged.
            string LocalTxrStatus = nextApproverID;
            int LocalPiriority = piriority;
            if (piriority == 0)
            {

                // Management ticket. NextApprovalId is null unless the task IsSecurities, in which
                // case it is 17. Reason and ReassignedTo stay empty unless isManagementReassign is
                // set; then they take the sub service and the selected employee.
                ms = new()
                {
                    Id = ticketId,
                    PriorityId = 1,
                    NextApprovalId = userTask.IsSecurities == false ? null : 17,
                    ApprovalStatus = action,
                    ApprovalNotes = notes,
                    DepartmentCode = 0,
                    DepartmentOwner = 0,
                    LocalTxrStatus = LocalTxrStatus == "1" ? "-1" : LocalTxrStatus,
                    ExternalTxrStatus = "0",
                    Reason = !isManagementReassign ? string.Empty : selectedSubServices.Id.ToString(),
                    ManagementTypeId = 0,
                    ReassignedByTechnical = isManagementReassign,
                    ReassignedTo = (!isManagementReassign ? string.Empty : selectedEmployee.Id.ToString()) ?? ""
                };

            }
            else if (piriority == 1)
            {
                // Technical ticket. Without a technical reassign it carries the chosen service
                // type, main service, sub service and employee. With one, ServiceTypeId is 1,
                // TypeId takes the sub service's ID, SubId is 0 and EmployeeId is empty.
                ts = new()
                {
                    Id = ticketId,
                    PriorityId = 1,
                    NextApprovalId = userTask.IsSecurities == false ? null : 17,
                    ApprovalStatus = action,
                    LocalTxrStatus = LocalTxrStatus == "1" ? "-1" : LocalTxrStatus,
                    ExternalTxrStatus = "0",
                    ApprovalNotes = notes,
                    ServiceTypeId = (!this.isTechnicalReassign ? this.selectedServiceType.ID : 1),
                    TypeId = (!this.isTechnicalReassign ? this.selectedMainServices.ID : this.selectedSubServices.ID),
                    SubId = (!this.isTechnicalReassign ? this.selectedSubServices.ID : 0),
                    ReassignedByTechnical = this.isTechnicalReassign,
                    EmployeeId = (!this.isTechnicalReassign ? this.selectedEmployee.Id.ToString() : "")
                };
            }

            // A technical task normally has piriority 1, so ms is still the empty object at this
            // point and only gets the UserRequestModel and NextApprovalId set below.
            if (isTechnical)
            {
                if (isManagementReassign == true)
                {
                    // selectedSubServices.ID 24 maps to 27; any other value maps to 26.
                    int IdTask()
                    {
                        if (selectedSubServices.ID == 24)
                        {
                            return 27;
                        }

                        return 26;
                    }
                    // Fills the task opened on the page instead of a new model. Reassignments is
                    // set only when selectedEmployee.Id is not null, while TaskHistories is always
                    // replaced.
                    UserRequestModel task = this.userTask;
                    if (selectedEmployee.Id != null)
                    {
                        task.Reassignments = new List<Reassignment>()
                        {
                           new Reassignment
                           {
                               TargetDepartment =  selectedEmployee.Name,
                               TaskId = task.Id,
                               Status = 1
                           }
                        };
                    }
                    task.TaskHistories = (new List<TaskHistory>
                    {
                       new TaskHistory
                       {
                          Notes= string.Format("المستخدم قام بنقل مهام إلى قسم الدعم الفني للشؤون الإدارية مع تحويل   {0}", selectedEmployee.Name),
                       }
                    });
                    task.LogId = 2;
                    task.IdTransactionTypeDetailsId = IdTask();
                    task.RequestTypeCode = 21009;
                    task.ApprovalStatus = "TransferredByTsManagement";
                    task.LocalTxrStatus = "-1";
                    task.ExternalTxrStatus = "0";
                    task.Notes = this.notes;
                    task.LastUpdate = DateTime.Now;
                    task.LastModifiedByIp = AppHelper.IP;
                    task.LastModifiedByType = 1;
                    // These reads need employee, which GetEmployeeList fills; while it is still
                    // null they throw NullReferenceException.
                    task.LastModifiedBy = this.employee.Number;
                    task.LastModifiedByAD = this.employee.AccountName;
                    task.LastModifiedByName = this.employee.NameAr;
                    ms.UserRequestModel = task;
                    task = null;
                    // Applies the same IsSecurities rule as the priority 0 branch, because that
                    // branch did not run for this ms.
                    ms.NextApprovalId = this.userTask.IsSecurities == false ? null : 17;
                }
                else
                {
                    // Technical reassignment to an employee: transaction detail 25, status
                    // "ReassignTechnicalEmployee", and a history note that names the selected
                    // employee.
                    ts.UserRequestModel = new UserRequestModel
                    {
                        Reassignments = new List<Reassignment>
                        {
                            new Reassignment
                            {
                                TargetDepartment =this.selectedEmployee.Name,
                                TaskId =this.userTask.Id,
                                Status = 1
                            }
                        },
                        TaskHistories = new TaskHistory[1]
                        {
                            new TaskHistory
                            {
                                Notes =
                                    $"قام الفني بتعيين موظف ليقوم بالمهمة ({selectedEmployee.Name})"
                            }
                        },
                        LogId = 2,
                        IdTransactionTypeDetailsId = 25,
                        RequestTypeCode = 21009,
                        ApprovalStatus = "ReassignTechnicalEmployee",
                        ExternalTxrStatus = "0",
                        Notes = notes,
                        LastUpdate = DateTime.Now,
                        LastModifiedByIp = AppHelper.IP,
                        LastModifiedByType = 1,
                        LastModifiedBy = employee.Number,
                        LastModifiedByAD = employee.AccountName,
                        LastModifiedByName = employee.NameAr
                    };
                }
            }

            // Only a management task with priority 0 reaches this. A "Cancel" action is handled
            // first; other actions get a transfer record only while the Reassign button is
            // visible.
            if (isTechnical == false && piriority == 0)
            {
                if (action == "Cancel")
                {
                    // Replaces the DepartmentOwner of 0 set above with null, and attaches a
                    // cancelled record with detail 85 whose notes copy ms.ApprovalNotes.
                    ms.DepartmentOwner = null;
                    ms.UserRequestModel = new UserRequestModel
                    {
                        LogId = 2,
                        IdTransactionTypeDetailsId = 85,
                        RequestTypeCode = 21009,
                        ApprovalStatus = "Cancelled",
                        ExternalTxrStatus = "0",
                        Notes = ms.ApprovalNotes,
                        LastUpdate = DateTime.Now,
                        LastModifiedByIp = AppHelper.IP,
                        LastModifiedByType = 1,
                        LastModifiedBy = employee.Number,
                        LastModifiedByAD = employee.AccountName,
                        LastModifiedByName = employee.NameAr
                    };
                }
                else if (this.isReAssignVisible)
                {
                    // Initialize makes the Reassign button visible. The target department is the
                    // employee's name for a management reassign and a fixed label otherwise, with
                    // detail 27 or 26 to match. If the button is hidden and the action is not
                    // "Cancel", ms.UserRequestModel is left unset.
                    ms.UserRequestModel = new UserRequestModel
                    {
                        Reassignments = new List<Reassignment>
                    {
                        new Reassignment
                        {
                            TargetDepartment = this.isManagementReassign ? this.selectedEmployee.Name : "دعم فني",
                            TaskId = this.userTask.Id,
                            Status = 1
                        }
                    },
                        TaskHistories = new List<TaskHistory>
                    {
                        new TaskHistory
                        {
                            Notes = string.Format("المستخدم قام بنقل مهام إلى {0}", this.selectedEmployee.Name)
                        }
                    },
                        LogId = 2,
                        IdTransactionTypeDetailsId = (this.isManagementReassign ? 27 : 26),
                        RequestTypeCode = 21009,
                        ApprovalStatus = "TransferredByManagement",
                        LocalTxrStatus = "-1",
                        ExternalTxrStatus = "0",
                        Notes = this.notes,
                        LastUpdate = DateTime.Now,
                        LastModifiedByIp = AppHelper.IP,
                        LastModifiedByType = 1,
                        LastModifiedBy = this.employee.Number,
                        LastModifiedByAD = this.employee.AccountName,
                        LastModifiedByName = this.employee.NameAr
                    };
                }
            }

            // Technical tasks, and actions containing "TechnicalEmployee", send notification type
            // 5 with ms's model if it is set and ts's model if not. All other cases send type 4
            // with ms's model only. The canned message is looked up by userTask.LogId.
            if (isTechnical || action.Contains("TechnicalEmployee"))
            {
                await AppHelper.SendNotificationAsync(new Guid?(this.userTask.CreatedByUserTokenId), "Itifaqat", "", "", 5, ms.UserRequestModel ?? ts.UserRequestModel, AlpsStatusReplies.AttchCannedMessageListHelp[this.userTask.LogId], "");
            }
            else
            {
                await AppHelper.SendNotificationAsync(new Guid?(this.userTask.CreatedByUserTokenId), "Itifaqat", "", "", 4, ms.UserRequestModel, AlpsStatusReplies.AttchCannedMessageListHelp[this.userTask.LogId], "");
            }

            // IsManagment is true only for piriority 0. Both tickets are sent whether or not they
            // were filled.
            technicalData technicalData = new technicalData
            {
                isTechnical = isTechnical,
                IsManagment = piriority == 0 ? true : false,
                ManagementTicket = ms,
                Technicalticket = ts
            };


            var message = new ServicesRequestMessage { RequestID = ticketId.ToString(), Data = technicalData };
            // Both interfaces expose ReAssign; the cast picks which one runs. For example,
            // isTechnical true calls ITechnical.ReAssign.
            ResultMessage<PostResult> asyncResult = await (isTechnical ? ((ITechnical)technicalSupportService).ReAssign(message) : ((IManagement)technicalSupportService).ReAssign(message));
            IsBusy = false;
            // On a failed or null result nothing is shown and the page stays open; IsBusy is
            // cleared either way.
            if (asyncResult?.IsSuccess == true)
            {
                await toastService.ShowSuccessToastAsync("The request was updated.");
                INavigationResult result = await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", true } });

            }
            IsBusy = false;
        }

        private async void Cancel()
        {
            IsBusy = true;

            // Goes back with refresh false, whereas a successful submit passes true.
            INavigationResult result = await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", false } });
            IsBusy = false;
        }
        #endregion

        #region GetList
        private async void GetEmployeeList()
        {
            IsBusy = true;
            // Asks for the employees of the manager identified by Setting.UserPV. The whole
            // response is kept in employee, which SubmitTicket and ManagementEmployess also read.
            employees = await ((ITechnical)technicalSupportService).GetEmployeesForManager(Setting.UserPV);
            // Each data item becomes an IdValueModel of Code and FullName. A null response or a
            // null data list leaves EmployeeList null.
            EmployeeList = employee?.data?.Select(e => new IdValueModel(e.Code, e.FullName)).ToList();
            IsBusy = false;
        }

        private async void SelectEmployee(object item)
        {
            string name = string.Empty;
            if (item is EmployeeModel)
            {
                name = ((EmployeeModel)item).NameAr;
            }
            // Anything that is not an EmployeeModel, or has a blank NameAr, leaves the current
            // selection unchanged.
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            // Writes the field directly, so no change is raised for SelectedEmployee or
            // IsSubmitEnabled. The employee's Number becomes the selection's Id.
            selectedEmployee = new IdValueModel
            {
                Name = name,
                Id = ((EmployeeModel)item).Number
            };
        }

        private async void LoadServices()
        {
            try
            {
                // Both loaders are async void and are not awaited. The catch sees only exceptions
                // thrown before their first await, and IsBusy is cleared before their results
                // arrive.
                LoadMainServices();
                LoadSubServices();
            }
            catch (Exception ex)
            {
                toastService.ShowToast(ex.Message, ToastDuration.Long, 12.0);
            }
            IsBusy = false;
        }

        /// <summary>
        /// The main services and the sub services of the chosen main service.
        /// </summary>
        private async void LoadMainServices()
        {
            // Each category becomes an IdValueModel of Servicecode and Name. A null result from
            // the service leaves MainServices null.
            MainServices = (await ((ITechnical)technicalSupportService).GetMainCategories())?.Select(c => new IdValueModel(c.Servicecode, c.Name)).ToList();
        }

        private async void LoadSubServices()
        {
            // Null when no main service is selected. selectedMainServices is read when the call
            // starts, so the fetch uses the selection at that moment rather than the list
            // LoadMainServices is still loading.
            SubServices = selectedMainServices == null ? null
                : (await ((ITechnical)technicalSupportService).GetSubCategories(selectedMainServices.ID))?.Select(c => new IdValueModel(c.SubCategoryId.ToString(), c.SubCategoryName)).ToList();
        }

        private async void SelectMainService(object item)
        {
            if (item is IdValueModel)
            {
                // Sets the field without notification and does not reload the sub services.
                selectedMainServices = (IdValueModel)item;
            }
        }

        private async void SelectSubService(object item)
        {
            if (item is IdValueModel)
            {
                // Any item that is not an IdValueModel is ignored, and the field is set without
                // notification.
                selectedSubServices = (IdValueModel)item;
            }
        }
        #endregion
    }
}
