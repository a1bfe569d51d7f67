using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace InternalMobileMAUI.Controls;

public partial class XCheckBox
{
    /// <summary>
    /// The settings are plain fields, so none reaches the button until some property change runs
    /// OnPropertyChanged; setting Checked runs it.
    /// </summary>
    private bool _checked;
    private Animation _animation;
    private Color _checkedBackgroundColor;
    private Color _unCheckedBackgroundColor;
    private Color _textColor;
    private Color _borderColor;
    private double _borderWidth;
    private float _size;
    private ICommand _command;

    public XCheckBox() => InitializeComponent();

    public bool Checked
    {
        set { _checked = value; OnPropertyChanged(); }
    }

    public Animation Anitmation
    {
        set => _animation = value;
    }

    public Color CheckedBackgroundColor
    {
        set => _checkedBackgroundColor = value;
    }

    public Color UnCheckedBackgroundColor
    {
        set => _unCheckedBackgroundColor = value;
    }

    public Color TextColor
    {
        set => _textColor = value;
    }

    public Color BorderColor
    {
        set => _borderColor = value;
    }

    public double BorderWidth
    {
        set => _borderWidth = value;
    }

    public float Size
    {
        set => _size = value;
    }

    public ICommand Command
    {
        set => _command = value;
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // The base constructor raises changes before InitializeComponent has built the button.
        if (btn is null)
            return;

        // Every property change copies all fields onto btn; Size sets both width and height,
        // keeping the box square.
        btn.BackgroundColor = _checked ? _checkedBackgroundColor : _unCheckedBackgroundColor;
        btn.TextColor = _textColor;
        btn.BorderColor = _borderColor;
        btn.BorderWidth = _borderWidth;
        btn.Command = _command;
        btn.WidthRequest = _size;
        btn.HeightRequest = _size;
    }

    void OnButtonClicked(object o, EventArgs e)
    {
        _checked = !_checked;
        OnPropertyChanged(nameof(Checked));
        // The animation handle joins the type name with the parent's StyleId, so checkboxes under
        // differently identified parents animate independently.
        if (_animation is not null)
            btn.Animate(this.GetType().Name + ((Element)Parent)?.StyleId, _animation);
    }
}
