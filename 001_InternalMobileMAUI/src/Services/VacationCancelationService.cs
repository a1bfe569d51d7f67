using System.Collections.ObjectModel;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{

    /// <summary>
    /// Every call goes through the shared HttpService.Instance and returns its ResultMessage
    /// unchanged. Nothing here catches errors or inspects the result.
    /// </summary>
    public class VacationCancelationService : IVacationCancelationService
    {
            



        /// <summary>
        /// ایجاد درخواست لغو مرخصی
        /// </summary>
        public async Task<ResultMessage<string>> CreateRequestCancelation(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<string>(Uri.VacationRequestCancelation.CreateRequestCancelation, new PostRequest { Data = request });

        }
        /// <summary>
        /// دریافت لیست درخواست لغو مرخصی های ثبت شده توسط کارمند
        /// </summary>
        public async Task<ResultMessage<ObservableCollection<VacationModel>>> GetVacationCancelationListByEmpCode(string empCode, string startDate, string vacationType)
        {
            // The interpolation turns a null empCode into an empty string, while startDate and
            // vacationType are passed exactly as given, null included.
            var response = await HttpService.Instance.GetAsyncWithHeaders<ObservableCollection<VacationModel>>(Uri.VacationRequestCancelation.GetVacationCancelationListByEmpCode, new Dictionary<string, string> {
                { "empCode", $"{empCode}" },
                {"startDate",startDate},
                {"vacationType",vacationType},
            });
            return response;
        }
        /// <summary>
        /// دریافت اطلاعات یک درخواست لغو مرخصی بر اساس شماره درخواست
        /// </summary>
        public async Task<ResultMessage<VacationModel>> GetVacationCancelationById(string vacationNumber)
        {
            // Uses the list-by-request-code endpoint but expects a single VacationModel back,
            // looked up by requestCode.
            var response = await HttpService.Instance.GetAsyncWithHeaders<VacationModel>(Uri.VacationRequestCancelation.GetVacationCancelationListByRequestCode, new Dictionary<string, string> {
                { "requestCode", $"{vacationNumber}" },

            });
            return response;
        }


        /// <summary>
        /// Supervisor and manager changes post the same message shape to separate cancelation
        /// endpoints.
        /// </summary>
        public async Task<ResultMessage<string>> ChangeRequestCancelationBySupervisor(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<string>(Uri.VacationRequestCancelation.ChangeRequestBySupervisor, new PostRequest { Data = request });
        }
        public async Task<ResultMessage<string>> ChangeRequestCancelationByManager(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<string>(Uri.VacationRequestCancelation.ChangeRequestByManager, new PostRequest { Data = request });
        }
    }

    
}
