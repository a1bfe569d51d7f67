/*
 * Keeps a reference to the element the behavior is attached to and copies that element's
 * BindingContext onto the behavior, both on attach and on each later context change. Bindings
 * declared on the behavior then resolve against the element's data.
 */
using System;

namespace InternalMobileMAUI.Behaviors;

public class BehaviorBase<T> : Behavior<T> where T : BindableObject
{
    public T AssociatedObject { get; private set; }

    protected override void OnAttachedTo(T bindable)
    {
        base.OnAttachedTo(bindable);

        AssociatedObject = bindable;

        // A null context is not copied, so a context set on the behavior directly survives
        // attaching to an element without one.
        if (bindable.BindingContext is not null)
            BindingContext = bindable.BindingContext;

        bindable.BindingContextChanged += OnBindingContextChanged;
    }

    protected override void OnDetachingFrom(T bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.BindingContextChanged -= OnBindingContextChanged;
        AssociatedObject = null;
    }

    void OnBindingContextChanged(object sender, EventArgs e)
    {
        OnBindingContextChanged();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        BindingContext = AssociatedObject.BindingContext;
    }
}
