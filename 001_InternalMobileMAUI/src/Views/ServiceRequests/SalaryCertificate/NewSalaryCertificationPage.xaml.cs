namespace InternalMobileMAUI.Views.ServiceRequests.SalaryCertificate;

/// <summary>
/// The salary certificate service: starts a new request.
/// </summary>
public partial class NewSalaryCertificationPage : ContentPage
{
    public NewSalaryCertificationPage()
    {
        InitializeComponent();
    }
}
