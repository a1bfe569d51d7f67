using System.Globalization;

namespace System;

public static class DateTimeExtenssion
{
    /// <summary>
    /// One shared instance, created once when the class is first used.
    /// </summary>
    private static UmAlQuraCalendar hijri = new UmAlQuraCalendar();

    #region String Extensions

    /// <summary>
    /// Reads a date written in the invariant form (e.g. "2024-03-05 14:30"); text that is no date gives DateTime.MinValue.
    /// </summary>
    public static DateTime ToDateTime(this string value)
    {
        return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
    }

    /// <summary>
    /// "true", "1", "yes" and "ok" (any case) are true, as are the OK/Yes results of a dialog; anything else is false.
    /// </summary>
    public static bool ToBoolean(this string value)
    {
        return value?.Trim().ToLowerInvariant() is "true" or "1" or "yes" or "ok";
    }

    /// <summary>
    /// The whole number the text holds, or 0.
    /// </summary>
    public static int ToInt(this string value)
    {
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : 0;
    }

    /// <summary>
    /// The time of a date text as "hh:mm tt" in the current culture; text that is no date is returned as it is.
    /// </summary>
    public static string ToTimeFormat(this string value)
    {
        return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.ToString("hh:mm tt", CultureInfo.CurrentCulture) : value;
    }

    /// <summary>
    /// The day of a date text as "dd/MM/yyyy"; text that is no date is returned as it is.
    /// </summary>
    public static string ToDateFormatNoTime(this string value)
    {
        return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : value;
    }

    #endregion

    #region Hijri

    /// <summary>
    /// The Um al-Qura date of a Gregorian date as "yyyy/MM/dd", e.g. 11 March 2024 gives "1445/09/01".
    /// </summary>
    public static string ToHijri(this DateTime date)
    {
        return $"{hijri.GetYear(date):0000}/{hijri.GetMonth(date):00}/{hijri.GetDayOfMonth(date):00}";
    }

    #endregion
}
