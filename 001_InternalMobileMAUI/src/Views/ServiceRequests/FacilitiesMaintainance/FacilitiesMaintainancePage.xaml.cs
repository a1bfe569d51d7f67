namespace InternalMobileMAUI.Views.ServiceRequests.FacilitiesMaintainance;

/// <summary>
/// A facilities maintenance request: filed by an employee, handled by the maintenance team.
/// </summary>
public partial class FacilitiesMaintainancePage : ContentPage
{
    public FacilitiesMaintainancePage()
    {
        InitializeComponent();
    }
}
