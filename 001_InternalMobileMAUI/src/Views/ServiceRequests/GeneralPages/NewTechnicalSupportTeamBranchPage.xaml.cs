namespace InternalMobileMAUI.Views.ServiceRequests.GeneralPages;

/// <summary>
/// The support team's handling of a ticket: reassign it, return it, complete it or cancel it.
/// </summary>
public partial class NewTechnicalSupportTeamBranchPage : ContentPage
{
    public NewTechnicalSupportTeamBranchPage()
    {
        InitializeComponent();
    }
}
