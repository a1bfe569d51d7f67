/*
 * Holds extra data for a Takleef record under ora-prefixed setter names. The fields are private
 * and have no getters, so assigned values can't be read back.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	public class TakleefExtraData
	{
		private int _Id;
		private int _TakleefStatusType;
		private int _EndWithPO;
		private string _NextApprovment;
		private int _TakleefType;
		private string _eExceptHR;
		private string _CertifiedSideCode;
		private string _NextApprovalLabel;

		public int oraPrimaryKey { set { _Id = value; } }
		public int oraTakleefStatusType { set { _TakleefStatusType = value; } }
		public int oraEndWithPO { set { _EndWithPO = value; } }
		/// <summary>
		/// Stores into _NextApprovment, just as oraPrimaryKey stores into _Id, so setter and field
		/// names don't match one to one.
		/// </summary>
		public string oraNextAppID { set { _NextApprovment = value; } }
		public int oraTakleefType { set { _TakleefType = value; } }
		public string oraExceptHR { set { _eExceptHR = value; } }
		public string oraCertifiedSideCode { set { _CertifiedSideCode = value; } }
		public string oraNextApprovalLabel { set { _NextApprovalLabel = value; } }
	}
}
