using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{

    

    public class VacationService : IVacationService
    {
            



        public async Task<ResultMessage<PostResult>> CreateRequest(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.CreateRequest, new PostRequest { Data = request });

        }
        public async Task<ResultMessage<PostResult>> ChangeRequestByEmp(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.ChangeRequestByEmp, new PostRequest { Data = request });

        }
        public async Task<ResultMessage<PostResult>> ChangeRequestBySupervisor(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.ChangeRequestBySupervisor, new PostRequest { Data = request });

        }
        public async Task<ResultMessage<PostResult>> ChangeRequestByManager(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.ChangeRequestByManager, new PostRequest { Data = request });

        }
        public async Task<ResultMessage<PostResult>> ConfirmRequestBySupervisor(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.ConfirmRequestBySupervisor, new PostRequest { Data = request });

        }
        public async Task<ResultMessage<PostResult>> ConfirmRequestByManager(ServicesRequestMessage request)
        {
            return await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.ConfirmRequestByManager, new PostRequest { Data = request });

        }

        /// <summary>
        /// Builds the list from GetList for the given type. Items in states 5, 7 or 8 are never
        /// added themselves. Each one triggers a previous-state check and, if allowed, a
        /// CuteVacation post. Every other item is added exactly as returned.
        /// </summary>
        public async Task<VacationView> GetListForMobileAndWeb(int vacationType)
        {
            List<VacationModel> list = new List<VacationModel>();
            // result1.Data must be non-null, or the loop throws. Requests run one after another,
            // so each rejected item can add up to three more round trips.
            var result1 = await HttpService.Instance.GetAsyncWithHeaders<VacationView>(Uri.Vacation.GetList, new() { { "vacationType", vacationType.ToString() } });
            foreach (var item in result1.Data.VacationModels)
            {
                // This copy is only read for RequestState and RequestCode, and the list receives
                // the original item.
                VacationModel vacation = new VacationModel();
                vacation.VactionType = item.VactionType;
                vacation.Id = item.Id;
                vacation.RequestCode = item.RequestCode;
                vacation.RequestDate = item.RequestDate;
                vacation.RequestState = item.RequestState;
                vacation.EmployeeCode = item.EmployeeCode;
                vacation.EmployeeFullName = item.EmployeeFullName;
                vacation.RequestType = item.RequestType;
                vacation.StartDate = item.StartDate;
                vacation.EndDate = item.EndDate;
                vacation.StartTime = item.StartTime;
                vacation.EndTime = item.EndTime;
                vacation.VactionTypeName = item.VactionTypeName;
                vacation.RequestStateName = item.RequestStateName;

                if (vacation.RequestState == 5 || vacation.RequestState == 7 || vacation.RequestState == 8) //اگر رد شده است
                {

                    var check = await HttpService.Instance.GetAsyncWithHeaders<PreviousState>(Uri.Vacation.CheckPreviousState, new() { { "requestCode", vacation.RequestCode } });
                    // A rejected item is dropped when the check returns no data or CanChange is
                    // anything other than 1.
                    if (check.Data != null)
                    {
                        if (check.Data.CanChange == 1)
                        {
                            // Int32.Parse throws if Config.UserId is not a whole number.
                            var request = new ServicesRequestMessage()
                            {
                                CreatorUserCode = Int32.Parse(Config.UserId),
                                InsertDate = DateHelper.ToStringShortDate(Config.TodayDate),
                                InsertUser = Int32.Parse(Config.UserId),
                                LastModifyDate = null,
                                LastModifyUser = null,
                                IpForInsert = Config.IpForInsert,
                                IpForModify = null,
                            };
                            request.RequestCode = vacation.RequestCode;
                            var result = await HttpService.Instance.PostAsync<PostResult>(Uri.Vacation.CuteVacation, new PostRequest { Data = request });
                            // On a successful post, the whole list is fetched again and every
                            // model in it is appended.
                            if (result.Data != null && result.Data.CanPost)
                            {
                                var result2 = await HttpService.Instance.GetAsyncWithHeaders<VacationView>(Uri.Vacation.GetList, new() { { "vacationType", vacationType.ToString() } });
                                list.AddRange(result2.Data.VacationModels);
                            }
                        }
                    }
                }
                else
                {
                    list.Add(item);
                }

            }
            // Only VacationModels is set on the returned view, so other fields of the fetched view
            // are not carried over.
            VacationView view = new VacationView();
            view.VacationModels = list.ToList();
            return view;
        }
    }
}
