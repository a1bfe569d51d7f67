/*
 * Code-behind for T3amimPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class T3amimPage : ContentPage
{
    public T3amimPage()
    {
        InitializeComponent();
    }
}
