/*
 * Backs the page where a new date is entered to postpone a vacation. Initialize takes the
 * VacationView passed under the key "VacationDetails", as the manager page's PostponeCommand sends
 * it, and fills the read-only display fields. The user's date and notes arrive through
 * PostPonedDate and Notes. SubmitCommand packs them with the vacation's number into a
 * ServicesRequestMessage and sends it through the vacation service's PostPone call, then goes back
 * on success or shows the error.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System;

namespace InternalMobileMAUI.ViewModels
{
    public class PostPoneDateViewPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IVacationService vacationService;
        /// <summary>
        /// Read from the VacationNO of the details object, not from this class's VacationNO
        /// property, which Initialize fills from PrintGuid. It is null when no details were passed.
        /// </summary>
        private string CurrentTask => _vacationDetails?.VacationNO;
        private ResultMessage<PostResult> _result;
        /// <summary>
        /// Maps to the base class IsBusy, which shows progress while SubmitCommand runs.
        /// </summary>
        private bool isLoading { get => IsBusy; set => IsBusy = value; }
        private string errors;
        public string Errors { get => errors; set => SetProperty(ref errors, value); }
        private bool errorVisible;
        public bool ErrorVisible { get => errorVisible; set => SetProperty(ref errorVisible, value); }
        private VacationView _vacationDetails;
        /// <summary>
        /// Set-only for binding. Initialize writes the field directly and raises no notification.
        /// </summary>
        public VacationView VacationDetails
        {
            set
            {
                SetProperty(ref _vacationDetails, value);

            }
        }
        private DelegateCommand submitCommand;
        public DelegateCommand SubmitCommand => submitCommand ?? (submitCommand = new DelegateCommand(
        async () =>
        {
                


                // Only RequestId, Command, feildId, Notes and taskNote are set; no TaskId or
                // UserId goes into this message.
                try
            {
                isLoading = true;

                ServicesRequestMessage msg = new();
                msg.RequestId = CurrentTask;
                msg.Command = "BelreRa";
                msg.feildId = "postponeToDate";
                // The postponed date travels in Notes, the user's notes in taskNote.
                msg.Notes = postPonedDate;
                msg.taskNote = notes;

                // The reply goes into _result. Success true closes the page; anything else shows
                // the server's Message.
                _result = await vacationService.PostPone(msg);
                    
                    if (_result.Success == true)
                    await NavigationService.GoBackAsync();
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
    
        /// <summary>
        /// The setter skips an equal value; the text reaches the message as taskNote.
        /// </summary>
        public string Notes
        {
            get => notes;
            set
            {
                if (value == notes)
                    return;
                notes = value;

                RaisePropertyChanged();

            }
        }


        private string postPonedDate;
        /// <summary>
        /// Holds the date as the view's text, unparsed, and it is sent exactly as given.
        /// </summary>
        public string PostPonedDate
        {
            get => postPonedDate;
            set
            {
                if (value == postPonedDate)
                    return;
                postPonedDate = value;

                RaisePropertyChanged();

            }
        }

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

        private string empName;
        public string EmpName
        {
            get => empName;
            set
            {
                if (value == empName)
                    return;
                empName = value;

                RaisePropertyChanged();

            }
        }

        /// <summary>
        /// It is not async and has no try block, so a date that fails to parse here throws out of
        /// Initialize. Without the key, _vacationDetails stays null and the display fields stay
        /// empty.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey(nameof(VacationDetails)))
                _vacationDetails = parameters.GetValue<VacationView>(nameof(VacationDetails));
            if (_vacationDetails != null)
            {
                VacationNO = _vacationDetails.PrintGuid;
                // Uses the same string round trip and "MMM d, yyyy" format as the manager page, in
                // the current culture.
                VacationStartDate = string.Format("{0:MMM d, yyyy}",Convert.ToDateTime(_vacationDetails.OnDate.ToString()));
                VacationEndDate = string.Format("{0:MMM d, yyyy}", Convert.ToDateTime(_vacationDetails.ToDate.ToString()));
                VacationDuration = _vacationDetails.Duration;
                EmpName = _vacationDetails.EmployeeName;
            }
        }

        
        /// <summary>
        /// False only while postPonedDate is null; an empty string counts as entered.
        /// PostPonedDate's setter raises no change for this property, and SubmitCommand does not
        /// check it.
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
