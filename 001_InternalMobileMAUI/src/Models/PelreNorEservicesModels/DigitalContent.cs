/*
 * Digital content details for a request, pointing by integer ids at three lookups and exposing
 * each as a navigation property.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class DigitalContent
{

	public int DataTypeId { get; set; }

	public int CategoryId { get; set; }

	public int AudienceId { get; set; }

	public string Comments { get; set; }

    /// <summary>
    /// Links the content to its ServicesUsersRequest; the class declares no separate Id of its own.
    /// </summary>
    public int RequestId { get; set; }

    public virtual DigitalContentAudienceLookup DigitalContentAudienceLookup { get; set; }

    public virtual DigitalContentCategoryLookup DigitalContentCategoryLookup { get; set; }

    public virtual DigitalContentDataTypeLookup DigitalContentDataTypeLookup { get; set; }

    public virtual ServicesUsersRequest ServicesUsersRequest
    { get; set; }
}
