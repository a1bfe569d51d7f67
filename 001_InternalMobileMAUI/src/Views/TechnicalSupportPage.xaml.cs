using CommunityToolkit.Maui.Extensions;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.ViewModels.ServiceRequests.TechnicalSupport;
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
    /// Prism calls this when the page is removed; cleanup is handed to the view model.
    /// </summary>
    public void Destroy()
    {

        ((ViewModelBase)BindingContext).Destroy();
    }

    private void BtnMainServ_Clicked(object? sender, EventArgs e)
    {
        // All three pickers receive this page's TechnicalSupportViewModel, so they share one view
        // model instance.
        this.ShowPopup(new pickerPageMainServ((TechnicalSupportViewModel)BindingContext)
        {
            Id = "Test1",
            ResourceId = "Test1",
        });
    }

    private void btnSubServ_Clicked(object? sender, EventArgs e)
    {
        this.ShowPopup(new pickerPageSubServ((TechnicalSupportViewModel)BindingContext)
        {
            Id = "Test2",
            ResourceId = "Test2",

        });
    }
    private void BtnServType_Clicked(object? sender, EventArgs e)
    {
        this.ShowPopup(new pickerPage((TechnicalSupportViewModel)BindingContext)
        {
            Id = "Test3",
            ResourceId = "Test3",
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        // Only defers to the base; sizing is left to MAUI.
        base.OnSizeAllocated(width, height);
    }

   
}
