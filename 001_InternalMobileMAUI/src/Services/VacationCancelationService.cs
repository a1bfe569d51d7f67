using System.Collections.ObjectModel;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{

    /// <summary>
    /// Every call goes through RestClient and returns its ResultMessage
    /// unchanged. Nothing here catches errors or inspects the result.
    /// </summary>
    public class VacationCancelationService : IVacationCancelationService
    {
            



        /// <summary>
        /// ایجاد درخواست لغو مرخصی
        /// </summary>
        public async Task<ResultMessage<string>> SendCancelRequest(ServicesRequestMessage request)
        {
            return await RestClient<string>.Post(ApiRoutes.Vacation.Cancelation.SENDCANCELREQUEST, request);

        }
        /// <summary>
        /// دریافت لیست درخواست لغو مرخصی های ثبت شده توسط کارمند
        /// </summary>
        public async Task<ResultMessage<ObservableCollection<VacationModel>>> GetEmpCancelableVacation(string empCode, string startDate = null, string vacationType = "")
        {
            // The arguments go in the query; a null one is sent empty.
            return await RestClient<ObservableCollection<VacationModel>>.Get($"{ApiRoutes.Vacation.Cancelation.GETEMPCANCELABLEVACATION}?empCode={empCode}&startDate={startDate}&vacationType={vacationType}");
        }
        /// <summary>
        /// دریافت اطلاعات یک درخواست لغو مرخصی بر اساس شماره درخواست
        /// </summary>
        public async Task<ResultMessage<VacationModel>> GetCancelRequestDetails(string vacationNumber)
        {
            return await RestClient<VacationModel>.Get(string.Format(ApiRoutes.Vacation.Cancelation.GETCANCELREQUESTDETAILS, vacationNumber));
        }


        /// <summary>
        /// Supervisor and manager changes post the same message shape to separate cancelation
        /// endpoints.
        /// </summary>
        public async Task<ResultMessage<string>> RejectByDirectManager(ServicesRequestMessage request)
        {
            return await RestClient<string>.Post(ApiRoutes.Vacation.Cancelation.REJECTBYDIRECTMANAGER, request);
        }
        public async Task<ResultMessage<string>> Approve(ServicesRequestMessage request)
        {
            return await RestClient<string>.Post(ApiRoutes.Vacation.Cancelation.APPROVE, request);
        }
        public async Task<ResultMessage<ObservableCollection<VacationModel>>> CheckVacationCancelHistory(object result, string empPvCode)
        {
            return await RestClient<ObservableCollection<VacationModel>>.Post(ApiRoutes.Vacation.Cancelation.CHECKVACATIONCANCELHISTORY, new { result, empPvCode });
        }
        public async Task<ResultMessage<Dictionary<string, string>>> GetVacationTypes()
        {
            return await RestClient<Dictionary<string, string>>.Get(ApiRoutes.Vacation.TYPES);
        }
    }

    
}
