/*
 * Sizes a ListView to fit its items. When the list's ItemsSource property changes, it counts the
 * items, sets HeightRequest to the count times a row height, and subscribes to the list's
 * BindingContextChanged so that later context changes recount. A change of the behavior's own
 * binding context runs the attach step again on the stored list.
 */
namespace InternalMobileMAUI.Behaviors;

public class AutoHeightBehavior : Behavior<ListView>
{
    protected override void OnAttachedTo(ListView bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.PropertyChanged += Bindable_PropertyChanged;
        AssociatedObject = bindable;
    }

    private void Bindable_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The height is recalculated on the new items and on a later binding-context change. Each
        // ItemsSource change adds another subscription.
        if (e.PropertyName == ListView.ItemsSourceProperty.PropertyName)
        {
            ((ListView)sender).BindingContextChanged += Bindable_BindingContextChanged;
            Bindable_BindingContextChanged(sender, EventArgs.Empty);
        }
    }

    private void Bindable_BindingContextChanged(object sender, EventArgs e)
    {
        try
        {
            ListView listView = (sender as ListView);
            var size = 0;
            if (listView?.ItemsSource is System.Collections.IEnumerable items)
            {
                foreach (var item in items)
                {
                    size += 1;
                }
                // Tablets use 145 per row whatever RowHeight holds. Other devices use RowHeight
                // when it is positive, else 45. For example, 4 items on a phone with RowHeight
                // unset give 4 * 45 = 180. A null or non-enumerable ItemsSource leaves the height
                // as it was.
                listView.HeightRequest = size * (DeviceInfo.Idiom == DeviceIdiom.Tablet ? 145 : (RowHeight > 0 ? RowHeight : 45));
            }
        }
        catch (Exception)
        {
        }
    }


    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        OnAttachedTo(AssociatedObject);
    }

    protected override void OnDetachingFrom(ListView bindable)
    {
        bindable.PropertyChanged -= Bindable_PropertyChanged;
    }

    public ListView AssociatedObject { get; private set; }

    public double RowHeight { get; set; }
}
