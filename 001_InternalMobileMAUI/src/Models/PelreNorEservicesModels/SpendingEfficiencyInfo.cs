/*
 * Detail record for a spending-efficiency request: an initiative name, the current and proposed
 * situation and a note, keyed by RequestID, plus a link to the owning request. Only that link can
 * be read back.
 */
using System;

#nullable disable
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	[Serializable]
	public class SpendingEfficiencyInfo
	{
		#region Fields
		private int _requestid;
		private string _initiativename;
		private string _currentsituation;
		private string _proposedsituation;
		private string _note;
		#endregion

		#region Navigation Properties
		private ServicesUsersRequest _servicesusersrequest;
		#endregion

		#region Constructors

		public SpendingEfficiencyInfo()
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
		/// SpendingEfficiencyInfoView passes this request to its status, approval and attachment
		/// processing. Setting it doesn't fill the request's SpendingEfficiencyInfo slot.
		/// </summary>
		public virtual ServicesUsersRequest ServicesUsersRequest { get { return _servicesusersrequest; } set { _servicesusersrequest = value; } }
		#endregion
	}
}
