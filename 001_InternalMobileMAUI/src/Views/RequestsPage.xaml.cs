/*
 * Code-behind for RequestsPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestsPage : ContentPage
{
	public RequestsPage()
	{
		InitializeComponent();

	}
}
