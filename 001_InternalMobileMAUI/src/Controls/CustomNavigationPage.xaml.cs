/*
 * A navigation page whose size allocations can be switched off: while IgnoreLayoutChange is true,
 * each new size is dropped before the base layout runs.
 */
using Microsoft.Maui.Controls;

namespace InternalMobileMAUI.Controls;

public partial class CustomNavigationPage : NavigationPage
{
    private bool _ignoreLayoutChange;

    public CustomNavigationPage()
    {
        
    }

    public CustomNavigationPage(Page root) : base(root) => InitializeComponent();

    public bool IgnoreLayoutChange
    {
        set => _ignoreLayoutChange = value;
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        // Returning early keeps the last layout until the flag is cleared and another size is
        // allocated.
        if (_ignoreLayoutChange) 
            return;

        base.OnSizeAllocated(width, height);
    }
}
