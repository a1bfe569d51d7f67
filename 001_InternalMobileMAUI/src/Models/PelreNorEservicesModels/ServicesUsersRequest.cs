/*
 * Holds one service request: scalar values for its keys, type, status, workflow, creator and
 * flags, plus a slot for each service-specific detail record, lookup row and child collection.
 * Data enters only through setters. Nothing in the class ties ServiceTypeID to which detail slot
 * is filled, so any number of them may be set together.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	/// <summary>
	/// Request record with one navigation slot per service-specific detail type. Only the id,
	/// status, workflow, creator and approval members and ServiceAttachments can be read back; the
	/// others are set-only.
	/// </summary>
	[Serializable]
	public class ServicesUsersRequest
	{
		#region Fields
		/// <summary>
		/// Numeric key, read and written through RequestID; 0 until set.
		/// </summary>
		private int _requestid;
		/// <summary>
		/// A string id held separately from _requestid; nothing here keeps the two in step.
		/// </summary>
		private string _requestviewableid;
		private int _wassetservicecode;
		private int _referenceprimarykey;
		private int _servicetypeid;
		private int _requeststatusid;
		/// <summary>
		/// Nullable, so WFInstanceID can report "no value" as null rather than as Guid.Empty.
		/// </summary>
		private System.Guid? _wfinstanceid;
		private string _wffileversionname;
		private string _createdbypvid;
		/// <summary>
		/// Not nullable; if never set it stays DateTime.MinValue.
		/// </summary>
		private DateTime _createdon;
		private string _approvalstatus;
		private string _createdbydeptid;
		/// <summary>
		/// False unless set, and IsDeleted has no getter, so this flag can't be read back here.
		/// </summary>
		private bool _isdeleted;
		/// <summary>
		/// Nullable ints, so null and 0 are different states for the final result and channel ids.
		/// </summary>
		private int? _finalresultid;
		private int? _channelid;
		#endregion

		#region Navigation Properties
		/// <summary>
		/// Each navigation field starts null; the constructor fills none of them.
		/// </summary>
		private AGServicesRequest _agservicesrequest;
		private DigitalContent _digitalcontent;
		private FacilitiesMaintenanceInfo _facilitiesmaintenanceinfo;
		private FingerPrintInfo _fingerprintinfo;
		private HajjRequest _hajjrequest;
		private InternetPermissionInfo _internetpermissioninfo;
		private PermissionInfo _permissioninfo;
		private RequestPermissionTypeInfo _requestpermissiontypeinfo;
		private RequestsFinalResultLookup _requestsfinalresultlookup;
		private RequestStatusLookup _requeststatuslookup;
		private SalaryIdentificationCertification _salaryidentificationcertification;
		/// <summary>
		/// Collections also start null rather than empty, so a reader must handle null before
		/// enumerating.
		/// </summary>
		private ICollection<ServiceAttachment> _serviceattachments;
		private ICollection<ServiceMilestone> _servicemilestones;
		private ICollection<ServicesDataRequest> _servicesdatarequests;
		private ServicesDevelopmentInfo _servicesdevelopmentinfo;
		private ServicesTypeLookup _servicestypelookup;
		private ICollection<TaskEntity> _tasks;
		private TechnicalSupportTicket _technicalsupportticket;
		private USBPermissionInfo _usbpermissioninfo;
		private VehicleRequest _vehiclerequest;
		private ZeroPermissionInfo _zeropermissioninfo;
		private ManagementSupportTicket _managementsupportticket;
		private BeneficiariesService _beneficiariesservice;
		private RequestChannelLookup _requestchannellookup;
		private TransferOfCustodyInfo _transferofcustodyinfo;
		private ICollection<PerformanceEvaluationNote> _performanceevaluationnotes;
		private ICollection<PerformanceEvaluationData> _performanceevaluationdatas;
		private SpendingEfficiencyInfo _spendingefficiencyinfo;
		private MsTeamPermissionInfo _msteampermissioninfo;
		private VpnPermissionInfo _vpnpermissioninfo;
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field at its default: numbers are 0, and strings, references and
		/// collections are null.
		/// </summary>
		public ServicesUsersRequest()
		{
		}

		#endregion

		#region Properties
		public int RequestID { get { return _requestid; } set { _requestid = value; } }
		public string RequestViewableID { set { _requestviewableid = value; } }
		public int WassetServiceCode { set { _wassetservicecode = value; } }
		public int ReferencePrimaryKey { set { _referenceprimarykey = value; } }
		public int ServiceTypeID { set { _servicetypeid = value; } }
		/// <summary>
		/// Returns 0 for a request whose status id was never assigned.
		/// </summary>
		public int RequestStatusID { get { return _requeststatusid; } set { _requeststatusid = value; } }
		/// <summary>
		/// Returns null when no workflow instance Guid was stored.
		/// </summary>
		public System.Guid? WFInstanceID { get { return _wfinstanceid; } set { _wfinstanceid = value; } }
		public string WFFileVersionName { set { _wffileversionname = value; } }
		public string CreatedByPVID { get { return _createdbypvid; } set { _createdbypvid = value; } }
		public DateTime CreatedOn { set { _createdon = value; } }
		/// <summary>
		/// Readable string status, separate from RequestStatusID; no member keeps the two
		/// consistent.
		/// </summary>
		public string ApprovalStatus { get { return _approvalstatus; } set { _approvalstatus = value; } }
		public string CreatedByDeptID { set { _createdbydeptid = value; } }
		public bool IsDeleted { set { _isdeleted = value; } }
		public int? FinalResultID { set { _finalresultid = value; } }
		public int? ChannelID { set { _channelid = value; } }
		/// <summary>
		/// Detail slots are virtual, so a derived type may override them; each one here only stores
		/// the value.
		/// </summary>
		public virtual AGServicesRequest AGServicesRequest { set { _agservicesrequest = value; } }
		public virtual DigitalContent DigitalContent { set { _digitalcontent = value; } }
		public virtual FacilitiesMaintenanceInfo FacilitiesMaintenanceInfo { set { _facilitiesmaintenanceinfo = value; } }
		public virtual FingerPrintInfo FingerPrintInfo { set { _fingerprintinfo = value; } }
		public virtual HajjRequest HajjRequest { set { _hajjrequest = value; } }
		public virtual InternetPermissionInfo InternetPermissionInfo { set { _internetpermissioninfo = value; } }
		public virtual PermissionInfo PermissionInfo { set { _permissioninfo = value; } }
		public virtual RequestPermissionTypeInfo RequestPermissionTypeInfo { set { _requestpermissiontypeinfo = value; } }
		public virtual RequestsFinalResultLookup RequestsFinalResultLookup { set { _requestsfinalresultlookup = value; } }
		public virtual RequestStatusLookup RequestStatusLookup { set { _requeststatuslookup = value; } }
		public virtual SalaryIdentificationCertification SalaryIdentificationCertification { set { _salaryidentificationcertification = value; } }
		/// <summary>
		/// SpendingEfficiencyInfoView reads it to build attachments, so removing this getter breaks
		/// that view. It may be null, and readers reach
		/// it through ?. and get null, not an empty list.
		/// </summary>
		public virtual ICollection<ServiceAttachment> ServiceAttachments { get { return _serviceattachments; } set { _serviceattachments = value; } }
		/// <summary>
		/// Set-only, so milestones assigned here can't be read back through this class.
		/// </summary>
		public virtual ICollection<ServiceMilestone> ServiceMilestones { set { _servicemilestones = value; } }
		public virtual ICollection<ServicesDataRequest> ServicesDataRequests { set { _servicesdatarequests = value; } }
		public virtual ServicesDevelopmentInfo ServicesDevelopmentInfo { set { _servicesdevelopmentinfo = value; } }
		public virtual ServicesTypeLookup ServicesTypeLookup { set { _servicestypelookup = value; } }
		/// <summary>
		/// Tasks are the same: stored, but not readable here.
		/// </summary>
		public virtual ICollection<TaskEntity> Tasks { set { _tasks = value; } }
		public virtual TechnicalSupportTicket TechnicalSupportTicket { set { _technicalsupportticket = value; } }
		public virtual USBPermissionInfo USBPermissionInfo { set { _usbpermissioninfo = value; } }
		public virtual VehicleRequest VehicleRequest { set { _vehiclerequest = value; } }
		public virtual ZeroPermissionInfo ZeroPermissionInfo { set { _zeropermissioninfo = value; } }
		public virtual ManagementSupportTicket ManagementSupportTicket { set { _managementsupportticket = value; } }
		public virtual BeneficiariesService BeneficiariesService { set { _beneficiariesservice = value; } }
		public virtual RequestChannelLookup RequestChannelLookup { set { _requestchannellookup = value; } }
		public virtual TransferOfCustodyInfo TransferOfCustodyInfo { set { _transferofcustodyinfo = value; } }
		public virtual ICollection<PerformanceEvaluationNote> PerformanceEvaluationNotes { set { _performanceevaluationnotes = value; } }
		public virtual ICollection<PerformanceEvaluationData> PerformanceEvaluationDatas { set { _performanceevaluationdatas = value; } }
		/// <summary>
		/// Only stores the reference; it doesn't set SpendingEfficiencyInfo.ServicesUsersRequest,
		/// so each side of the link must be assigned on its own.
		/// </summary>
		public virtual SpendingEfficiencyInfo SpendingEfficiencyInfo { set { _spendingefficiencyinfo = value; } }
		public virtual MsTeamPermissionInfo MsTeamPermissionInfo { set { _msteampermissioninfo = value; } }
		/// <summary>
		/// Last detail slot; like every navigation slot except ServiceAttachments, it has no
		/// getter.
		/// </summary>
		public virtual VpnPermissionInfo VpnPermissionInfo { set { _vpnpermissioninfo = value; } }
		#endregion

	}
}
