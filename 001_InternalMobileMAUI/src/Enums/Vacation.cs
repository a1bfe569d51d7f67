/*
 * Declares an empty Vacation class with no members or behavior.
 */
namespace InternalMobileMAUI.Enums
{
    public class Vacation
    {
    }
}
