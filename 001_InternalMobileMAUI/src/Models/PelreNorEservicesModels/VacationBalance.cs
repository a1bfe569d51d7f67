/*
 * Holds one vacation balance entry: a description, a value and a value after discount, plus a
 * leave type ID.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class VacationBalance
{
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            _description = value;
        }
    }

    private string _Value;
    public string Value
    {
        get => _Value;
        set
        {
            _Value = value;
        }
    }

    /// <summary>
    /// Stored separately from Value; nothing here derives one from the other.
    /// </summary>
    private string _valueAfterDiscount;
    public string ValueAfterDiscount
    {
        get => _valueAfterDiscount;
        set
        {
            _valueAfterDiscount = value;
        }
    }

    /// <summary>
    /// The leave type the balance is of; Balance is the Value.
    /// </summary>
    public string LeaveTypeId { get; set; }
    /// <summary>
    /// Excluded from Newtonsoft.Json output so the shared _Value is written only once, under Value.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string Balance { get => _Value; set => _Value = value; }
}
