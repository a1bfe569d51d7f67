/*
 * Declares an empty ValidateSAID class with no members or behavior.
 */
namespace InternalMobileMAUI.Helpers
{
    public class ValidateSAID
    {
    }
}
