/*
 * Code-behind for the leave request page. It loads its XAML, passes Prism's Destroy call on to the
 * view model, and opens a picker popup for the leave type. The popup's title is the text of the
 * tapped button.
 */
using System.Runtime.CompilerServices;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using Prism.Common;
using System;
using Prism.Navigation;
using InternalMobileMAUI.Resources;
using CommunityToolkit.Maui.Extensions;
using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Views;

public partial class RequestLeavePage : ContentPage, IDestructible
{
    public RequestLeavePage()
    {
        InitializeComponent();
    }

    public void Destroy()
    {
        ((ViewModelBase)BindingContext).Destroy();
    }

    private void BtnleaveType_Clicked(object? sender, EventArgs e)
    {
        // The sender must be a Button and BindingContext must be a RequestLeavePageViewModel, or
        // the cast throws before any popup opens.
        this.ShowPopup(new pickerPopupPage((sender as Button).Text, (RequestLeavePageViewModel)BindingContext)
        {
            Id = "Test3",
            ResourceId = "Test3",
        });
    }
}
