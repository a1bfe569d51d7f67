/*
 * Carries a custody transfer request built on ServiceBase: the target employee ID, received ID and
 * details, assets, notes and receiving side code. All are read-write properties over private
 * fields.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class TransferOfCustodyView : ServiceBase
{
    private int _transferToEmpId;

    public int TransferToEmpId
    {
        get => _transferToEmpId;
        set { _transferToEmpId = value; }
    }

    private int _receivedId;

    public int ReceivedId
    {
        get => _receivedId;
        set { _receivedId = value; }
    }

    private string _receivedDetails;

    public string ReceivedDetails
    {
        get => _receivedDetails;
        set { _receivedDetails = value; }
    }

    /// <summary>
    /// Held as one string, not as the Assets or List&lt;Asset&gt; types defined alongside.
    /// </summary>
    private string _assets;

    public string Assets
    {
        get => _assets;
        set { _assets = value; }
    }

    private string _notes;

    public string Notes
    {
        get => _notes;
        set { _notes = value; }
    }

    private string _receivedSideCode;

    public string ReceivedSideCode
    {
        get => _receivedSideCode;
        set { _receivedSideCode = value; }
    }

    private TransferOfCustodyInfo _transferOfCustodyInfo;

    /// <summary>
    /// Newtonsoft.Json skips this property, so it stays out of serialized output.
    /// </summary>
    [JsonIgnore]
    public TransferOfCustodyInfo TransferOfCustodyInfo
    {
        get => _transferOfCustodyInfo;
        set { _transferOfCustodyInfo = value; }
    }
}
