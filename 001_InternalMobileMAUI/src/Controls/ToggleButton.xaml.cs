/*
 * The code-behind for a two-button on/off toggle. Clicking a button paints it green or red, clears
 * the other, and records index 0 or 1. The button texts are held in fields and only reach the
 * buttons when a property change runs OnPropertyChanged.
 */
namespace InternalMobileMAUI.Controls;
using System;
using System.Runtime.CompilerServices;

public partial class ToggleButton
{
    private string? _onText;
    private string? _offText;
    private int _selectedIndex;

    /// <summary>
    /// Stores only; the text appears on btn1 at the next OnPropertyChanged.
    /// </summary>
    public string OnText
    {
        set => _onText = value;
    }

    public string OffText
    {
        set => _offText = value;
    }

    /// <summary>
    /// Stores the index without recolouring either button; only the click handlers paint them.
    /// </summary>
    public int SelectedIndex
    {
        set => _selectedIndex = value;
    }

    /// <summary>
    /// Selecting the first button means index 0; the second button's handler mirrors this with red
    /// and index 1.
    /// </summary>
    private void Btn1_Clicked(object? sender, EventArgs e)
    {
        btn1.BackgroundColor = Color.FromHex("#388311");
        btn2.BackgroundColor = Colors.Transparent;
            
        _selectedIndex = 0;
    }

    private void Btn2_Clicked(object? sender, EventArgs e)
    {
        btn2.BackgroundColor = Colors.Red;
        btn1.BackgroundColor = Colors.Transparent;

        _selectedIndex = 1;
    }
            
    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // The base constructor raises changes before InitializeComponent has built the buttons.
        if (btn1 is null)
            return;

        btn1.Text = _onText;
        btn2.Text = _offText;
    }

    public ToggleButton() => this.InitializeComponent();
}
