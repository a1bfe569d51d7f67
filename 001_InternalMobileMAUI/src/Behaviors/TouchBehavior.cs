/*
 * Gives an attached Button a short press animation on each click. The button shrinks to 95% of its
 * size over 80 ms, then grows back to full size over another 80 ms.
 */
namespace InternalMobileMAUI.Behaviors;

public class TouchBehavior : Behavior<Button>
{
    protected override void OnAttachedTo(Button bindable)
    {
        base.OnAttachedTo(bindable);

        bindable.Clicked += Bindable_Clicked;
    }

    private async void Bindable_Clicked(object sender, EventArgs e)
    {
        if (sender is Button button)
        {
            await button.ScaleTo(0.95, 80, Easing.CubicInOut);
            await button.ScaleTo(1.0, 80, Easing.CubicInOut);
        }
    }

    protected override void OnDetachingFrom(Button bindable)
    {
        base.OnDetachingFrom(bindable);

        bindable.Clicked -= Bindable_Clicked;
    }
}
