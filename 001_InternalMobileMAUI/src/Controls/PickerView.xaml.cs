/*
 * The code-behind for a picker wrapper with an optional title label and a separate value label. A
 * button click focuses the picker. Each selection change runs the command last handed to
 * SelectedItemCommand, along with any handed to it before.
 */
using System;
using System.Collections;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace InternalMobileMAUI.Controls;

public partial class PickerView
{
    private bool _isTitle;

    public ICommand SelectedItemCommand
    {
        // Picker has no Command: the command runs with the item picked.
        set { picker.SelectedIndexChanged += (_, _) => value?.Execute(picker.SelectedItem); }
    }

    public string? Title
    {
        set
        {
            lblTitle.Text = value;
            // An empty or null title hides the label, so no blank row is left above the picker.
            lblTitle.IsVisible = !string.IsNullOrEmpty(value);
            _isTitle = lblTitle.IsVisible;
        }
    }

    public string? SelectedText
    {
        set
        {
            // Writes both the picker's selection and the label text, because the label is not
            // updated from the picker in this class.
            picker.SelectedItem = value;
            lblValue.Text = value;
        }
    }

    public IList ItemsSource
    {
        set { picker.ItemsSource = value; }
    }

    public string ItemDisplay
    {
        // Takes a binding path into each item, used for the text the picker lists for that item.
        set { picker.ItemDisplayBinding = new Binding(value); }
    }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }

    public PickerView() => this.InitializeComponent();

    private void btn1_Clicked(object? sender, EventArgs e) => picker.Focus();
}
