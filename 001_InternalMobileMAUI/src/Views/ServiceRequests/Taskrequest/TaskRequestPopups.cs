using System.Windows.Input;
using InternalMobileMAUI.Models;
using Mopups.Pages;
using Mopups.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Views.ServiceRequests.Taskrequest;

/// <summary>
/// Opens popup pages over the page.
/// </summary>
public static class PopUpNavigationService
{
    public static Task NavigateAsync(PopupPage page, NavigationParameters parameters, PageOption option)
    {
        page.Title = parameters.GetValue<string>("Title");
        return MopupService.Instance.PushAsync(page);
    }
}

/// <summary>
/// A popup asking for notes: GetNote ends with them when the user saves, with null on cancel.
/// </summary>
public class UserNotesPage : PopupPage
{
    private readonly TaskCompletionSource<string> note = new();

    public UserNotesPage()
    {
        var notes = new Editor { StyleId = "userNotes", Placeholder = "Notes" };
        Content = new VerticalStackLayout
        {
            new Button { StyleId = "saveNotes", Text = "Save", Command = new Command(() => Close(notes.Text)) },
            new Button { StyleId = "cancelNotes", Text = "Cancel", Command = new Command(() => Close(null)) },
        };
        ((VerticalStackLayout)Content).Insert(0, notes);
    }

    /// <summary>
    /// The popup stops showing it is busy once it is open.
    /// </summary>
    public async Task TimerOff()
    {
        await Task.Delay(300);
        IsBusy = false;
    }

    public Task<string> GetNote() => note.Task;

    private async void Close(string text)
    {
        await MopupService.Instance.PopAsync();
        note.TrySetResult(text);
    }
}

/// <summary>
/// A popup listing items; picking one runs SelectedCommand with it and closes the popup.
/// </summary>
public class ListViewPage : PopupPage
{
    public ListViewPage(IEnumerable<IdValueModel> items)
    {
        var list = new CollectionView { StyleId = "items", ItemsSource = items.ToList(), SelectionMode = SelectionMode.Single, ItemTemplate = new DataTemplate(() =>
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, nameof(IdValueModel.Value));
            return label;
        }) };
        list.SelectionChanged += async (_, e) =>
        {
            SelectedCommand?.Execute(e.CurrentSelection.FirstOrDefault());
            await MopupService.Instance.PopAsync();
        };
        Content = list;
    }

    public ICommand SelectedCommand { get; set; }
}

/// <summary>
/// Chooses the employee a task is assigned to, by number, and goes back with it ("Employee").
/// </summary>
public class AddEmployeePage : ContentPage
{
    public AddEmployeePage()
    {
        Title = "Employee";
        var number = new Entry { StyleId = "employeeNumber", Placeholder = "Employee number" };
        Content = new VerticalStackLayout
        {
            number,
            new Button
            {
                StyleId = "addEmployee",
                Text = "Add",
                Command = new Command(async () => await ContainerLocator.Container.Resolve<INavigationService>().GoBackAsync(new NavigationParameters { { "Employee", new IdValueModel(number.Text, number.Text) } })),
            },
        };
    }
}
