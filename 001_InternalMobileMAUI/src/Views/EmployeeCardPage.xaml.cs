/*
 * Code-behind that only builds the page from its XAML markup.
 */
namespace InternalMobileMAUI.Views;

public partial class EmployeeCardPage
{
    public EmployeeCardPage()
    {
        InitializeComponent();
    }

    
}
