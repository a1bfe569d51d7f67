/*
 * A serializable record that stores one Data string under a DataKey for a request, with Id,
 * RequestId and a ServicesUsersRequest reference.
 */
using System;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDataRequest
    {
        public int Id { get; set; }
        public int RequestId { get; set; }
    
        /// <summary>
        /// Data and DataKey are plain strings, and the class sets no format, length or uniqueness
        /// rule on either.
        /// </summary>
        public string Data { get; set; }
        public string DataKey { get; set; }
    
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
    }
}
