namespace InternalMobileMAUI.Models;

/// <summary>
/// What the circular details page is opened with: the circular's id.
/// </summary>
public class TamimNavigationParams
{
    public string TamimId { get; set; }
}

/// <summary>
/// What the image popup is opened with: the images, and the one to show.
/// </summary>
public class PopupInitParams
{
    public string[] Images { get; set; }
    public string SelectedImage { get; set; }
}
