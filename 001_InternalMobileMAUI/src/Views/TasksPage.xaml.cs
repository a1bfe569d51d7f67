/*
 * Code-behind for TasksPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class TasksPage : ContentPage
{
    public TasksPage()
    {
        InitializeComponent();
    }
}
