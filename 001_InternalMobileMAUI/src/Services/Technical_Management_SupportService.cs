using CommunityToolkit.Maui.Core.Extensions;
using InternalMobileMAUI.CommonClasses.Constants;
using InternalMobileMAUI.Contracts.ExternalServices;
using InternalMobileMAUI.Contracts.ExternalServices.Refit;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Newtonsoft.Json;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Text.Json;
using InternalMobileMAUI.Models.Common;


namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Service layer for handling Management and Technical support operations  (PV and pelmelia eservices).
    /// Provides CRUD operations for service categories and support tickets.
    /// </summary>
    public class Technical_Management_SupportService : ITechnical_Management_SupportService, ITechnical, IManagement
    {
        #region Constructor

        /// <summary>
        /// Takes no arguments and sets no state, so every instance behaves alike and the class can
        /// be created directly or resolved without any registered dependencies.
        /// </summary>
        public Technical_Management_SupportService()
        {
        }
        #endregion
    }
}
