/*
 * Request wrapper pairing a Header with a body typed as object, so any payload can be set, plus
 * device, content, phone and creation date values.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;

public class RequestModel
{
    public Header header { private get; set; }
    public object body { private get; set; }
    public int ID { private get; set; }
    public int DeviceId { private get; set; }
    public int ContentId { private get; set; }
    public string Phone { private get; set; }
    public DateTime CreatedDate { private get; set; }
}
