namespace InternalMobileMAUI.Views.Popups;

/// <summary>
/// The "ImageViewPopup" dialog: an attachment image, closed with OK.
/// </summary>
public partial class ImageViewPopup : ContentPage
{
    public ImageViewPopup()
    {
        InitializeComponent();
    }
}
