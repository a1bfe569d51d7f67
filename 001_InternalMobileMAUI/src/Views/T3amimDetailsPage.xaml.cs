/*
 * Code-behind for T3amimDetailsPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class T3amimDetailsPage : ContentPage
{
    public T3amimDetailsPage()
    {
        InitializeComponent();
    }
}
