/*
 * The code-behind for a loading placeholder that pulses its container. Once loaded, the container
 * waits 250 ms at half opacity. It then fades between 0.5 and 1.0 over 500 ms each way, with each
 * finished fade starting the next.
 */
using System;

namespace InternalMobileMAUI.Controls;

public partial class PlaceholderUI_CarouselView
{
    public PlaceholderUI_CarouselView()
    {
        InitializeComponent();
        Loaded += (_, _) => Animate();
    }

    #region Animations

    private void Animate()
    {
        container.Opacity = 0.5;

        Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(250), () =>
        {
            // Visibility is checked only before the first fade; once started, the loop keeps
            // chaining.
            if (IsVisible)
            {
                FadeToggle(container.Opacity);
            }
        });
    }

    private void FadeToggle(double toggle)
    {
        // Flips between the two ends, so a call with 0.5 animates up to 1.0 and the next call
        // animates back down to 0.5.
        var newToggle = toggle == 0.5 ? 1.0 : 0.5;

        var anim = new Animation(fade =>
        {
            switch (fade)
            {
                // Clamps any tick value to the 0.5–1 range before it reaches Opacity.
                case < 0.5:
                    container.Opacity = 0.5;
                    break;
                case > 1:
                    container.Opacity = 1;
                    break;
                default:
                    container.Opacity = fade;
                    break;
            }
        }, toggle, newToggle);

        // The finished callback restarts the animation in the other direction, so the pulse runs
        // with no end condition.
        anim.Commit(this, "Animation", 5, 500, null, (v, c) => FadeToggle(newToggle));
    }

    #endregion

}
