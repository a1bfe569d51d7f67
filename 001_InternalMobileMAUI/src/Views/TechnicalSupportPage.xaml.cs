/*
 * Code-behind for the technical support page. After loading its XAML, it opens one picker popup
 * per button. When Prism calls Destroy, it hands cleanup to the view model. Popup titles come from
 * AppResources rather than from the button text.
 */
using CommunityToolkit.Maui.Extensions;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.ViewModels;
using Prism.Navigation;
using System;

namespace InternalMobileMAUI.Views;

public partial class TechnicalSupportPage : ContentPage, IDestructible
{
    public TechnicalSupportPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Prism calls this when the page leaves navigation. BindingContext must derive from
    /// ViewModelBase, or the cast throws.
    /// </summary>
    public void Destroy()
    {

        ((ViewModelBase)BindingContext).Destroy();
    }

    private void BtnMainServ_Clicked(object? sender, EventArgs e)
    {
        // All three pickers receive this page's TechnicalSupportPageViewModel, so they share one view
        // model instance.
        this.ShowPopup(new pickerPopupPage(AppResources.SelectedService, (TechnicalSupportPageViewModel)BindingContext)
        {
            Id = "MainServ",
            ResourceId = "MainServ",
        });
    }

    /// <summary>
    /// Uses the same SelectedService title as the main service picker; only the SubServ Id and
    /// ResourceId set the two popups apart.
    /// </summary>
    private void btnSubServ_Clicked(object? sender, EventArgs e)
    {
        this.ShowPopup(new pickerPopupPage(AppResources.SelectedService, (TechnicalSupportPageViewModel)BindingContext)
        {
            Id = "SubServ",
            ResourceId = "SubServ",

        });
    }
    private void BtnServType_Clicked(object? sender, EventArgs e)
    {
        // This is the only picker whose title comes from AppResources.Type.
        this.ShowPopup(new pickerPopupPage(AppResources.Type, (TechnicalSupportPageViewModel)BindingContext)
        {
            Id = "ServType",
            ResourceId = "ServType",
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
    }

   
}
