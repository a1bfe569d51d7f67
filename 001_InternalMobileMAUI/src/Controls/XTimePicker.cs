/*
 * A TimePicker subclass that adds no behaviour of its own.
 */
namespace InternalMobileMAUI.Controls;

public class XTimePicker : TimePicker
{
    public XTimePicker() : base()
    {
    }
}
