// Stand-in for the Syncfusion controls the app's views name, in the namespaces the app writes: each is
// the plain MAUI control with the same role.
namespace Syncfusion.Maui.Toolkit.Buttons
{
    /// <summary>
    /// A button.
    /// </summary>
    public class SfButton : Button
    {
    }
}

namespace Syncfusion.Maui.Toolkit.SegmentedControl
{
    /// <summary>
    /// A row of segments; its content holds them.
    /// </summary>
    public class SfSegmentedControl : ContentView
    {
    }
}

namespace Syncfusion.Maui.Toolkit.RotatorView
{
    /// <summary>
    /// Items shown one at a time, swiped through.
    /// </summary>
    public class SfRotator : CarouselView
    {
    }
}

namespace Syncfusion.Maui.BottomSheet
{
    /// <summary>
    /// Content that slides up from the bottom of the page.
    /// </summary>
    public class SfBottomSheet : ContentView
    {
    }
}

namespace Syncfusion.Maui.ListView
{
    /// <summary>
    /// A list of items drawn from a template; tapping an item raises ItemTapped.
    /// </summary>
#pragma warning disable CS0618 // ListView is deprecated, but it has the tapped-item event this list needs.
    public class SfListView : Microsoft.Maui.Controls.ListView
#pragma warning restore CS0618
    {
    }
}
