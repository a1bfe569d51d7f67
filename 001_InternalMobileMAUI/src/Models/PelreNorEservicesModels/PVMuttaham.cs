/*
 * Holds one person record made of name parts, nationality, mobile and identifiers, all nullable
 * strings with public setters, so any field may be null and no format is checked.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVMuttaham
{
    private string? _firstName;
    public string? FirstName { get; set; }

    private string? _fatherName;
    public string? FatherName { get; set; }

    private string? _grandFatherName;
    public string? GrandFatherName { get; set; }

    private string? _nationality;
    public string? Nationality { get; set; }

    private string? _nationalityCode;
    /// <summary>
    /// Stored apart from Nationality; nothing here keeps the two consistent.
    /// </summary>
    public string? NationalityCode { get; set; }

    private string? _mobile;
    public string? Mobile { get; set; }

    private string? _lastName;
    public string? LastName { get; set; }

    private string? _nationalId;
    public string? NationalId { get; set; }

    private string? _id;
    public string? Id { get; set; }
}
