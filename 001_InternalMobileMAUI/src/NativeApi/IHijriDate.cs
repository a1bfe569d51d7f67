/*
 * Contract for a Hijri date picker opened by Show, which reports the chosen date through
 * DateSelected.
 */
namespace InternalMobileMAUI.NativeApi
{
    public interface IHijriDate
    {
        void Show(int minYear = 1430, int MaxYear = 1450, DateTime? selectedDate = null, int range = 0);

        event EventHandler DateSelected;
    }
}
