/*
 * Picker language choice; Arabic is 0, so it is the default.
 */
namespace InternalMobileMAUI.Controls.HijriCalendar
{
    public enum HijriPickerLanguage { Arabic, English }

}
