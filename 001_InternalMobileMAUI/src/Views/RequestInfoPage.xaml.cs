/*
 * Code-behind for RequestInfoPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestInfoPage : ContentPage
{
	public RequestInfoPage()
	{
		InitializeComponent();
	}
}
