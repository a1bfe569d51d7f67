using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

/// <summary>
/// Request body for handing held assets to another employee.
/// </summary>
public class TransferOfCustodyView : ServiceBase
{
    private int _transferToEmpId;

    public int TransferToEmpId
    {
        set { _transferToEmpId = value; }
    }

    private int _receivedId;

    public int ReceivedId
    {
        set { _receivedId = value; }
    }

    private string _receivedDetails;

    public string ReceivedDetails
    {
        set { _receivedDetails = value; }
    }

    private string _assets;

    /// <summary>
    /// Assets is a string, not a list of Asset, so the caller supplies it already in text form.
    /// </summary>
    public string Assets
    {
        set { _assets = value; }
    }

    private string _notes;

    public string Notes
    {
        set { _notes = value; }
    }

    private string _receivedSideCode;

    public string ReceivedSideCode
    {
        set { _receivedSideCode = value; }
    }

    private TransferOfCustodyInfo _transferOfCustodyInfo;

    /// <summary>
    /// JsonIgnore keeps this out of the serialized request and leaves it unset when a response is
    /// deserialized.
    /// </summary>
    [JsonIgnore]
    public TransferOfCustodyInfo TransferOfCustodyInfo
    {
        set { _transferOfCustodyInfo = value; }
    }
}
