/*
 * Code-behind for RequestLevelsPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestLevelsPage : ContentPage
{
	public RequestLevelsPage()
	{
		InitializeComponent();
	}
}
