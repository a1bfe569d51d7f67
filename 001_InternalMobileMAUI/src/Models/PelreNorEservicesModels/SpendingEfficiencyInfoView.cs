/*
 * View model on ServiceBase for a spending-efficiency request. Assigning a SpendingEfficiencyInfo
 * feeds its parent request to the status-label, approval-profile and attachment steps, in that
 * order.
 */
using System.Linq;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	public class SpendingEfficiencyInfoView : ServiceBase
	{
		#region Fields
		private int _requestid;
		private string _initiativename;
		private string _currentsituation;
		private string _proposedsituation;
		private string _note;
		#endregion

		#region Constructors

		public SpendingEfficiencyInfoView()
		{
		}
		#endregion

		#region Properties
		public int RequestID { set { _requestid = value; } }
		public string InitiativeName { set { _initiativename = value; } }
		public string CurrentSituation { set { _currentsituation = value; } }
		public string ProposedSituation { set { _proposedsituation = value; } }
		public string Note { set { _note = value; } }
		/// <summary>
		/// JsonIgnore keeps Newtonsoft.Json from writing or reading this member, so JSON input
		/// never runs the setter.
		/// </summary>
		[JsonIgnore]
		public SpendingEfficiencyInfo SpendingEfficiencyInfo {
			set {
				ProcessReqStatusLabels(value?.ServicesUsersRequest);
				ProcessApprovalProfiles(value?.ServicesUsersRequest);

				// A null record, request or list passes null. Otherwise Select lazily turns each
				// attachment into an Attachment built from AttachSource and FileServerPath.
				ProcessAttachments(value?.ServicesUsersRequest?.ServiceAttachments?.Select(x => new Attachment(x.AttachSource, x.FileServerPath)));
			}
		}
		#endregion
	}
}
