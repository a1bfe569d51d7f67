/*
 * Code-behind for PostPoneDateViewPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class PostPoneDateViewPage : ContentPage
{
    public PostPoneDateViewPage()
    {
        InitializeComponent();
    }
}
