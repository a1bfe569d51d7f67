using System.Globalization;

namespace System;

public static class DateTimeExtenssion
{
    /// <summary>
    /// One shared instance, created once when the class is first used.
    /// </summary>
    private static UmAlQuraCalendar hijri = new UmAlQuraCalendar();
}
