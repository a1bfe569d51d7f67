using System.Collections;
using CommunityToolkit.Maui.Views;

namespace InternalMobileMAUI.Controls;

/// <summary>
/// A popup with a PickerView of one of the view model's lists, titled with the text it is opened
/// with; Id names the list (Lists). Picking an item sets the view model's property for it and
/// closes the popup with the item.
/// </summary>
public class pickerPopupPage : Popup
{
    /// <summary>
    /// For each popup Id: the view model's list, the property the pick goes to, and the item's
    /// member shown.
    /// </summary>
    public static readonly Dictionary<string, (string Items, string Selected, string Display)> Lists = new()
    {
        ["Test2"] = ("Types", "SelectedType", "Value"),
        ["Test3"] = ("LeaveTypes", "SelectedLeaveType", "LeaveTypeDescription"),
        ["Test4"] = ("AllowedLateList", "SelectedAllowedLateList", "Value"),
        ["MainServ"] = ("MainServices", "SelectedMainServices", "Value"),
        ["SubServ"] = ("SubServices", "SelectedSubServices", "Value"),
        ["ServType"] = ("SupportServiceTypes", "SelectedServiceType", "Value"),
    };

    private readonly PickerView picker;
    private string id;

    public pickerPopupPage(string title, object viewModel)
    {
        BindingContext = viewModel;
        Content = picker = new PickerView { Title = title };
    }

    /// <summary>
    /// The list shown (a key of Lists); it hides Element.Id.
    /// </summary>
    public new string Id
    {
        get => id;
        set
        {
            id = value;
            var (items, selected, display) = Lists[value];
            var type = BindingContext.GetType();
            picker.ItemDisplay = display;
            picker.ItemsSource = (type.GetProperty(items).GetValue(BindingContext) as IEnumerable)?.Cast<object>().ToList();
            picker.SelectedItemCommand = new Command<object>(item =>
            {
                type.GetProperty(selected).SetValue(BindingContext, item);
                Close(item);
            });
        }
    }

    public string ResourceId { get; set; }
}
