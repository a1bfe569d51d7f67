/*
 * Object kinds numbered 1 to 7, plus a two-valued type whose Hudooree is 0 and therefore the
 * default.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
public enum ObjectTypes
{
    Incident = 1,
    Case = 2,
    Contact = 3,
    Accused = 4,
    Account = 5,
    Seizure = 6,
    Car = 7
}
public enum RelationalBalaghType
{
    Haatif = 1,
    Hudooree = 0,
}
