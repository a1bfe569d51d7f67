using System.Runtime.CompilerServices;
using Microsoft.Maui.Platform;

#if ANDROID
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
#endif

namespace InternalMobileMAUI.Controls;

public class XEditorControl : Editor 
{
    public static readonly BindableProperty IsExpandableProperty =
        BindableProperty.Create(nameof(IsExpandable), typeof(bool), typeof(XEditorControl), false);

    public static readonly BindableProperty HasRoundedCornerProperty =
        BindableProperty.Create(nameof(HasRoundedCorner), typeof(bool), typeof(XEditorControl), false);

    public bool IsExpandable
    {
        set => SetValue(IsExpandableProperty, value);
    }

    public bool HasRoundedCorner
    {
        set => SetValue(HasRoundedCornerProperty, value);
    }
    
    public XEditorControl()
    {
        TextChanged += OnTextChanged;
    }

    private void OnTextChanged(object? sender, TextChangedEventArgs e)
    {
        if ((bool)GetValue(IsExpandableProperty))
        {
            var lineHeight = 18;
            
            var newHeightRequest = (((Text != null ? Text.Length : 0) / 50) * lineHeight) + lineHeight;

            HeightRequest = newHeightRequest;
        }
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();

        Focused += (o, _) =>
        {
            ApplyBorder(this);
        };
    }

    private static void ApplyBorder(XEditorControl editorControl)
    {
        ArgumentNullException.ThrowIfNull(editorControl);
    }
}
