/*
 * Describes one asset in a custody record: text fields for its asset number, barcode, item code,
 * name, status and notes, an integer quantity, a received ID and an approval flag. Each property
 * only has a setter that writes its private field.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class CustodyAssetModal
{
    private string _assetNo;

    public string AssetNo
    {
        set
        {
            _assetNo = value;
        }
    }
    private string _barcodeNo;

    public string BarcodeNo
    {
        set
        {
            _barcodeNo = value;
        }
    }
    private string _itemCode;

    public string ItemCode
    {
        set
        {
            _itemCode = value;
        }
    }
    private string _itemName;

    public string ItemName
    {
        set
        {
            _itemName = value;
        }
    }
    private string _itemStatus;

    public string ItemStatus
    {
        set
        {
            _itemStatus = value;
        }
    }
    private string _notes;

    public string Notes
    {
        set
        {
            _notes = value;
        }
    }
    /// <summary>
    /// Integer count, 0 until assigned.
    /// </summary>
    private int _quantity;

    public int Quantity
    {
        set
        {
            _quantity = value;
        }
    }
    /// <summary>
    /// Same name and int type as ReceivedID in CustodyReceivedModal.
    /// </summary>
    private int _receivedID;

    public int ReceivedID
    {
        set
        {
            _receivedID = value;
        }
    }
    /// <summary>
    /// False until set.
    /// </summary>
    private bool _isApproved;

    public bool IsApproved
    {
        set
        {
            _isApproved = value;
        }
    }
}
