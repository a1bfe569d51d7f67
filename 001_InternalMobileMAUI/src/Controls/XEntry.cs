/*
 * An Entry subclass that adds no behaviour of its own.
 */
namespace InternalMobileMAUI.Controls;

public class XEntry : Entry
{
    public XEntry() : base() { }
}
