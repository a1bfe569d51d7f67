/*
 * Holds one PVRelationalBalagh record as settable data: location and category names, each beside a
 * separate code, dates in two forms, owner and status text, nested arrays of PVMuttaham,
 * PVMunshaat, PVCar and PVAttachment, and two transfer flags. No member computes or validates
 * anything, so matching a name to its code, or one date to the other, is left to whoever fills the
 * object.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVRelationalBalagh
{
    private string? _balaghNo;
    public string? BalaghNo { get; set; }

    private RelationalBalaghType _balaghType;
    public RelationalBalaghType BalaghType { get; set; }

    private string? _priority;
    public string? Priority { get; set; }

    private string? _priorityCode;
    public string? PriorityCode { get; set; }

    private string _xrmid;
    /// <summary>
    /// XRMID and Id have no initializer, so a new instance holds null in both until they are set.
    /// </summary>
    public string XRMID { get; set; }

    private string _id;
    public string Id { get; set; }

    private string? _title;
    public string Title { get; set; }

    private string? _hayy;
    public string? Hayy { get; set; }

    private string? _hayyCode;
    public string? HayyCode { get; set; }

    private string? _city;
    public string? City { get; set; }

    private string? _cityCode;
    public string? CityCode { get; set; }

    private string? _province;
    public string? Province { get; set; }

    private string? _provinceCode;
    public string? ProvinceCode { get; set; }

    private string? _category;
    public string? Category { get; set; }

    private string? _categoryCode;
    public string CategoryCode { get; set; }

    private string? _subCategory;
    public string? SubCategory { get; set; }

    private string _subCategoryCode;
    public string SubCategoryCode { get; set; }

    private string? _description;
    public string? Description { get; set; }

    private string? _balaghDateHijri;
    /// <summary>
    /// The Hijri date is kept as a string, while BalaghDateGreg is a DateTime that stays at
    /// DateTime.MinValue if never set.
    /// </summary>
    public string? BalaghDateHijri { get; set; }

    private DateTime _balaghDateGreg;
    public DateTime BalaghDateGreg { get; set; }

    private string? _balaghOwner;
    public string? BalaghOwner { get; set; }

    private int _owningByEmpCode;
    /// <summary>
    /// OwningByEmpCode and CreatedBy are plain integers that read 0 when not assigned.
    /// </summary>
    public int OwningByEmpCode { get; set; }

    private string? _balaghStatus;
    public string? BalaghStatus { get; set; }

    private string? _balaghSource;
    public string? BalaghSource { get; set; }

    private string? _balaghImg;
    public string? BalaghImg { get; set; }

    private PVMuttaham[]? _muttahamoon;
    /// <summary>
    /// These arrays are not created here and start as null, so check them before enumerating.
    /// </summary>
    public PVMuttaham[] Muttahamoon { get; set; }

    private PVMunshaat[]? _munshaatMuttahamah;
    public PVMunshaat[] MunshaatMuttahamah { get; set; }

    private PVMoballegh? _moballegh;
    public PVMoballegh Moballegh { get; set; }

    private PVCar[]? _cars;
    public PVCar[] Cars { get; set; }

    private int _createdBy;
    public int CreatedBy { get; set; }

    private PVAttachment[]? _attachments;
    public PVAttachment[] Attachments { get; set; }

    private bool _balaghAutoTransfer;
    public bool BalaghAutoTransfer { get; set; }

    private bool _transferToCallCenterMgr;
    public bool TransferToCallCenterMgr { get; set; }
}
