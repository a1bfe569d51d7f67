/*
 * Declares an empty SeedDB class with no members or behavior.
 */
namespace InternalMobileMAUI.Helpers.DB
{
    class SeedDB
    {
    }
}
