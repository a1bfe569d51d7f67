using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Mopups.Services;
using Prism.Commands;
using Prism.Navigation;
using System;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Lets the user submit a new postponed date for a leave request.
    /// </summary>
    public class PostPoneDateViewPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationService vacationService;
        private VacationView _vacationDetails;
        public VacationView VacationDetails
        {
            set
            {
                SetProperty(ref _vacationDetails, value);

            }
        }
        private DelegateCommand submitCommand;
        /// <summary>
        /// The new date is sent as the entered text, not parsed or checked here.
        /// </summary>
        public DelegateCommand SubmitCommand => submitCommand ?? (submitCommand = new DelegateCommand(
        async () =>
        {
                


                try
            {
                isLoading = true;

                ServicesRequestMessage msg = new();
                // CurrentTask identifies the request, and feildId names the field the server
                // updates.
                msg.RequestId = CurrentTask;
                msg.Command = "BelreRa";
                msg.feildId = "postponeToDate";
                // The postponed date travels in Notes.
                msg.Notes = postPonedDate;

                _result = await vacationService.EmployeeVacationPostponeAsync(msg);
                    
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
                isLoading = false;
            }
        }));



        private string notes;
    
        public string Notes
        {
            set
            {
                if (value == notes)
                    return;
                notes = value;

                // The self-assignment re-enters this setter, which then returns at the equality
                // check.
                Notes = notes;

            }
        }


        private string postPonedDate;
        public string PostPonedDate
        {
            set
            {
                if (value == postPonedDate)
                    return;
                postPonedDate = value;

                PostPonedDate = postPonedDate;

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

        private string empName;
        public string EmpName
        {
            set
            {
                if (value == empName)
                    return;
                empName = value;

                EmpName = empName;

            }
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Only the "VacationDetails" key is read. Without it the labels stay unset.
            if (parameters.ContainsKey(nameof(VacationDetails)))
                _vacationDetails = parameters.GetValue<VacationView>(nameof(VacationDetails));
            if (_vacationDetails != null)
            {
                VacationNO = _vacationDetails.PrintGuid;
                VacationStartDate = string.Format("{0:MMM d, yyyy}",Convert.ToDateTime(_vacationDetails.OnDate.ToString()));
                VacationEndDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.ToDate.ToString()));
                VacationDuration = _vacationDetails.Duration;
                EmpName = _vacationDetails.EmployeeName;
            }
        }

        
        /// <summary>
        /// Only null disables submission, so an empty string still enables it.
        /// </summary>
        public bool IsSubmitEnabled
        {
            get
            {
                if (postPonedDate == null)
                    return false;
                else
                  
                return true;
            }
        }
    }
}
