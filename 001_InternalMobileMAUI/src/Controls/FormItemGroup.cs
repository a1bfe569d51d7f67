namespace InternalMobileMAUI.CustomControls;

/// <summary>
/// One item of a form, given to its entry as BindingContext; DefaultValue pre-fills the entry.
/// </summary>
public class FormItemGroup
{
    public string DefaultValue { get; set; }
}
