namespace InternalMobileMAUI.Views.ServiceRequests.SalaryCertificate;

/// <summary>
/// A new salary certificate: whom it is addressed to, its language and the ID number; then the PDF.
/// </summary>
public partial class SalaryCertification : ContentPage
{
    public SalaryCertification()
    {
        InitializeComponent();
    }
}
