/*
 * Lookup row for a service type, holding an id, a name, a description and the requests of that
 * type. All four properties are set-only, so assigned values can't be read back through this
 * class.
 */
using System;
using System.Collections.Generic;

#nullable disable
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	[Serializable]
	public class ServicesTypeLookup
	{
		#region Fields
		private int _typeid;
		private string _typename;
		private string _typedescription;

		#endregion

		#region Navigation Properties
		/// <summary>
		/// Stays null until assigned; no empty collection is created.
		/// </summary>
		private ICollection<ServicesUsersRequest> _servicesusersrequests;
		#endregion

		#region Constructors

		public ServicesTypeLookup()
		{
		}

		#endregion

		#region Properties
		public int TypeID { set { _typeid = value; } }
		public string TypeName { set { _typename = value; } }
		public string TypeDescription { set { _typedescription = value; } }
		public virtual ICollection<ServicesUsersRequest> ServicesUsersRequests { set { _servicesusersrequests = value; } }
		#endregion

		#region Methods
		#endregion
	}
}
