/*
 * Code-behind for RequestEvaluationPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestEvaluationPage : ContentPage
{
    public RequestEvaluationPage()
    {
        InitializeComponent();
    }
}
